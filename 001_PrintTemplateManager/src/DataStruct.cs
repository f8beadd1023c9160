/*
 * Plain data structs passed between the config reader, the print-data reader, the main window and
 * the template editor. Config data lists template types with their files; print data holds
 * key/value pairs plus repeating rows; a template's print items are split into normal and loop
 * lists. Copying one of these structs copies its fields, so both copies share the same List
 * instances.
 */
using System.Collections.Generic;

namespace PrintTemplateManager
{
    /// <summary>
    /// 名称/值对：配置中的 vlist 项（name, disname）或打印数据中的一个键值
    /// </summary>
    public struct ValueInfo
    {
        public string name;
        public string value;
    }

    /// <summary>
    /// 模板名称（templates_name 项）或 templates 目录下的一个模板文件
    /// </summary>
    public struct TempInfo
    {
        public string fileName;
        public string displayName;
        /// <summary>
        /// TemplateEdit shows each name as a choice for the bound value, and keeps its value as
        /// that choice's display name.
        /// </summary>
        public List<ValueInfo> vlist;
    }

    /// <summary>
    /// 模板类型（templates 项）：名称、纸宽、类型、文件后缀及其模板文件
    /// </summary>
    public struct TemplateInfo
    {
        public string name;
        public int width;
        public int type;
        public string endwith;
        public List<TempInfo> listTemp;
    }

    /// <summary>
    /// 打印配置文件 tmpcfg.cfg 的内容
    /// </summary>
    public struct ConfigInfo
    {
        public List<TemplateInfo> tempList;
        public List<TempInfo> tempNameList;
        public List<TempInfo> listValue;
        public List<TempInfo> itemListValue;
        public List<TempInfo> payListValue;
    }

    /// <summary>
    /// 打印数据文件 mydata.pf 的内容
    /// </summary>
    public struct DataInfo
    {
        public List<ValueInfo> dataList;
        public List<ItemDataInfo> itemList;
        public List<ItemDataInfo> paysList;
        public List<ItemDataInfo> discountList;
        public List<ItemDataInfo> serviceList;
        public List<ItemDataInfo> taxList;
    }

    /// <summary>
    /// 循环数据的一行（菜品、支付、优惠、服务、税费）
    /// </summary>
    public struct ItemDataInfo
    {
        public List<ValueInfo> itemInfo;
    }

    /// <summary>
    /// Font style flags, converted to and from PrintItem.style by Common.ChangeInt2MyFont and
    /// Common.ChangeMyFont2Int.
    /// </summary>
    public struct MyFontStype
    {
        public bool Bold;
        public bool Underline;
        public bool Italic;
        public bool Strikeout;
    }

    /// <summary>
    /// 模板中的一个打印项；值类型，打印时复制后再替换 format
    /// </summary>
    public struct PrintItem
    {
        /// <summary>
        /// Name of the loop the item belongs to, or null for a normal item, as
        /// TemplateEdit.ReadItem and NewLine set it.
        /// </summary>
        public string arryName;
        /// <summary>
        /// The editor offers sizes 1 to 4 and shows a stored 0 as size 1.
        /// </summary>
        public int size;
        public string format;
        public string value;
        /// <summary>
        /// 0 to 2; the editor forces 0 whenever left is non-zero.
        /// </summary>
        public int align;
        public int style;
        public int left;
        public int width;
        /// <summary>
        /// Stored under the JSON key "text_align"; 0 to 2 in the editor.
        /// </summary>
        public int jubu_align;
        public string font;
    }

    /// <summary>
    /// 一个模板文件的打印项：普通项及各循环项
    /// </summary>
    public struct TemplateItemList
    {
        public string fileName;
        public int width;
        public List<PrintItem> ItemList;
        public List<PrintItem> items;
        public List<PrintItem> serviceList;
        public List<PrintItem> discountList;
        public List<PrintItem> pays;
        public List<PrintItem> taxList;
    }
}
