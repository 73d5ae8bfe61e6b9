/*
 * Keeps application-wide settings as a static name-to-string dictionary that is read from and
 * written to Settings.xml in a Cyratro folder under SystemInformation.AppFolder. Load must run
 * first: it creates the folder, starts a FileSystemWatcher on it and fills the dictionary. After
 * that, the typed getters and setters touch only the in-memory dictionary until Save writes every
 * entry back. When the watcher sees Settings.xml change, it sets a flag and raises OnChanged. A
 * later Refresh then reloads the values, drops the cached language and raises OnStartRender,
 * OnLanguageChanged and OnEndRender in that order. The Language property resolves the interface
 * language from the stored "Language" entry or, if there is none, from the current culture.
 */
using SolbeRia.Languages;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolbeRia.Art;
using Xml = SolbeRia.Xml;

namespace SolbeRia {
    /// <summary>
    /// CyratroSettings are global application settings, which also contains the Language.
    /// </summary>
    public class CyratroSettings {
        /// <summary>
        /// Watches the Cyratro folder for changes made outside this process. Save pauses it so the
        /// application's own write does not mark a reload. No SynchronizingObject is set, so
        /// FileSystemWatcher raises Changed, and with it OnChanged, on a thread-pool thread rather
        /// than the UI thread.
        /// </summary>
        private static FileSystemWatcher MyWatcher = new FileSystemWatcher();
        /// <summary>
        /// Every setting is stored as text under its XML element name, whatever its typed setter
        /// was. Passing null to SetString removes the key, so the next Save leaves it out.
        /// </summary>
        private static Dictionary<string, string> MyValues = new Dictionary<string, string>();
        /// <summary>
        /// Set by the watcher handler and consumed by Refresh, so several file changes between two
        /// Refresh calls cause only one reload.
        /// </summary>
        private static bool RefreshRequired = false;
        /// <summary>
        /// Makes the save-failure dialog appear at most once per run. Later failures are neither
        /// shown nor tracked.
        /// </summary>
        private static bool SaveWarning = true;

        /// <summary>
        /// Occurs when starting to render new settings.
        /// </summary>
        public static event VEmpty OnStartRender;

        /// <summary>
        /// Occurs when the Languages has changed.
        /// </summary>
        public static event VEmpty OnLanguageChanged;

        /// <summary>
        /// Occurs when the rendering is done.
        /// </summary>
        public static event VEmpty OnEndRender;

        /// <summary>
        /// Occurs when new Settings have been saved by an external code.
        /// </summary>
        public static event VEmpty OnChanged;

        /// <summary>
        /// Loads all application settings.
        /// </summary>
        public static void Load() {
            // The path ends with a separator because the watcher is pointed at the folder itself.
            string Folder = SystemInformation.AppFolder + Path.DirectorySeparatorChar + "Cyratro" + Path.DirectorySeparatorChar;
            // Any failure creating the folder or starting the watcher is swallowed. LoadValues
            // still runs, so settings can load even when changes are not being watched.
            try {
                if (!Directory.Exists(Folder)) {
                    Directory.CreateDirectory(Folder);
                }
                MyWatcher.Path = Folder;
                MyWatcher.IncludeSubdirectories = false;
                MyWatcher.Changed += new FileSystemEventHandler(MyWatcher_Changed);
                MyWatcher.EnableRaisingEvents = true;
            }
            catch { }
            LoadValues();
        }

        private static void LoadValues() {
            // Clearing first makes a reload replace the old values instead of merging with them. A
            // missing or unreadable file therefore leaves the settings empty.
            MyValues.Clear();
            string FileName = SystemInformation.AppFolder + Path.DirectorySeparatorChar + "Cyratro" + Path.DirectorySeparatorChar + "Settings.xml";
            if (File.Exists(FileName)) {
                try {
                    string FileValue = HCIO.Load(FileName);
                    Xml.XmlDocument MyXMLFile = new Xml.XmlDocument();
                    MyXMLFile.LoadXml(FileValue);
                    // Each child of the root element becomes one entry, mapping name to InnerText.
                    // Dictionary.Add throws on a repeated name, and the surrounding catch then
                    // ends the loop. For example, <Settings><A>1</A><A>2</A><B>3</B></Settings>
                    // yields only A=1.
                    for (Xml.XmlNode N = MyXMLFile.DocumentElement.FirstChild; N != null; N = N.NextSibling) {
                        MyValues.Add(N.Name, N.InnerText);
                    }
                }
                catch { }
            }
        }

