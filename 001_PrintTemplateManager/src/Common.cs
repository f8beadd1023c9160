/*
 * Loads a template configuration file and a print-data JSON file into structs, keeps them in
 * shared static fields, and resolves placeholders when a template is filled in. GetCfgInfo reads a
 * list of names and a list of templates from a GB2312 JSON file, then files each .tpl file in the
 * templates folder under the template whose name and suffix match it. GetPrintData turns a
 * sectioned JSON document into one flat list of top-level name/value pairs plus row lists for
 * items, pays, discounts, services and taxs. GetValue, GetValueName and GetDisplayName look values
 * up by key and put them into formats marked with %. The one-argument GetValue reads gDataInfo and
 * GetDisplayName reads gConfigInfo, so those fields must be assigned first. The other helpers pack
 * font styles into a bit mask, parse numbers with a fallback to 0, count line breaks, write text
 * files, filter key presses and give icon buttons hover images.
 */
using PrintTemplateManager.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PrintTemplateManager
{
    /// <summary>
    /// Static helpers with no instance state; the only shared state is in the static fields below.
    /// </summary>
    class Common
    {
        /// <summary>
        /// Parsed configuration read by GetDisplayName. ConfigInfo is a struct, so its lists stay
        /// null until a GetCfgInfo result is assigned here.
        /// </summary>
        public static ConfigInfo gConfigInfo;
        /// <summary>
        /// Parsed print data read by the one-argument GetValue. It must be assigned from
        /// GetPrintData before that lookup runs, because a default struct has a null dataList.
        /// </summary>
        public static DataInfo gDataInfo;
        public static TemplateEdit gTeobj = null;

        public static float gExpandNum=4; //展开因子
        public static int gsize = 10;
        /// <summary>
        /// Both font names come from resource strings when the class is first used.
        /// </summary>
        public static string gfontName =Resources.str_gfont;
        public static string gDisfontName=Resources.str_gdisfont;
        /// <summary>
        /// Returns a new list with the value entries of the first name entry whose fileName equals
        /// pname, or an empty list when none matches. Because a fresh list is built, values later
        /// added for a child entry do not grow the parent's list. Only entries already in tilist
        /// are searched, so a parent must come earlier in templates_name than its children.
        /// </summary>
        static List<ValueInfo> GetParentList(List<TempInfo> tilist, string pname)
        {
             List<ValueInfo> vi = new List<ValueInfo>();       
            for (int i = 0; i < tilist.Count; i++)
            {
                if (tilist[i].fileName == pname)
                {
                    vi = new List<ValueInfo>(tilist[i].vlist.ToArray());
                    break;
                }
            }
            return vi;
        }
        /// <summary>
        /// Packs the four flags into a bit mask: Bold 1, Underline 2, Italic 4, Strikeout 8. For
        /// example, Bold with Italic gives 1 + 4 = 5, which ChangeInt2MyFont turns back into the
        /// same flags.
        /// </summary>
        public static int ChangeMyFont2Int(MyFontStype fs)
        {
            int ret=0;
            if (fs.Bold)
            {
                ret += 1;
            }
            if (fs.Underline)
            {
                ret += 2;
            }
            if (fs.Italic)
            {
                ret += 4;
            }
            if (fs.Strikeout)
            {
                ret += 8;
            }
            return ret;
        }
        /// <summary>
        /// Unpacks a mask made by ChangeMyFont2Int by testing the largest bit first and subtracting
        /// it. For example, 13 sets Strikeout (13-8=5), then Italic (5-4=1), then Bold. It
        /// round-trips for 0 through 15.
        /// </summary>
        public static MyFontStype ChangeInt2MyFont(int fint)
        {
            // All four fields are set before any test because a struct local must be fully
            // assigned before it is returned.
            MyFontStype fs;
            fs.Bold = false;
            fs.Underline = false;
            fs.Italic = false;
            fs.Strikeout = false;
            if(fint>=8)
            {
                fs.Strikeout = true;
                fint -= 8;
            }
            if (fint >= 4)
            {
                fs.Italic = true;
                fint-=4;
            }
            if (fint >= 2)
            {
                fs.Underline = true;
                fint -= 2;
            }
            if (fint >= 1)
            {
                fs.Bold = true;
                fint--;
            }
            return fs;
        }
        /// <summary>
        /// 读取打印配置文件
        /// </summary>
        /// <param name="fileName"> json文件名</param>
        /// <returns></returns>
        public static ConfigInfo GetCfgInfo(string fileName)
        {
            // Every list is created before the try, so the caller gets empty lists rather than
            // nulls when the file cannot be read or parsed.
            ConfigInfo ci;
            ci.tempList = new List<TemplateInfo>();
            ci.tempNameList = new List<TempInfo>();
            ci.listValue = new List<TempInfo>();
            ci.itemListValue = new List<TempInfo>();
            ci.payListValue = new List<TempInfo>();
            try
            {
                // If the file fails to open, control goes to the outer catch, which shows nothing.
                // If parsing fails, the inner catch shows a message box with the error text.
                using (StreamReader file = new StreamReader(fileName, Encoding.GetEncoding("GB2312")))
                {
                    try
                    {
                        JsonTextReader reader = new JsonTextReader(file);
                        JObject obj = JObject.Load(reader);
                        //解析设置值
                        foreach (JToken s in obj["templates_name"])
                        {
                            // Each templates_name entry becomes a TempInfo. A parent's values are
                            // copied in first and the entry's own vlist is appended after them, so
                            // inherited fields come before its own. In a vlist item, disname is
                            // stored in ValueInfo.value.
                            TempInfo t = new TempInfo();
                            t.vlist = new List<ValueInfo>();
                            if (s["name"] != null) t.fileName = s["name"].ToString();
                            if (s["disname"] != null) t.displayName = s["disname"].ToString();
                            if (s["parent"] != null)
                            {
                                string p = s["parent"].ToString();
                                t.vlist = GetParentList(ci.tempNameList, p);
                            }
                            if(s["vlist"] != null)
                            {
                                JToken tn = s["vlist"];
                                foreach (JToken _s in tn)
                                {
                                    ValueInfo vi = new ValueInfo();
                                    if (_s["name"] != null) vi.name = _s["name"].ToString();
                                    if (_s["disname"] != null) vi.value = _s["disname"].ToString();
                                    t.vlist.Add(vi);
                                }
                            }
                            ci.tempNameList.Add(t);
                        }
                        //解析具体模板列表   类型+宽度 +
                        foreach (JToken s in obj["templates"])
                        {
                            // Each templates entry keeps its name, width, type, and the suffix
                            // given as value (stored as endwith). listTemp starts empty and is
                            // filled by the file scan below.
                            TemplateInfo t = new TemplateInfo();
                            t.listTemp = new List<TempInfo>();
                            if (s["name"] != null) t.name = s["name"].ToString(); 
                            if (s["width"] != null) t.width = (int)s["width"];
                            if (s["type"] != null) t.type = (int)s["type"];
                            if (s["value"] != null) t.endwith = s["value"].ToString();
                            ci.tempList.Add(t);
                        }
                        
                            // Scans the templates folder beside the executable for .tpl files. A
                            // missing folder makes Directory.GetFiles throw, and the inner catch
                            // takes over.
                            string[] al = Directory.GetFiles(Application.StartupPath + "\\templates", "*.tpl");
                        for (int i = 0; i < al.Length; i++)
                        {
                            bool isFind = false;
                            TempInfo nti = new TempInfo();
                            // Keeps the bare file name; under Mono the path mixes '/' and '\'.
                            string fileName1 = Path.GetFileName(al[i]);

                            nti.fileName = fileName1;
                            nti.displayName = fileName1;
                            // A file matches when its name equals a name entry plus a template
                            // suffix plus .tpl. For example, name bill and value _58 match
                            // bill_58.tpl. Templates are tried in order, then names, and the first
                            // fit wins. The file then takes that name's displayName and refers to
                            // the same vlist list.
                            for (int j = 0; j < ci.tempList.Count; j++)
                            {
                                for(int k=0;k<ci.tempNameList.Count;k++)
                                {
                                    if (fileName1 == ci.tempNameList[k].fileName + ci.tempList[j].endwith+".tpl")
                                    {
                                        nti.displayName = ci.tempNameList[k].displayName;
                                        nti.vlist = ci.tempNameList[k].vlist;
                                        ci.tempList[j].listTemp.Add(nti);
                                        isFind = true;
                                        break;
                                    }
                                }
                                if (isFind) break;
                            }
                            // A file that matches nothing keeps its file name as display name, has
                            // a null vlist, and goes under the first template. The templates array
                            // therefore needs at least one entry.
                            if(isFind==false)
                            {
                                ci.tempList[0].listTemp.Add(nti);
                            }
                        }
                      
                    }
                    catch (Exception ex)
                    {
                        ex.GetBaseException();
                        // After this message, ci is still returned with whatever was parsed before
                        // the failure.
                        MessageBox.Show(Resources.str_wrong_file + "\r\n" + ex.Message);
                    }
                }
                
            }
            catch(Exception ex)
            {
                ex.GetBaseException();
            }
            return ci;
        }

        /// <summary>
        /// Reads a GB2312 JSON object into a DataInfo. Every top-level property goes into dataList
        /// as a name and its text, then the items, pays, discounts, services and taxs arrays each
        /// become rows of ValueInfo pairs. Unlike GetCfgInfo, open and parse errors both show the
        /// full exception in a message box, and the partly filled data is still returned.
        /// </summary>
        public static DataInfo GetPrintData(string fileName)
        {
            DataInfo data;
            data.dataList = new List<ValueInfo>();
            data.itemList = new List<ItemDataInfo>();
            data.paysList= new List<ItemDataInfo>();
            data.discountList= new List<ItemDataInfo>();
            data.serviceList= new List<ItemDataInfo>();
            data.taxList = new List<ItemDataInfo>();
            try
            {
                using (StreamReader file = new StreamReader(fileName, Encoding.GetEncoding("GB2312")))
                {
                    try
                    {
                        JsonTextReader reader = new JsonTextReader(file);
                        JToken obj = JObject.Load(reader);
                        /*************解析body值******************/
                        foreach (JToken s in obj)
                        {
                            // A top-level array or object is also kept in dataList, as its JSON
                            // text, next to the plain fields.
                            ValueInfo vi;
                            vi.name = ((JProperty)s).Name;
                            vi.value = ((JProperty)s).Value.ToString();
                            data.dataList.Add(vi);
                        }
  
                        JToken jt;
                        // Each section and each field is read only when its key is there.
                        if (obj["items"] != null)
                        {
                            jt = obj["items"];
                            foreach (JToken jts in jt)
                            {
                                // Only the listed keys are copied, and they are added in this
                                // order whatever order the JSON uses. Other keys in an item are
                                // dropped. A row with none of them is still added, with an empty
                                // itemInfo.
                                ItemDataInfo idi;
                                idi.itemInfo = new List<ValueInfo>();
                             //   "items":[{"id":"zc0153","name":"商品8601","num":"1.0","price":"4.99","total":"4.96"}],
                                if (jts["id"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "id";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["name"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "name";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["num"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "num";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["desc"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "desc";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["price"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "price";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["total"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "total";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["seat"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "seat";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["reason"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "reason";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["unit"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "unit";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                data.itemList.Add(idi);
                            }
                        }
                        if (obj["pays"] != null)
                        {
                            jt = obj["pays"];
                            foreach (JToken jts in jt)
                            {
                                ItemDataInfo idi;
                                idi.itemInfo = new List<ValueInfo>();
                         //       "pays":[{"total":"4.93","pay_name":"新版现金"}],
                                if (jts["id"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "id";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["total"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "total";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                // The else keeps a payment from getting both entries. A plain
                                // "name" is read only when "pay_name" is absent.
                                if (jts["pay_name"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "pay_name";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                else if (jts["name"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "name";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                // pay_val is kept as a separate pair next to total when both
                                // appear in the same payment.
                                if (jts["pay_val"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "pay_val";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                data.paysList.Add(idi);
                            }
                        }
                        if (obj["discounts"] != null)
                        {
                            jt = obj["discounts"];
                            foreach (JToken jts in jt)
                            {
                                // Discount, service and tax rows follow the same pattern, each
                                // with its own fixed key set, and are added to their own list.
                                ItemDataInfo idi;
                                idi.itemInfo = new List<ValueInfo>();
                        //        "discounts":[{"dis_name":"抹分(实付)","dis_val":"-0.03"}],
                                if (jts["dis_name"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "dis_name";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["dis_val"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "dis_val";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                data.discountList.Add(idi);
                            }
                        }
                        if (obj["services"] != null)
                        {
                            jt = obj["services"];
                            foreach (JToken jts in jt)
                            {
                                ItemDataInfo idi;
                                idi.itemInfo = new List<ValueInfo>();
                                if (jts["srv_name"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "srv_name";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["srv_val"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "srv_val";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                data.serviceList.Add(idi);
                            }
                        }
                        if (obj["taxs"] != null)
                        {
                            jt = obj["taxs"];
                            foreach (JToken jts in jt)
                            {
                                ItemDataInfo idi;
                                // The tax section is read from the key taxs, and up to six tax
                                // fields are copied per row in the order below.
                                idi.itemInfo = new List<ValueInfo>();
                                if (jts["tax_group_id"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "tax_group_id";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["tax_rate"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "tax_rate";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["tax_item_name"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "tax_item_name";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["tax_fee"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "tax_fee";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["amount_with_tax"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "amount_with_tax";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                if (jts["amount_without_tax"] != null)
                                {
                                    ValueInfo vi;
                                    vi.name = "amount_without_tax";
                                    vi.value = jts[vi.name].ToString();
                                    idi.itemInfo.Add(vi);
                                }
                                data.taxList.Add(idi);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.GetBaseException();
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
            catch(Exception ex)
            {
                ex.GetBaseException();
                MessageBox.Show(ex.ToString());
            }
            
            return data;
        }
        /// <summary>
        /// 根据value名称查询value值 这只是基本数据 判断item
        /// </summary>
        /// <param name="value">名称</param>
        /// <param name="idi">数据集合</param>
        /// <returns></returns> 值
        public static string GetValue(string value, ItemDataInfo idi)//参数为 名称=>加载数据
        {
            // Returns the value of the first pair named value, or the name itself when there is
            // none, so a key missing from the row prints as its own text. For example, with
            // price=4.99, "price" gives 4.99 and "seat" gives seat.
            string rString = value;
            for (int i=0;i<idi.itemInfo.Count;i++)
            {
                if(idi.itemInfo[i].name==value)
                {
                    rString = idi.itemInfo[i].value;
                    break;
                }
            }
            return rString;
        }
        /// <summary>
        /// 根据value名称查询value值 基本数据
        /// </summary>
        /// <param name="value">名称</param>
        /// <returns></returns> 值
        public static string GetValue(string value)//参数为 名称=>加载数据
        {
            // Same lookup over the top-level dataList in gDataInfo. The first match wins, and the
            // name itself comes back when none matches.
            for (int i = 0; i < gDataInfo.dataList.Count; i++)
            {
                if (gDataInfo.dataList[i].name == value)
                {
                    return gDataInfo.dataList[i].value;
                }
            }
            return value;
        }
        /// <summary>
        /// 根据格式  获取格式后的value
        /// </summary>
        /// <param name="format"></param>格式
        /// <param name="value"></param>value
        /// <returns></returns>
        public static string GetValueName(string format, string value)
        {
            // On any failure ss still holds the format, so a format the code cannot handle comes
            // back unchanged.
            string ss = format;
            try
            {
                if (format.Contains("%"))
                {
                    // The pattern matches lazily from the first % up to the nearest lowercase
                    // letter or underscore, so in Total:%.2f it takes %.2f. That text is then
                    // replaced by value wherever it occurs: %s/%s with 3 gives 3/3. The value goes
                    // in as given, with no numeric formatting.
                    Regex r = new Regex("%.*?[a-z_]");
                    Match m = r.Match(format);
                    string z = m.Value;
                    // When there is a match, it starts at the first %, so this substring is the
                    // same text as z.
                    string zs = format.Substring(format.IndexOf("%"), format.IndexOf(z) + z.Length - format.IndexOf("%"));
                    if (z.Length > 0)
                    {
                        ss = format.Replace(zs, value);
                    }

                }
            }
            catch(Exception ex)
            {
                ex.GetBaseException();
            }
            return ss;
        }
        /// <summary>
        /// 名称转换  获取展示名称
        /// </summary>
        /// <param name="valueName">文件中的名称</param>
        /// <param name="format">为了提取格式，判断宽度</param>
        /// <returns></returns>
        public static string GetDisplayName(string valueName, string format)
        {
            bool isFind = false;
            string ss = valueName;
            string s = valueName;
            // The display name ss is looked up in listValue, then itemListValue, then
            // payListValue. The first matching fileName wins and the later lists are skipped.
            for (int i = 0; i < gConfigInfo.listValue.Count; i++)
            {
                if (gConfigInfo.listValue[i].fileName == valueName)
                {
                    ss = gConfigInfo.listValue[i].displayName;
                    isFind = true;
                    break;
                }
            }
            if(isFind==false)
            for (int i = 0; i < gConfigInfo.itemListValue.Count; i++)
            {
                if (gConfigInfo.itemListValue[i].fileName == valueName)
                {
                    ss = gConfigInfo.itemListValue[i].displayName;
                      isFind = true;
                    break;
                }
            }
            if (isFind == false)
                for (int i = 0; i < gConfigInfo.payListValue.Count; i++)
                {
                    if (gConfigInfo.payListValue[i].fileName == valueName)
                    {
                        ss = gConfigInfo.payListValue[i].displayName;
                        isFind = true;
                        break;
                    }
                }
            // Without a %, the raw valueName is returned. With one, the placeholder becomes xxx
            // and line breaks are removed, which leaves a sample of the format's own text, such as
            // Qty:xxx for Qty:%d.
            if (format.Contains("%"))
            {
                Regex r = new Regex("%.*?[a-z_]");
                Match m = r.Match(format);
                string z = m.Value;
                if (z.Length > 0)
                {
                    string zs = format.Substring(format.IndexOf("%"), format.IndexOf(z) + z.Length - format.IndexOf("%"));
                    s = format.Replace(zs, "xxx");
                }
                s = s.Replace("\r\n", "");
                s = s.Replace("\n", "");
                // A length of 3 means only xxx is left, so the format held nothing but the
                // placeholder. In that case the display name up to its first ( is shown instead:
                // %s with Price(USD) gives Price.
                if (s.Length == 3 )
                {
                    int index = ss.IndexOf("(");
                    // index > 0 skips names that have no ( or that start with one, and in both
                    // cases s stays xxx.
                    if(index>0)
                    {
                        s = ss.Substring(0, index);
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// 字符串转int
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int Convert2Int(string str)
        {
            // Any text that int.Parse rejects yields 0. This includes null, empty text, 4.5 and
            // values beyond the int range. Parsing follows the current culture.
            int ret = 0;
            try
            {
                ret = int.Parse(str);
            }
            catch(Exception ex)
            {
                ex.GetBaseException();
            }
            return ret;
        }
        /// <summary>
        ///  字符串转float
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static float Convert2Float(string str)
        {
            // Yields 0 on any parse failure. The decimal separator follows the current culture, so
            // 4.99 may fail to parse where a comma is the separator and then also give 0.
            float ret = 0;
            try
            {
                ret =float.Parse(str);
            }
            catch (Exception ex)
            {
                ex.GetBaseException();
            }
            return ret;
        }
        /// <summary>
        /// 获取字符串最后的回车 使用次数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int GetHuanhang(string str)
        {
            // Counts every \n in the string, not only trailing ones, by cutting at the last one
            // until none is left. For example, a\nb\n gives 2, and a \r\n pair counts once. Null
            // gives 0.
            int num = 0;
            if (str == null) return 0;
            int index = str.LastIndexOf("\n");
            while (index >= 0)
            {
                num++;
                str = str.Substring(0, index);
                index = str.LastIndexOf("\n");
            }
            return num;
        }
         /// <summary>
         /// 打印到文件
         /// </summary>
         /// <param name="path"></param>
         /// <param name="text"></param>
        public static void Write(string path, string text)
        {
            // FileMode.Create makes a new file or truncates an existing one. The text is written
            // as UTF-16 through Encoding.Unicode, so readers must expect that encoding.
            FileStream fs = new FileStream(path, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, Encoding.Unicode);
            sw.Write(text);
            sw.Close();
            fs.Close();
        }
        /// <summary>
        /// Meant as a KeyPress handler for whole-number text boxes. Digits and backspace (char 8)
        /// pass, and every other key, the decimal point included, is marked handled so the text box
        /// ignores it.
        /// </summary>
        public static void textBox_int_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox t = (TextBox)sender;
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != (char)8 && e.KeyChar != '.')
                    e.Handled = true;
            }
            if (e.KeyChar == '.')
                e.Handled = true;
        }

        /// <summary>
        /// Makes btn a borderless flat button sized to the main_add image. The transparent
        /// mouse-down and hover colors leave the image swap done by the two handlers below as the
        /// only visible feedback.
        /// </summary>
        public static void SetBtnAdd(Button btn)
        {
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;          
            btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btn.BackgroundImage = Resources.main_add;
            btn.Width = Resources.main_add.Width;
            btn.Height = Resources.main_add.Height;
            btn.MouseLeave += new System.EventHandler(common_add_MouseLeave);
            btn.MouseEnter += new System.EventHandler(common_add_MouseEnter);
        }
        /// <summary>
        /// Hover handlers shared by every button set up with SetBtnAdd. Entering shows main_add_in
        /// and leaving restores main_add. sender must be a Button, or the cast throws.
        /// </summary>
        public static void common_add_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.main_add;
        }
        public static void common_add_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.main_add_in;
        }
        /// <summary>
        /// Same setup as SetBtnAdd, using the main_xunhuan images and their own pair of handlers.
        /// </summary>
        public static void SetBtnXunhuan(Button btn)
        {
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btn.BackgroundImage = Resources.main_xunhuan;
            btn.Width = Resources.main_xunhuan.Width;
            btn.Height = Resources.main_xunhuan.Height;
            btn.MouseLeave += new System.EventHandler(common_main_xunhuan_MouseLeave);
            btn.MouseEnter += new System.EventHandler(common_main_xunhuan_MouseEnter);
        }
        /// <summary>
        /// Restores main_xunhuan when the pointer leaves, undoing the image set by the enter
        /// handler below.
        /// </summary>
        public static void common_main_xunhuan_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.main_xunhuan;
        }
        public static void common_main_xunhuan_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.main_xunhuan_in;
        }
        /// <summary>
        /// Same setup as SetBtnAdd, using the main_save images and their own pair of handlers.
        /// </summary>
        public static void SetBtnSave(Button btn)
        {
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btn.BackgroundImage = Resources.main_save;
            btn.Width = Resources.main_save.Width;
            btn.Height = Resources.main_save.Height;
            btn.MouseLeave += new System.EventHandler(common_save_MouseLeave);
            btn.MouseEnter += new System.EventHandler(common_save_MouseEnter);
        }
        /// <summary>
        /// Leave and enter swap between main_save and main_save_in on the button that raised the
        /// event.
        /// </summary>
        public static void common_save_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.main_save;
        }
        public static void common_save_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.main_save_in;
        }
    }
}
