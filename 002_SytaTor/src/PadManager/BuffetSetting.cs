// Placeholder: BuffetSetting is the editor of another version of PadSetting. This window builds it only for a
// tree entry it never creates (see PadSetting.ChangeSelect), so the editor cannot be reached here;
// it holds only the members PadSetting uses.
using System.Windows.Forms;

namespace PadManager
{
    public class BuffetSetting : UserControl
    {
        public BuffetSetting()
        {
        }

        public int SaveToDb()
        {
            return 1;
        }
    }
}