        private static void MyWatcher_Changed(object sender, FileSystemEventArgs e) {
            // Other files in the watched folder are ignored. Several Changed events for one write
            // only set the same flag again, but each one raises OnChanged.
            if (e.Name == "Settings.xml") {
                RefreshRequired = true;
                // Subscribers are told about the change here, but the values are reloaded only
                // when Refresh is called.
                if (OnChanged != null) {
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// Refreshes the Settings and triggers the OnStartRender, OnLanguageChanged and OnEndRender Events.
        /// </summary>
        public static void Refresh() {
            // Does nothing unless Settings.xml has changed since the last reload.
            if (RefreshRequired) {
                RefreshRequired = false;
                // Clearing the cached name makes the Language getter re-read the "Language" entry
                // from the reloaded values. Lang.Refresh runs before the events so that handlers
                // see the new strings.
                MyLanguage = null;
                LoadValues();
                SolbeRia.Languages.Lang.Refresh();
                if (OnStartRender != null) {
                    OnStartRender();
                }
                if (OnLanguageChanged != null) {
                    OnLanguageChanged();
                }
                if (OnEndRender != null) {
                    OnEndRender();
                }
            }
        }

        /// <summary>
        /// Triggers the OnStartRender, OnLanguageChanged and OnEndRender Events.
        /// </summary>
        public static void RefreshLanguage() {
            // Raises the same three events as Refresh, but without reloading values or checking
            // RefreshRequired.
            if (OnStartRender != null) {
                OnStartRender();
            }
            if (OnLanguageChanged != null) {
                OnLanguageChanged();
            }
            if (OnEndRender != null) {
                OnEndRender();
            }
        }

        /// <summary>
        /// Invokes the OnStartRender Event.
        /// </summary>
        public static void StartRender() {
            // Raised on its own so callers can bracket their own updates with StartRender and
            // EndRender.
            if (OnStartRender != null) {
                OnStartRender();
            }
        }

        /// <summary>
        /// Invokes the OnEndRender Event.
        /// </summary>
        public static void EndRender() {
            if (OnEndRender != null) {
                OnEndRender();
            }
        }

        /// <summary>
        /// Saves all Application settings without raising the OnChanged Event
        /// </summary>
        public static void Save() {
            // Turning the watcher off stops this write from setting RefreshRequired. It is turned
            // back on at the end whether or not the write succeeded.
            MyWatcher.EnableRaisingEvents = false;
            string FileName = null;
            try {
                // The folder is created again here in case it was removed after Load.
                string Folder = SystemInformation.AppFolder + Path.DirectorySeparatorChar + "Cyratro";
                if (!Directory.Exists(Folder)) {
                    Directory.CreateDirectory(Folder);
                }
                FileName = SystemInformation.AppFolder + Path.DirectorySeparatorChar + "Cyratro" + Path.DirectorySeparatorChar + "Settings.xml";
                HCStringBuilder MyXML = new HCStringBuilder();
                // The output is a <Settings> root holding one tab-indented element per entry. For
                // example, key Width with value 10 becomes a line reading <Width>10</Width>.
                MyXML.Append("<Settings>\r\n");
                foreach (KeyValuePair<string, string> Item in MyValues) {
                    // The key goes through AttEncode and the value through XmlEncode before being
                    // written as element name and text.
                    MyXML.Append("\t<" + Tools.AttEncode(Item.Key) + ">" + Tools.XmlEncode(Item.Value) + "</" + Tools.AttEncode(Item.Key) + ">\r\n");
                }
                MyXML.Append("</Settings>\r\n");
                HCIO.Save(FileName, MyXML.ToString());
            }
            catch (Exception e) {
                // The warning is shown only once language strings are loaded, because its text
                // comes from Lang.Get. The flag is then cleared, so later failures stay silent.
                if (SaveWarning && Lang.Count > 0) {
                    SaveWarning = false;
                    MessageForm.Show(Lang.Get("ErrorSettingsFile", SystemInformation.AppFolder, e.Message), Lang.Get("Preferences"), Icons.Folder, MessageBoxButtons.OK);
                    Tools.TrackError("Save Cyratro Settings " + e.Message);
                }
            }
            MyWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Gets a String Setting.
        /// </summary>
        public static string GetString(string Name) {
            // Returns null for a missing name. Use the overload below to get a caller-chosen
            // default instead.
            if (MyValues.ContainsKey(Name)) {
                return MyValues[Name];
            } else {
                return null;
            }
        }

        /// <summary>
        /// Gets a String Setting.
        /// </summary>
        public static string GetString(string Name, string Default) {
            if (MyValues.ContainsKey(Name)) {
                return MyValues[Name];
            } else {
                return Default;
            }
        }

        /// <summary>
        /// Sets a String Setting
        /// </summary>
        public static void SetString(string Name, string Value) {
            // A null value deletes the entry, so later getters fall back to their defaults.
            if (Value == null) {
                if (MyValues.ContainsKey(Name)) {
                    MyValues.Remove(Name);
                }
            } else {
                if (MyValues.ContainsKey(Name)) {
                    MyValues[Name] = Value;
                } else {
                    MyValues.Add(Name, Value);
                }
            }
        }

        /// <summary>
        /// Gets a Double Setting.
        /// </summary>
        public static double GetDouble(string Name) {
            if (MyValues.ContainsKey(Name)) {
                return Tools.ToDouble(MyValues[Name]);
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Gets a Double Setting.
        /// </summary>
        public static double GetDouble(string Name, double Default) {
            if (MyValues.ContainsKey(Name)) {
                return Tools.ToDouble(MyValues[Name]);
            } else {
                return Default;
            }
        }

        /// <summary>
        /// Sets a Double Setting.
        /// </summary>
        public static void SetDouble(string Name, double Value) {
            if (MyValues.ContainsKey(Name)) {
                // Double.ToString uses the current culture, so under a culture with a comma as the
                // decimal separator, 1.5 is stored as "1,5".
                MyValues[Name] = Value.ToString();
            } else {
                MyValues.Add(Name, Value.ToString());
            }
        }

        /// <summary>
        /// Gets an Integer Setting.
        /// </summary>
        public static int GetInteger(string Name) {
            // A missing name reads as 0. The stored text is converted by Tools.ToInt.
            if (MyValues.ContainsKey(Name)) {
                return Tools.ToInt(MyValues[Name]);
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Gets an Integer Setting.
        /// </summary>
        public static int GetInteger(string Name, int Default) {
            if (MyValues.ContainsKey(Name)) {
                return Tools.ToInt(MyValues[Name]);
            } else {
                return Default;
            }
        }

        /// <summary>
        /// Sets an Integer Setting.
        /// </summary>
        public static void SetInteger(string Name, int Value) {
            if (MyValues.ContainsKey(Name)) {
                MyValues[Name] = Value.ToString();
            } else {
                MyValues.Add(Name, Value.ToString());
            }
        }

        /// <summary>
        /// Gets a Boolean Setting.
        /// </summary>
        public static bool GetBoolean(string Name) {
            if (MyValues.ContainsKey(Name)) {
                // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
                // FormatException for other text, which is not caught here.
                return Convert.ToBoolean(MyValues[Name]);
            } else {
                return false;
            }
        }

        /// <summary>
        /// Gets a Boolean Setting.
        /// </summary>
        public static bool GetBoolean(string Name, bool Default) {
            if (MyValues.ContainsKey(Name)) {
                return Convert.ToBoolean(MyValues[Name]);
            } else {
                return Default;
            }
        }

        /// <summary>
        /// Sets an Boolean Setting.
        /// </summary>
        public static void SetBoolean(string Name, bool Value) {
            // Stores "True" or "False", which the Boolean getters read back.
            if (MyValues.ContainsKey(Name)) {
                MyValues[Name] = Value.ToString();
            } else {
                MyValues.Add(Name, Value.ToString());
            }
        }

        /// <summary>
        /// Get or Set the Language of the Application
        /// </summary>
        public static LanguageNames Language {
            // MyLanguage being null means the language has not been resolved since start-up or
            // since the last Refresh.
            get {
                if (MyLanguage == null) {
                    MyLanguage = CyratroSettings.GetString("Language");
                    // With no stored entry, the language is detected from the current culture. The
                    // result is cached but not written into the settings, so it is not saved.
                    if (string.IsNullOrEmpty(MyLanguage)) {
                        MyLanguageValue = FindLanguage();
                        MyLanguage = MyLanguageValue.ToString();
                    }
                    else {
                        // The enum name is parsed case-insensitively, so "german" gives German.
                        // For text that is no LanguageNames member, the exception is swallowed and
                        // MyLanguageValue keeps its previous value, initially USEnglish.
                        // MyLanguage keeps that text, so parsing is not retried until the cache is
                        // cleared.
                        try {
                            MyLanguageValue = (LanguageNames)System.Enum.Parse(typeof(LanguageNames), MyLanguage, true);
                        }
                        catch { }
                    }
                }
                return MyLanguageValue;
            }
            set {
                // Names are compared, so assigning the current language does nothing. A new
                // language is stored, the language strings are refreshed, the three render events
                // are raised, and then the whole settings file is saved.
                if (MyLanguage != value.ToString()) {
                    MyLanguage = value.ToString();
                    MyLanguageValue = value;
                    CyratroSettings.SetString("Language", MyLanguage);
                    SolbeRia.Languages.Lang.Refresh();
                    if (OnStartRender != null) {
                        OnStartRender();
                    }
                    if (OnLanguageChanged != null) {
                        OnLanguageChanged();
                    }
                    if (OnEndRender != null) {
                        OnEndRender();
                    }
                    CyratroSettings.Save();
                }
            }
        }

        private static string MyLanguage = null;
        /// <summary>
        /// Returned by the getter when the stored name fails to parse before any language has been
        /// resolved.
        /// </summary>
        private static LanguageNames MyLanguageValue = LanguageNames.USEnglish;

        /// <summary>
        /// Gets if the Language is Right To Left
        /// </summary>
        public static bool LanguageRTL {
            get {
                // Only Arabic and Persian are treated as right-to-left.
                return Language == LanguageNames.Arabic || Language == LanguageNames.Persian;
            }
        }

        /// <summary>
        /// Gets if a Text is Right To Left
        /// </summary>
        public static bool TestLanguageRTL(string Text) {
            // The first character that is either in U+0591 to U+06FF (the Hebrew and Arabic
            // blocks) or a letter decides the result. Digits, spaces and punctuation are skipped.
            // For example, "12 שלום" gives true, while "abc سلام" gives false because 'a' comes
            // first.
            if (string.IsNullOrEmpty(Text)) {
                return false;
            }
            else {
                int C;
                for (int i = 0; i < Text.Length; i++) {
                    C = Text[i];
                    if (C >= 0x0591 && C <= 0x06FF) {
                        return true;
                    }
                    else if (char.IsLetter(Text[i])) {
                        return false;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// The choice depends on the two-letter ISO code. The full culture name, lowercased, is
        /// used only to split the Arabic cultures.
        /// </summary>
        private static LanguageNames FindLanguage() {
            string MyLanguage = System.Globalization.CultureInfo.CurrentCulture.Name.ToLower();
            switch (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName) {
                case "ar":
                    // The Arabic cultures for Morocco, Tunisia, Egypt, Lebanon and Algeria are
                    // given French, and that choice is tracked. All other Arabic cultures get
                    // Arabic.
                    if (MyLanguage == "ar-ma" || MyLanguage == "ar-tn" || MyLanguage == "ar-eg" || MyLanguage == "ar-lb" || MyLanguage == "ar-dz") {
                        Tools.Track(Tools.PlatformCode + "FoundFrench");
                        return LanguageNames.French;
                    }
                    else {
                        return LanguageNames.Arabic;
                    }
                case "zh":
                    return LanguageNames.ChineseSimplified;
                case "ja":
                    return LanguageNames.Japanese;
                case "ko":
                    return LanguageNames.Korean;
                case "fa":
                    return LanguageNames.Persian;
                case "hi":
                    return LanguageNames.Hindi;
                case "th":
                    return LanguageNames.Thai;
                case "bg":
                    return LanguageNames.Bulgarian;
                case "cs":
                    return LanguageNames.Czech;
                case "da":
                    return LanguageNames.Danish;
                case "nl":
                    return LanguageNames.Dutch;
                case "en":
                    return LanguageNames.USEnglish;
                case "fr":
                    return LanguageNames.French;
                case "de":
                    return LanguageNames.German;
                case "el":
                    return LanguageNames.Greek;
                case "hu":
                    return LanguageNames.Hungarian;
                case "id":
                    return LanguageNames.Indonesian;
                case "it":
                    return LanguageNames.Italian;
                case "lv":
                    return LanguageNames.Latvian;
                case "no":
                    return LanguageNames.Norwegian;
                case "pl":
                    return LanguageNames.Polish;
                case "pt":
                    return LanguageNames.Portuguese;
                case "ro":
                    return LanguageNames.Romanian;
                case "ru":
                    return LanguageNames.Russian;
                case "sk":
                    return LanguageNames.Slovak;
                case "sl":
                    return LanguageNames.Slovenian;
                // Catalan, Spanish and Basque all map to Spanish.
                case "ca":
                    return LanguageNames.Spanish;
                case "es":
                    return LanguageNames.Spanish;
                case "eu":
                    return LanguageNames.Spanish;
                case "sv":
                    return LanguageNames.Swedish;
                case "tr":
                    return LanguageNames.Turkish;
                case "uk":
                    return LanguageNames.Ukrainian;
                case "vi":
                    return LanguageNames.Vietnamese;

                // Codes without a language of their own are mapped to a listed one, for example
                // Serbian, Croatian and Bosnian to Bulgarian.
                case "sr":
                case "hr":
                case "bs":
                    return LanguageNames.Bulgarian;
                case "nb":
                case "nn":
                    return LanguageNames.Norwegian;
                case "be":
                    return LanguageNames.Russian;
                case "ug":
                    return LanguageNames.Persian;
                case "ab":
                    return LanguageNames.Turkish;
                // Any unmatched code is reported through TrackError and falls back to US English.
                default:
                    Tools.TrackError("Missing Language " + System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
                    return LanguageNames.USEnglish;
            }
        }

    }
}
