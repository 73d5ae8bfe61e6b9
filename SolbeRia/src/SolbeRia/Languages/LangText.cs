using System;

namespace SolbeRia.Languages
{
    /// <summary>
    /// This is the LangText struct, it allows you to keep Text constants that ARE language special
    /// //example :: public string MyTitle=Lang.Get("MyTitle");
    /// Can be done like this... public LangText MyTitle="~MyTitle";
    /// view wizard in action using MyTitle.Text to get the real value.
    /// </summary>
    public struct LangText
    {
        /// <summary>
        /// the variable, or language key is actually what becomes the public, the public string
        /// must be lang keys, so we hide the variable and make a readonly property.
        /// </summary>
        private string MyValue;
        /// <summary>
        /// Private: This is the current language translated text / not visible unless the programmer uses this structure right
        /// </summary>
        private string MyText;

        /// <summary>
        /// Constructor parses the language key into its text
        /// </summary>
        public LangText(string NewValue)
        {
            MyValue = NewValue;
            if (MyValue != null)
                MyText = Lang.Parse(MyValue);
            else
                MyText = null;
        }

        /// <summary>
        /// Builds the text of the word ID, as LangText("~" + ID) does; Owner is the control that
        /// shows it and is not kept.
        /// </summary>
        public LangText(object Owner, string ID) : this("~" + ID) { }

        /// <summary>
        /// Is our effective language key empty?
        /// </summary>
        public bool IsEmpty { get { return string.IsNullOrEmpty(MyText); } }

        /// <summary>
        /// Equality and hashing use the key, not the translated text, so two instances are equal
        /// across languages.
        /// </summary>
        public override int GetHashCode()
        {
            if(MyValue!=null)
                return Value.GetHashCode();
            else
                return 0;
        }


        /// <summary>
        /// The working version of Equals for this type
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is LangText)
                return ((LangText)obj).Value == MyValue;
            else
                return false;
        }
        /// <summary>
        /// Neccessary convention for operator overloaders
        /// </summary>
        public static bool operator ==(LangText x, LangText y)
        {
            return x.Value == y.Value;
        }

        /// <summary>
        /// Neccessary convention for operator overloaders
        /// </summary>
        public static bool operator !=(LangText x, LangText y)
        {
            return x.Value != y.Value;
        }

        /// <summary>
        /// For ease of use, if they just use the struct it returns the text version
        /// </summary>
        public static implicit operator string(LangText x)
        {
            // Converts to the cached text, which is null for a null key.
            return x.Text;
        }

        /// <summary>
        /// This function allows a refresh of Lang.Parse when it is needed, for example when you open a language editor and want to see the language switch immediately, this might be one reason to use it
        /// </summary>
        public void Refresh()
        {
            if (MyValue != null) MyText = Lang.Parse(MyValue);
        }

        /// <summary>
        /// Returns the value of this structure, not so interesting, but here for convention only
        /// </summary>
        public string Value { get { return MyValue; } }

        /// <summary>
        /// Returns the text related to the parsed language, this is likely what your control needs to be using, leave value for the language editor
        /// </summary>
        public string Text { get { return MyText; } }

        /// <summary>
        /// Convert the Print string to use to print the LangText
        /// </summary>
        public override string ToString() { return MyText; }
    }
}
