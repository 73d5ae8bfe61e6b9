using System;
using SolbeRia.Xml;

namespace SolbeRia.Languages
{
    /// <summary>
    /// One translation entry; a value type, so edits on copies do not reach the dictionary.
    /// </summary>
    public struct Word
    {
        /// <summary>
        /// the ID or Name of this word used in Get()
        /// </summary>
        public string Name;
        /// <summary>
        /// The actual text for our language
        /// </summary>
        public string Value;
        /// <summary>
        /// Optional force flag of this word
        /// </summary>
        public bool Force;
        /// <summary>
        /// the build number given by some non-committal sync, use this only for identifying a version of the text
        /// </summary>
        public int Build;

        /// <summary>
        /// Parse this structure off the xml node
        /// </summary>
        public Word(XmlNode N)
        {
            // "name" is required; a node without it, such as a comment or text node, throws and
            // fails the whole file.
            Name = N["name"].Value;
            if (N["force"] != null)
                Force = Convert.ToBoolean(N["force"].Value);
            else
                Force = false;
            if (N["build"] != null)
                Build = Convert.ToInt32(N["build"].Value);
            else
                Build = 0;

            // InnerText decodes XML entities; ToXml encodes them again when writing.
            Value = N.InnerText;
        }

        /// <summary>
        /// Build a structure off a Name, and Value, think words [key]=Text
        /// </summary>
        public Word(string NewName, string NewValue)
        {
            Name = NewName;
            Value = NewValue;
            // Edited words carry the running build, so Set(ID, Word) prefers them over older file
            // text.
            Build = Tools.Version.Build;
            Force = false;
        }

        /// <summary>
        /// the text only version for printing, understand that this does not get entered into a language doc
        /// </summary>
        public override string ToString() { return Value; }

        /// <summary>
        /// Make an XML node
        /// </summary>
        public string ToXml()
        {
            var X = new HCStringBuilder();
            // The name is written without encoding, so names must not contain quotes or angle
            // brackets.
            X.Append("\t<Word name=\"" + Name + "\"");
            if (Build > 0)
                X.Append(" build=\"" + Build + "\"");
            if (Force)
                X.Append(" force=\"" + Force.ToString()+ "\"");
            X.Append(">" + Tools.XmlEncode(Value) + "</Word>\r\n");
            return X.ToString();
        }
    }
}
