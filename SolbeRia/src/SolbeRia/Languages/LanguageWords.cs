/*
 * Holds one language's words keyed by ID, plus a fixed table of native language names that
 * Contains and Get use when an ID is not a word. Each missing ID is printed once to the console as
 * an empty Word element. Set marks the language unsaved; SaveTemp then writes it as XML into the
 * application's versioned Languages folder, which Lang.Load reads at start-up, and SendTemp
 * uploads a saved file from there through Tools.Feedback. USEnglish is never saved or sent this
 * way.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Languages
{
    /// <summary>
    /// Loaded from an LML file, contains the name of language, and the word dictionary
    /// </summary>
    public class LanguageWords
    {
        /// <summary>
        /// Dictionary of our language by Word
        /// </summary>
        private Dictionary<string, Word> MyWords;
        /// <summary>
        /// full native name of our language
        /// </summary>
        private Dictionary<string, string> MyLanguageNames;
        /// <summary>
        /// name of our language
        /// </summary>
        private LanguageNames MyName;
        /// <summary>
        /// List of missing words for this language
        /// </summary>
        private Dictionary<string, bool> MyMissing = new Dictionary<string, bool>();
        /// <summary>
        /// Starts true so freshly loaded languages are not written back; only the Set methods clear
        /// it.
        /// </summary>
        private bool MySavedTemp = true;

        /// <summary>
        /// Default constructor return an empty language
        /// </summary>
        public LanguageWords() 
        { 
            MyWords = new Dictionary<string, Word>();
            LoadLanguageNames();
        }

        /// <summary>
        /// Define the key parts of this language
        /// </summary>
        public LanguageWords(LanguageNames NewName, Dictionary<string, Word> NewDefault)
        {
            MyName = NewName;
            // The dictionary is kept by reference, so later Set calls also change the dictionary
            // the caller passed in.
            MyWords = NewDefault;
            LoadLanguageNames();
        }

        /// <summary>
        /// Load our 'native' language name for this language
        /// </summary>
        private void LoadLanguageNames()
        {
            // Keys are enum member names as strings, so Contains("French") is true even with no
            // word French, and Get then returns the native name.
            MyLanguageNames = new Dictionary<string, string>();
            MyLanguageNames.Add("Dutch",             "Nederlands");
            MyLanguageNames.Add("Estonian",          "Eesti");
            MyLanguageNames.Add("Finnish",           "suomi");
            MyLanguageNames.Add("Bulgarian",         "Български");
            MyLanguageNames.Add("Arabic",            "العربية");
            MyLanguageNames.Add("ChineseSimplified", "中文 (简体)");
            MyLanguageNames.Add("Czech",             "Čeština");
            MyLanguageNames.Add("Danish",            "dansk");
            MyLanguageNames.Add("French",            "Français");
            MyLanguageNames.Add("German",            "Deutsch");
            MyLanguageNames.Add("Greek",             "Ελληνικά");
            MyLanguageNames.Add("Hindi",             "हिंदी");
            MyLanguageNames.Add("Hungarian",         "magyar");
            MyLanguageNames.Add("Indonesian",        "Indonesia");
            MyLanguageNames.Add("Italian",           "Italiano");
            MyLanguageNames.Add("Japanese",          "日本語");
            MyLanguageNames.Add("Korean",            "한국어");
            MyLanguageNames.Add("Latvian",           "Latviešu");
            MyLanguageNames.Add("Lithuanian",        "Lietuvių");
            MyLanguageNames.Add("Norwegian",         "Norsk");
            MyLanguageNames.Add("Persian",           "فارسی");
            MyLanguageNames.Add("Polish",            "Polski");
            MyLanguageNames.Add("Portuguese",        "Português");
            MyLanguageNames.Add("Romanian",          "Română");
            MyLanguageNames.Add("Russian",           "русский");
            MyLanguageNames.Add("Slovak",            "slovenčina");
            MyLanguageNames.Add("Slovenian",         "slovenščina");
            MyLanguageNames.Add("Spanish",           "Español");
            MyLanguageNames.Add("Swedish",           "Svenska");
            MyLanguageNames.Add("Thai",              "ไทย");
            MyLanguageNames.Add("Turkish",           "Türkçe");
            MyLanguageNames.Add("Ukrainian",         "українська");
            MyLanguageNames.Add("USEnglish",         "English");
            MyLanguageNames.Add("Vietnamese",        "Tiếng Việt");
        }

        /// <summary>
        /// Find out the name of our language
        /// </summary>
        public LanguageNames Name
        {
            get { return MyName; }
            set { MyName = value; }
        }

        /// <summary>
        /// Find out the count of contained words
        /// </summary>
        public int Count { get { return MyWords.Count; } }

        public string[] GetValues()
        {
            string[] Names = new string[MyWords.Count];
            var Pos = 0;
            var KV = MyWords.GetEnumerator();
            while (KV.MoveNext())
            {
                Names[Pos] = KV.Current.Key;
                Pos++;
            }

            var Trim = new string[Pos];
            for (var I = 0; I < Pos; I++)
                Trim[I] = Names[I];
            Names = Trim;

            // Simple Bubble Sort
            string Temp = null;
            // Sorted is set when a pass swaps something, so passes repeat until one makes no swap.
            // Comparison ignores case: "b","A","c" becomes "A","b","c" after one swapping pass and
            // one clean pass.
            bool Sorted;
            do
            {
                Sorted = false;
                for (var I = 0; I < Names.Length - 1; I++)
                    if (String.Compare(Names[I], Names[I + 1], true)>0)
                    {
                        Temp = Names[I];
                        Names[I] = Names[I + 1];
                        Names[I + 1] = Temp;
                        Sorted = true;
                    }
            } while (Sorted);

            return Names;
        }

        /// <summary>
        /// Is a Word by name/ID available.
        /// </summary>
        public bool Contains(string Name)
        {
            // Native language names count as present, so Get can answer whenever this returns
            // true.
            var RES = MyWords.ContainsKey(Name) || MyLanguageNames.ContainsKey(Name);
            // Each missing ID is printed once per language object, formatted as a Word element
            // ready to paste into a language file.
            if (!RES & !MyMissing.ContainsKey(Name))
            {
                Console.WriteLine("<Word name=\"" + Name + "\"></Word>");
                MyMissing.Add(Name, true);
            }
            return RES;
        }

        /// <summary>
        /// Get a Word by name/ID
        /// </summary>
        public string Get(string Name)
        {
            // An ID in neither table throws KeyNotFoundException, so callers check Contains first,
            // as Lang does.
            if (MyWords.ContainsKey(Name))
                return MyWords[Name].Value;
            else
                return MyLanguageNames[Name];
        }

        public bool SavedTemp
        {
            get { return MySavedTemp; }
            // The setter stores true whatever is assigned, so only the Set methods can clear the
            // flag.
            set { MySavedTemp = true; }
        }

        /// <summary>
        /// Set the text of a word, or create a new one, invalidate SavedTemp
        /// </summary>
        public void Set(string ID, string Text)
        {
            MySavedTemp = false;
            // The replacement Word carries the running build number, so it outranks loaded words
            // with older builds in the other Set.
            if (MyWords.ContainsKey(ID))
                MyWords[ID] = new Word(ID, Text);
            else
                MyWords.Add(ID, new Word(ID, Text));
        }

        /// <summary>
        /// Set the whole word at once. Only will over ride another if the dates are newer... interesting yes? Just one way of SYNC
        /// </summary>
        public void Set(string ID, Word W)
        {
            MySavedTemp = false;
            if (MyWords.ContainsKey(ID))
            {
                // An incoming word replaces the stored one only when its build is equal or newer;
                // e.g. stored 120, incoming 118 keeps the stored text. The saved flag is cleared
                // either way.
                if (W.Build >= MyWords[ID].Build)
                    MyWords[ID] = W;
            }
            else
                MyWords.Add(ID, W);
        }

        public void SendTemp()
        {
            Console.WriteLine("Begin Send");
            TSendTemp();
        }

        /// <summary>
        /// v1 will upload the translation to its mother-ship project, if available
        /// </summary>
        private void TSendTemp()
        {
            // The file read is the one named after the language setting CyratroSettings.Language;
            // if it is missing nothing is sent and no message shows.
            if (MyName != LanguageNames.USEnglish)
            {
                Console.WriteLine("Send " + MyName);
                try
                {
                    String FN = SoftwareSettings.AppDirectory + "Languages" + Tools.Version.Major + System.IO.Path.DirectorySeparatorChar + CyratroSettings.Language + ".xml";
                    if (System.IO.File.Exists(FN))
                    {
                        Console.WriteLine("send " + FN);
                        // The upload carries the machine name, software name and version along
                        // with the file text; failures are only logged.
                        SolbeRia.Tools.Feedback((HCForm)null, "Auto Send!\r\nWeb Language " + CyratroSettings.Language + "\r\nMachine " + Environment.MachineName + "\r\n" + SoftwareSettings.FullSoftwareName + " " + Tools.Version, HCIO.Load(FN));
                        MessageForm.Show(Lang.Get("LanguageThanks"), Lang.Get("LanguageEditor"), SolbeRia.Art.Icons.Language, MessageBoxButtons.OK);
                    }
                }
                catch (Exception E)
                {
                    Tools.TrackError("PostLanguageFailed," + E.Message);
                }
            }
        }

        public void SaveTemp()
        {
            if (MyName != LanguageNames.USEnglish)
            {
                Console.WriteLine("Save " + MyName);
                // Skipped when nothing changed since the language was loaded or last saved.
                if (!SavedTemp)
                {
                    SavedTemp = true;
                    // Same folder Lang.Load(Folder) scans, e.g. <AppDirectory>Languages3 plus
                    // French.xml, so saved words are loaded at the next start and take priority
                    // over resource words.
                    String FN = SoftwareSettings.AppDirectory + "Languages" + Tools.Version.Major + System.IO.Path.DirectorySeparatorChar;
                    if (!System.IO.Directory.Exists(FN))
                        System.IO.Directory.CreateDirectory(FN);

                    var MyText = new HCStringBuilder();
                    var KV = MyWords.GetEnumerator();
                    MyText.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n");
                    MyText.Append("<Language name=\"" + MyName + "\">\r\n");
                    while (KV.MoveNext())
                        MyText.Append(KV.Current.Value.ToXml());
                    MyText.Append("</Language>\r\n");

                    HCIO.Save(FN + MyName + ".xml", MyText.ToString());
                }
            }
        }

        /// <summary>
        /// Writes the same XML as SaveTemp to any path, for any language including USEnglish, and
        /// leaves the saved flag alone.
        /// </summary>
        public void Save(string FN)
        {
            var MyText = new HCStringBuilder();
            var KV = MyWords.GetEnumerator();
            MyText.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n");
            MyText.Append("<Language name=\"" + MyName + "\">\r\n");
            while (KV.MoveNext())
                MyText.Append(KV.Current.Value.ToXml());
            MyText.Append("</Language>\r\n");
            HCIO.Save(FN, MyText.ToString());
        }

        public void SaveTXT(string FN)
        {
            var MyText = new HCStringBuilder();
            var KV = MyWords.GetEnumerator();
            while (KV.MoveNext())
                MyText.Append(KV.Current.Key.ToUpper() + "\r\n" + KV.Current.Value.Value + "\r\n");
            HCIO.Save(FN, MyText.ToString());
        }
    }
}
