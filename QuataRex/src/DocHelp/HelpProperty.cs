/*
 * Holds one entry of a properties panel read from a Property node. Missing attributes leave the
 * defaults: type "Button", text "Button1" and an empty value. It also keeps the image folder it
 * was given and an optional attached object.
 */
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
    class HelpProperty
    {
        private string MyImageFolder;

        private HelpObject MyObject;
        private string MyType = "Button";
        private string MyText = "Button1";
        private string MyValue = "";

        public HelpProperty(XmlNode N, string NewImageFolder)
        {
            MyImageFolder = NewImageFolder;

            if (N["type"] != null) { MyType = N["type"].Value; }
            if (N["text"] != null) { MyText = N["text"].Value; }
            if (N["value"] != null) { MyValue = N["value"].Value; }

            N = N.FirstChild;
            while (N != null)
            {
                switch (N.Name)
                {
                    case "Object":
                        {
                            MyObject = new HelpObject(N);
                            // Returning here keeps only the first Object child and stops scanning
                            // the rest. Without any Object child, Object stays null.
                            return;
                        }
                }
                N = N.NextSibling;
            }
        }

        public string ImageFolder { get { return MyImageFolder; } }
        public HelpObject Object { get { return MyObject; } }
        public string Text { get { return MyText; } }
        public string Type { get { return MyType; } }
        public string Value { get { return MyValue; } }
    }
}
