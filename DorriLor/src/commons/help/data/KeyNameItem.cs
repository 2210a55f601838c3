/*
 * Plain ID-and-name pair. The two-argument constructor turns a null or empty name into "", and
 * ToString returns Name so that printing the item shows its name.
 */
using System;

namespace DorriLor.commons.help.data
{
    public class KeyNameItem
    {
        public int ID { set; get; }

        public String Name { set; get; }

        public KeyNameItem()
        {

        }

        public KeyNameItem(int id, String name)
        {
            ID = id;
            if (StringHelper.IsNullOrEmpty(name))
            {
                name = "";
            }
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
