/*
 * Keeps every loaded language in a static table keyed by LanguageNames and answers text lookups
 * against one current language. Load(Folder) runs first: it stores the resource folder, merges XML
 * files from the application's versioned Languages directory, then fills in words from embedded
 * resources. All of this goes through Add, which parses the XML, cleans each word with FixText and
 * merges into an existing entry without overwriting it. The current language is picked lazily from
 * CyratroSettings.Language, falling back to USEnglish and then to an empty set, and stays cached
 * until Refresh or Reset. Get, Parse and Format then turn "~Key,arg" strings and {n} placeholders
 * into final text.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using SolbeRia.Xml;
using System.IO;
using System.Windows.Forms;

namespace SolbeRia.Languages
{
    public class Lang
    {
        /// <summary>
        /// Cached result of CurrentWords; null means pick again on next access. It is the same
        /// object stored in MyLanguages, so edits through SetWords land in the loaded language
        /// itself.
        /// </summary>
        private static LanguageWords MyCurrentWords = null;
        /// <summary>
        /// Resource name prefix saved by Load(Folder); Reset and LoadOriginal build resource names
        /// from it, so they need Load(Folder) to have run first.
        /// </summary>
        private static string MyFolder = null;
        private static Dictionary<LanguageNames, LanguageWords> MyLanguages = new Dictionary<LanguageNames, LanguageWords>();
        public static int Count { get { return MyLanguages.Count; } }

        /// <summary>
        /// Return array of loaded languages, this is used in the translation dialog
        /// </summary>
        public static LanguageNames[] GetLoaded()
        {
            // Sized to the loaded count and filled by walking the enum, so the result follows enum
            // declaration order, not load order.
            var List = new LanguageNames[MyLanguages.Count];
            var Pos = 0;

            LanguageNames[] Values = (LanguageNames[])Enum.GetValues(typeof(LanguageNames));
            for (var I = 0; I < Values.Length; I++)
                if (MyLanguages.ContainsKey(Values[I]))
                {
                    List[Pos] = Values[I];
                    Pos++;
                }
            return List;
        }

        public static LangText[] GetLoadedNames()
        {
            var List = new LangText[MyLanguages.Count];
            var Pos = 0;

            LanguageNames[] Values = (LanguageNames[])Enum.GetValues(typeof(LanguageNames));
            for (var I = 0; I < Values.Length; I++)
                if (MyLanguages.ContainsKey(Values[I]))
                {
                    // The "~" prefix makes LangText look the language name up as a word; e.g.
                    // "~French" resolves through LanguageWords.Contains, which also checks the
                    // native-name table, to the native name unless a word named French exists.
                    List[Pos] = new LangText("~" + Values[I].ToString());
                    Pos++;
                }
            return List;
        }

        /// <summary>
        /// reset the language to default
        /// </summary>
        public static void Reset()
        {
            if (CurrentWords == null) return;
            // Dropping the entry makes the reload below add a fresh LanguageWords instead of
            // merging into the edited one, so unsaved edits to the current language are lost. Only
            // embedded resources are read again, not the disk files.
            MyLanguages.Remove(CurrentWords.Name);
            Lang.Load(MyFolder, new LanguageNames[] { CurrentWords.Name });
            // MyCurrentWords still points at the removed object, so the cache is switched to the
            // reloaded entry by name.
            MyCurrentWords = MyLanguages[MyCurrentWords.Name];
        }

        public static void SaveTempAndSend()
        {
            // Every unsaved language is written to disk first and only sent afterwards, since
            // sending reads the saved file back.
            var KV = MyLanguages.GetEnumerator();
            var l = new List<LanguageWords>();
            while (KV.MoveNext())
                if (!KV.Current.Value.SavedTemp)
                {
                    KV.Current.Value.SaveTemp();
                    l.Add(KV.Current.Value);
                }
            for (int i = 0; i < l.Count; i++)
                l[i].SendTemp();
        }

        public static string[] GetValues()
        {
            if (CurrentWords == null) return new string[] { };
            return CurrentWords.GetValues();
        }

        public static string GetWords(string ID) 
        {
            // Unlike Get, a missing ID yields an empty string instead of "!ID"; Contains still
            // prints the miss once to the console.
            if (CurrentWords == null || !CurrentWords.Contains(ID)) return "";
            return CurrentWords.Get(ID);
        }

        public static void SetWords(string ID, string Text)
        {
            if (CurrentWords != null)
                CurrentWords.Set(ID, Text);
        }
        
        public static string GetWords(string ID, LanguageNames LangName)
        {
            if (MyLanguages.ContainsKey(LangName))
            {
                var l = MyLanguages[LangName];
                // Looks in one named language regardless of the current choice; an unloaded
                // language and a missing ID both give an empty string.
                if (l.Contains(ID)) return l.Get(ID);
                else return "";
            }else
                return "";
        }

        /// <summary>
        /// import an xml language file from a url, downloading and trimming off the bom is automatic
        /// </summary>
        public static void Load(Uri Url)
        {
            string X = Tools.DownloadText(Url.ToString());
            // 65279 is U+FEFF, the byte order mark, which has to come off before the text is
            // parsed as XML.
            if (!String.IsNullOrEmpty(X) && X[0] == 65279)
                X = X.Substring(1);

            Add(X);
        }

        /// <summary>
        /// Load the original language from resources
        /// </summary>
        public static LanguageWords LoadOriginal(LanguageNames Name)
        {
            Assembly MyAssembly = null;
            Stream MyStream = null;
            string MyText = null;

            MyAssembly = Assembly.GetEntryAssembly();
            try
            {
                // Reads the same embedded file Load(Folder, Names) would, but the words go into a
                // new LanguageWords that never enters MyLanguages, so disk edits and the current
                // language are untouched.
                MyStream = MyAssembly.GetManifestResourceStream(MyFolder + "." + Name + ".xml");

                if (MyStream != null)
                {
                    StreamReader MyReader = new StreamReader(MyStream);
                    MyText = MyReader.ReadToEnd();
                    MyReader.Close();

                    XmlDocument D = new XmlDocument();
                    D.LoadXml(MyText);

                    var DefaultWords = new Dictionary<string, Word>();
                    for (var N = D.DocumentElement.FirstChild; N != null; N = N.NextSibling)
                    {
                        var W = new Word(N);
                        // A repeated word name makes Dictionary.Add throw, which lands in the
                        // catch below.
                        DefaultWords.Add(W.Name, W);
                    }

                    var KV = DefaultWords.GetEnumerator();
                    var NewWords = new Dictionary<string, Word>();
                    while (KV.MoveNext())
                        NewWords.Add(KV.Current.Key, FixText(KV.Current.Value, DefaultWords));

                    return new LanguageWords(Name, NewWords);
                }
            }
            catch (Exception E)
            {
                Tools.TrackError("Load Original Lang " + MyFolder + "." + Name + ".xml " + E.Message);
                MessageForm.Show("Unable to load language.\r\n\r\n" + E.Message, "Languages", SolbeRia.Art.Icons.Language, MessageBoxButtons.OK);
            }
            // Reached when the resource is missing or loading failed; callers must handle null.
            return null;
        }

        /// <summary>
        /// Load the languages we have from resources. languages, Folder is where we find the xml files
        /// </summary>
        public static void Load(string Folder)
        {
            MyFolder = Folder;

            // Load languages from disk first
            string Languages = SoftwareSettings.AppDirectory + "Languages" + Tools.Version.Major;

            // Disk files come first so their words win: Add only fills in IDs a language lacks, so
            // resource words added afterwards never overwrite them. The folder name carries the
            // major version, e.g. Languages3 for major version 3.
            if (Directory.Exists(Languages))
            {
                var Files = Directory.GetFiles(Languages, "*.xml");
                for (var F = 0; F < Files.Length; F++)
                {
                    // Any file whose path contains USEnglish is skipped, so English comes from
                    // resources alone.
                    if (Files[F].IndexOf("USEnglish") == -1)
                        Add(HCIO.Load(Files[F]));
                }
            }

            Load(Folder, (LanguageNames[])Enum.GetValues(typeof(LanguageNames)));
        }

        public static void Load(string Folder, LanguageNames[] Names)
        {
            Assembly MyAssembly = null;
            Stream MyStream = null;
            string MyText = null;

            MyAssembly = Assembly.GetEntryAssembly();
            for (var I = 0; I < Names.Length; I++)
                try
                {
                    // Resource names join folder and enum name, e.g. folder X and French give
                    // "X.French.xml"; a name with no resource returns null and is skipped without
                    // a message.
                    MyStream = MyAssembly.GetManifestResourceStream(Folder + "." + Names[I] + ".xml");

                    if (MyStream != null)
                    {
                        StreamReader MyReader = new StreamReader(MyStream);
                        MyText = MyReader.ReadToEnd();
                        MyReader.Close();
                        Add(MyText);
                    }
                }
                catch (Exception E) 
                {
                    // Read failures are only logged; parse failures inside Add show a message box
                    // instead.
                    Tools.TrackError("Load Lang " + Folder + "." + Names[I] + ".xml " + E.Message);
                }
        }

        /// <summary>
        /// Add our XML source to the language dictionary
        /// </summary>
        public static void Add(string Source)
        {
            try
            {
                XmlDocument D = new XmlDocument();
                D.LoadXml(Source);
                var DefaultWords = new Dictionary<string, Word>();
                // The root element's name attribute must match a LanguageNames member exactly; any
                // other value makes Enum.Parse throw and the whole file is rejected through the
                // catch.
                var Name = (LanguageNames)Enum.Parse(typeof(LanguageNames), D.DocumentElement["name"].Value);
                for (var N = D.DocumentElement.FirstChild; N != null; N = N.NextSibling)
                {
                    var W = new Word(N);
                    DefaultWords.Add(W.Name, W);
                }

                // Fix escape characters in language files that mess up the final structure
                var KV = DefaultWords.GetEnumerator();
                var NewWords = new Dictionary<string, Word>();
                // FixText is given DefaultWords, so {~Key} references resolve against the raw text
                // of words from this same file.
                while (KV.MoveNext())
                    NewWords.Add(KV.Current.Key, FixText(KV.Current.Value, DefaultWords));
                
                // Add language if it never existed
                if (!MyLanguages.ContainsKey(Name))
                    MyLanguages.Add(Name, new LanguageWords(Name, NewWords));
                else
                {
                    // Existing keys are kept as they are, so for each ID the first source loaded
                    // for a language wins.
                    var L = MyLanguages[Name];
                    KV = NewWords.GetEnumerator();
                    // Loop through new words, add anything that doesn't exist
                    while (KV.MoveNext())
                       if (!L.Contains(KV.Current.Key))
                           L.Set(KV.Current.Key, KV.Current.Value);
                    // Set marks the language unsaved; resetting the flag keeps merged resource
                    // words from making SaveTempAndSend write and send the language.
                    L.SavedTemp = true;
                }
            }
            catch (Exception E)
            {
                // Any failure discards the entire file; words parsed before the error are not
                // added.
                MessageForm.Show("Unable to load language.\r\n\r\n" + E.Message, "Languages", SolbeRia.Art.Icons.Language, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Rewrites one word's text: {n} and {} are kept, {~Key} becomes the raw value of word Key
        /// in single quotes (or plain ~Key if absent), other braced text loses its braces, spaces
        /// starting each line are dropped and trailing whitespace is trimmed. Example: "  Hi
        /// {~N}\r\n   {0} left " with N = "Bob" gives "Hi 'Bob'\r\n{0} left". Braces do not nest,
        /// and text after an unclosed { is dropped. Word is a struct, so the entry in DefaultWords
        /// keeps its original text.
        /// </summary>
        private static Word FixText(Word W, Dictionary<string, Word> DefaultWords)
        {
            if (String.IsNullOrEmpty(W.Value)) return W;

            var Original = new HCStringBuilder();
            var Formats = new HCStringBuilder();

            char c;
            var InsideFormat = false;
            // True at the start and after each \r or \n; while true, spaces are skipped. A closing
            // brace turns it off, so spaces right after a placeholder are kept.
            var RemoveStart = true;

            for (var I = 0; I < W.Value.Length; I++)
            {
                c = W.Value[I];
                if (c == '{')
                    InsideFormat = true;
                else if (c == '}')
                {
                    RemoveStart = false;
                    InsideFormat = false;
                    // Empty or digit-led inner text, e.g. {0} or {12}, is kept with its braces for
                    // Format to fill later.
                    if (Formats.Length == 0 || Char.IsNumber(Formats[0]))
                        Original.Append("{" + Formats.ToString() + "}");
                    else if (Formats.ToString().StartsWith("~"))
                    {
                        if (DefaultWords.ContainsKey(Formats.ToString().Substring(1)))
                            Original.Append("'" + DefaultWords[Formats.ToString().Substring(1)] + "'");
                        else 
                            Original.Append(Formats.ToString());
                    }
                    else
                        Original.Append(Formats.ToString());
                    Formats.Length = 0;
                    RemoveStart = false;
                }
                else if (InsideFormat)
                    Formats.Append(c);
                else if (!RemoveStart || c != ' ')
                {
                    RemoveStart = (c == '\r' || c == '\n');
                    Original.Append(c);
                }
            }

            W.Value = Original.ToString().TrimEnd();

            return W;
        }

        /// <summary>
        /// Adds a new language to the list
        /// </summary>
        public static void Add(LanguageNames Language, Dictionary<string, Word> DefaultWords)
        {
            // Dictionary.Add throws if the language is already loaded; unlike the XML Add nothing
            // is merged.
            MyLanguages.Add(Language, new LanguageWords(Language, DefaultWords));
        }

        /// <summary>
        /// Gets the words of the current language
        /// </summary>
        private static LanguageWords CurrentWords
        {
            get
            {
                // Chosen once and cached; a later change of CyratroSettings.Language has no effect
                // until Refresh. The last fallback is an empty LanguageWords, which makes Get
                // return keys unchanged.
                if (MyCurrentWords == null)
                {
                    if (MyLanguages.ContainsKey(CyratroSettings.Language))
                        MyCurrentWords = MyLanguages[CyratroSettings.Language];
                    else if (MyLanguages.ContainsKey(LanguageNames.USEnglish))
                        MyCurrentWords = MyLanguages[LanguageNames.USEnglish];
                    else
                        MyCurrentWords = new LanguageWords();
                }
                return MyCurrentWords;
            }
        }

        /// <summary>
        /// The language changes, we must refresh our pointer
        /// </summary>
        public static void Refresh()
        {
            // Re-picks at once with the same fallback order as CurrentWords; call after the
            // language setting changes.
            if (MyLanguages.ContainsKey(CyratroSettings.Language))
                MyCurrentWords = MyLanguages[CyratroSettings.Language];
            else if (MyLanguages.ContainsKey(LanguageNames.USEnglish))
                MyCurrentWords = MyLanguages[LanguageNames.USEnglish];
            else
                MyCurrentWords = new LanguageWords();
        }

        /// <summary>
        /// Parses a window title using ~ idea that words do not exist for .NET
        /// </summary>
        public static string Parse(string Text)
        {
            if(string.IsNullOrEmpty(Text)) return Text;

            if (Text.StartsWith("~"))
            {
                // Text after the first comma is split into string arguments, e.g. "~Saved,3,File"
                // calls Get("Saved", "3", "File"); arguments cannot hold commas and spaces after
                // commas are kept.
                if (Text.IndexOf(',') > -1)
                {
                    var Params = Text.Split(',');
                    var N = new string[Params.Length - 1];
                    for (var I = 0; I < N.Length; I++)
                        N[I] = Params[I + 1];
                    return Get(Params[0].Substring(1), N);
                }
                else
                    return Get(Text.Substring(1));
            }
            else return Text;
        }

        /// <summary>
        /// Does this word name exist?
        /// </summary>
        public static bool Contains(string Name) { return CurrentWords.Contains(Name); }
        
        /// <summary>
        /// Get the value from the language chosen. 
        /// </summary>
        public static string Get(string Name)
        {
            // Three outcomes: the translated value; the key itself when the current language has
            // no words at all, as with the empty fallback; otherwise the key prefixed with "!" so
            // untranslated text stands out.
            if (CurrentWords.Contains(Name))
                return CurrentWords.Get(Name);
            else if (CurrentWords.Count == 0)
                return Name;
            else
                return "!" + Name;
        }

        public static string Get(string Name, params object[] Values)
        {
            try
            {
                if (CurrentWords.Contains(Name))
                {
                    // Detect ~ commands and evaluate sub commands as well
                    string V = null;
                    // String arguments starting with "~" are translated one level deep, without
                    // their own arguments, and written back into Values, so the caller's array is
                    // changed.
                    for (var I = 0; I < Values.Length; I++)
                        if (Values[I] is string)
                        {
                            V = (string)Values[I];
                            if (!String.IsNullOrEmpty(V) && V[0] == '~')
                                Values[I] = Lang.Get(V.Substring(1));
                        }
 
                    return Format(CurrentWords.Get(Name), Values);
                }
                else if (CurrentWords.Count == 0)
                    return Name;
                else
                    return "!" + Name;
            }
            catch
            {
                // Any exception, such as a placeholder index past the end of Values, yields this
                // marker instead of propagating.
                return "!Bad Language Value " + Name;
            }
        }

        /// <summary>
        /// Replaces every {n} with Values[n] as text, null giving an empty string; e.g. "{0} of
        /// {1}" with 3 and 5 gives "3 of 5". There is no brace escaping, and an index outside
        /// Values throws, which Get(Name, Values) catches.
        /// </summary>
        private static string Format(string Text, object[] Values)
        {
            var Original = new HCStringBuilder();
            var Formats = new HCStringBuilder();

            char c;
            var InsideFormat = false;

            for (var I = 0; I < Text.Length; I++)
            {
                c = Text[I];
                if (c == '{')
                    InsideFormat = true;
                else if (c == '}')
                {
                    InsideFormat = false;
                    Original.Append(string.Concat(Values[Tools.ToInt(Formats.ToString())]));
                    Formats.Length = 0;
                }
                else if (InsideFormat)
                    Formats.Append(c);
                else
                    Original.Append(c);
            }
            return Original.ToString();
        }
    }
}
