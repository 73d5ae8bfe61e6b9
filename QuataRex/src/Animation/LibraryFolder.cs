/*
 * Holds a library folder's name and open flag, read from an XML node's name and open attributes
 * and written back as a self-closing Folder element by ToXml.
 */
using System;

namespace QuataRex.Animation
{
    public class LibraryFolder
    {
        private string MyName;
        private bool MyOpen = true;

        public LibraryFolder(string NewName)
        {
            MyName = NewName;
        }
        /// <summary>
        /// Attributes missing from the node leave the name null and the folder open.
        /// </summary>
        public LibraryFolder(SolbeRia.Xml.XmlNode N)
        {
            if (N["name"] != null)
            {
                MyName = N["name"].Value;
            }

            if (N["open"] != null)
            {
                // Convert.ToBoolean accepts only "true" or "false" in any case and throws
                // FormatException for other text.
                MyOpen = Convert.ToBoolean(N["open"].Value);
            }
        }
        public string Name
        {
            get
            {
                return MyName;
            }
            set
            {
                MyName = value;
            }
        }
        public bool Open
        {
            get
            {
                return MyOpen;
            }
            set
            {
                MyOpen = value;
            }
        }
        public string ToXml()
        {
            // Open is written as "True" or "False", which the XML constructor reads back.
            return "\t\t<Folder name=\"" + SolbeRia.Tools.AttEncode(Name) + "\" open=\"" + Open + "\" />\r\n";
        }
    }
}
