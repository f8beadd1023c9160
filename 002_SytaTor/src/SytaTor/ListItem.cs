/*
 * Holds an ID with a display name; ToString returns only the name, so the item displays as its
 * name.
 */
using System;

namespace SytaTor
{
    public class ListItem
    {
        public String ID;
        public String Name = String.Empty;
        public ListItem(string sid, string sname)
        {
            ID = sid;
            Name = sname;
        }
        public override String ToString()
        {
            return Name;
        }
    }
}
