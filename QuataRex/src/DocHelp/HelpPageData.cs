/*
 * Builds one help page from a page XML node. The name and version attributes set the page title
 * and version, and each child element becomes a matching DocControl, added to the item list in XML
 * order. Controls newer than the running version are dropped unless running on a version 6 debug
 * PC. Any accepted control at or above the running major.minor marks the page as containing new
 * material. The finished page serves its items by index, joins their text and keywords for word
 * searches, refreshes them for language changes, and is linked to neighbouring pages through
 * NextPage and PreviousPage.
 */
using System;
using System.Collections.Generic;

using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
    class HelpPageData: IHelpItem, IHelpPage
    {
        /// <summary>
        /// Controls in the order their XML elements appear. Count, the indexer, BasicText and
        /// Refresh all walk this list, and AddItem can append to it after construction.
        /// </summary>
        private List<DocControl> MyItems = new List<DocControl>();
        /// <summary>
        /// Page title. It stays null unless the page node has a name attribute or the Text setter
        /// assigns one.
        /// </summary>
        private LangText MyText;
        private Version MyVersion = new Version(1, 0);
        /// <summary>
        /// Default page icon, replaced by the icon of any accepted Title that has one.
        /// </summary>
        private IDrawable MyIcon = new Drawable(Icons.PagePlus);
        /// <summary>
        /// Only set during construction, and once true it stays true.
        /// </summary>
        private bool MyContainsNew;

        /// <summary>
        /// The constructor does not set these neighbour links; they are assigned through NextPage
        /// and PreviousPage.
        /// </summary>
        private HelpPageData MyNext;
        private HelpPageData MyPrevious;

        //Every page data item on every help page is created right here in the Constructor of HelpPageData
        //It's just a long list of these Help commands, as seen here
        public HelpPageData(XmlNode N, string NewImages)
        {
            if (N["name"] != null) { MyText = new LangText(N["name"].Value); }
            // Without this attribute the page keeps the default 1.0. The page version plays no
            // part in filtering the page's own controls.
            if (N["version"] != null) { MyVersion = new Version(N["version"].Value); }

            //Go to the first item inside of the <Page> node
            //Step through all of it's children.  Each is a new command that we've written to tell the help window to add a new control
            N = N.FirstChild;
            // A page node with no children skips the loop entirely. That leaves an empty page with
            // empty BasicText, where ContainsAll fails for any non-empty word.
            while (N != null)
            {
                // Element names are matched exactly, so a name that differs only in letter case
                // falls through to the default error entry.
                switch (N.Name)
                {
                    //This is a <Comment> node.  Ignore it.
                    case "#Comment":
                        break;
                    // Title is the only case that also changes the page icon, and when several
                    // accepted titles carry icons, the last one in the XML wins. A rejected title
                    // never reaches the icon or new-flag steps.
                    case "Title":
                        {
                            //1. Create the new object
                            DocTitle D = new DocTitle(N);

                            //2. Make sure this version can show it.  If not, skip it
                            if (!IsVersionOK(D)) { break; }

                            //4. If it's a version equal to or greater than the current version, mark it as containing new stuff
                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;

                            //5. Assign an Icon based on the Icon parameter in the title, if it exists
                            if (!D.Icon.IsNone) { MyIcon = D.Icon; }

                            //6. Add the new title to the list of all help controls on the page
                            MyItems.Add(D);
                            break;
                        }
                    // From here on, every case follows Title's steps except the icon: build the
                    // control, drop it if IsVersionOK rejects it, then flag the page as new when
                    // its version is at least the running major.minor. For example, on a 6.2 build
                    // a control marked 6.2 is kept and flags the page, 6.1 is kept without
                    // flagging, and 6.3 is dropped on ordinary builds. The control is constructed
                    // before the check, so its XML is parsed even when it is discarded.
                    case "SubTitle":
                        {
                            DocSubTitle D = new DocSubTitle(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Table":
                        {
                            HelpTable D = new HelpTable(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Scenes":
                        {
                            HelpScenes D = new HelpScenes(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }

                    case "Swap":
                        {
                            HelpSwap D = new HelpSwap(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "ToolBar":
                        {
                            HelpToolBar D = new HelpToolBar(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "MenuBar":
                        {
                            HelpMenuBar D = new HelpMenuBar(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    // Editor and the later cases that take NewImages pass the image folder to the
                    // control. Library, Text, Link, Code, VideoList and Icon are built from the
                    // node alone.
                    case "Editor":
                        {
                            HelpEditor D = new HelpEditor(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "TimelinePlayer":
                        {
                            HelpTimelinePlayer D = new HelpTimelinePlayer(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Player":
                        {
                            HelpPlayer D = new HelpPlayer(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "TestPage":
                        {
                            HelpTestPage D = new HelpTestPage(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Animator":
                        {
                            HelpAnimator D = new HelpAnimator(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "AnimatorTimeline":
                        {
                            HelpAnimatorTimeline D = new HelpAnimatorTimeline(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "AnimatorImage":
                        {
                            HelpAnimatorImage D = new HelpAnimatorImage(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "AnimatorDrawing":
                        {
                            HelpAnimatorDrawing D = new HelpAnimatorDrawing(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Timeline":
                        {
                            HelpTimeline D = new HelpTimeline(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Library":
                        {
                            HelpLibrary D = new HelpLibrary(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Properties":
                        {
                            // A Properties element becomes a HelpProperties panel, which passes
                            // the image folder on to each HelpProperty it reads.
                            HelpProperties D = new HelpProperties(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Export":
                        {
                            HelpExport D = new HelpExport(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Dialog":
                        {
                            HelpDialog D = new HelpDialog(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Text":
                        {
                            DocText D = new DocText(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Link":
                        {
                            DocLink D = new DocLink(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Code":
                        {
                            HelpCodeData D = new HelpCodeData(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Image":
                        {
                            DocImage D = new DocImage(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Sound":
                        {
                            HelpSoundData D = new HelpSoundData(N, NewImages);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "VideoList":
                        {
                            HelpVideoListData D = new HelpVideoListData(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }
                    case "Icon":
                        {
                            DocIcon D = new DocIcon(N);
                            if (!IsVersionOK(D)) { break; }

                            if (D.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor)) MyContainsNew = true;
                            MyItems.Add(D);
                            break;
                        }

                    //We don't know what this command is.  This should really never happen, since we wrote both the code and this XML
                    //But, just in case, display an error that we didn't understand the command
                    default:
                        {
                            // The unknown element name is written to the log and also shown on the
                            // page as an error subtitle. This placeholder skips the version check
                            // and never sets the new flag.
                            SolbeRia.Tools.WriteLine("Unknown help " + N.Name);

                            //Display that we didn't understand the command, so developers can fix it
                            DocSubTitle D = new DocSubTitle(IconHelper.Get(Icons.Error), new LangText("Unable to find " + N.Name));
                            MyItems.Add(D);

                            break;
                        }
                }

                //Get the next node of XML, and continue to add items to the Help window until we've gone through every XML element
                N = N.NextSibling;
            }
        }

        //For going forward and backward between help pages
        public HelpPageData NextPage { get { return MyNext; } set { MyNext = value; } }
        /// <summary>
        /// A page that was never linked returns null from either property.
        /// </summary>
        public HelpPageData PreviousPage { get { return MyPrevious; } set { MyPrevious = value; } }
        /// <summary>
        /// True when at least one accepted control reached the running major.minor. Items added
        /// later through AddItem do not change it.
        /// </summary>
        public bool ContainsNew { get { return MyContainsNew; } }
        /// <summary>
        /// Either the default page icon or the icon of the last accepted Title that had one.
        /// </summary>
        public IDrawable Icon { get { return MyIcon; } }

        //Some controls require a certain minimum version of Cyratro to display.  Return true if we can show it
        private bool IsVersionOK(DocControl V)
        {
            // The control's full version is compared with the full running version, so a control
            // marked for a later minor release is rejected on an earlier one.
            if (V.Version <= SolbeRia.Tools.Version) { return true; }

            //Cyratro6 on PC is used for helping us make documentation, so show all controls
            if (SolbeRia.Tools.IsVersion6 && SolbeRia.Tools.IsDebugPC) { return true; }

            // Reached only when the control is newer and the build is not a version 6 debug PC.
            // The caller then breaks out of its case without adding the control.
            return false;
        }
        /// <summary>
        /// The page's own version from its attribute, 1.0 by default. It is exposed here but
        /// IsVersionOK never consults it.
        /// </summary>
        public Version Version { get { return MyVersion; } }

        //Just used for quick lookups
        public void AddItem(DocButton NewItem)
        {
            // Appends with no version check and no new-flag update. The button then counts in
            // Count, the indexer, BasicText searches and Refresh like any parsed control.
            MyItems.Add(NewItem);
        }

        /// <summary>
        /// Every word must appear as a substring somewhere in the lowercased page text, in any
        /// order. The words are compared as given, not lowercased here, so their case has to match
        /// the lowercased text. For example, "sound" and "loop" both present returns true, while a
        /// list holding "Sound" does not match lowercased text. An empty list returns true.
        /// </summary>
        public bool ContainsAll(List<string> Words)
        {
            string T = SolbeRia.Tools.StringToLower(BasicText);
            for (int Index = 0; Index < Words.Count; Index++)
            {
                // Stops at the first word that is missing.
                if (T.IndexOf(Words[Index]) == -1) { return false; }
            }
            return true;
        }
        /// <summary>
        /// All item texts come first, then the non-empty keyword strings, each preceded by a CRLF,
        /// so the result starts with a line break whenever the page has items. For example, a title
        /// "Sound" with keywords "audio" followed by a text item without keywords yields CRLF
        /// Sound, CRLF the text, CRLF audio.
        /// </summary>
        public string BasicText
        {
            get
            {
                HCStringBuilder B = new HCStringBuilder();
                for (int Extra = 0; Extra < MyItems.Count; Extra++)
                {
                    B.Append("\r\n" + MyItems[Extra].Text);
                }
                for (int Index = 0; Index < MyItems.Count; Index++)
                {
                    if (!String.IsNullOrEmpty(MyItems[Index].Keywords)) { B.Append("\r\n" + MyItems[Index].Keywords); }
                }
                return B.ToString();
            }
        }

        public bool Folder { get { return false; } }
        public int Count { get { return MyItems.Count; } }
        /// <summary>
        /// Indexes the item list in XML order. An index outside 0 to Count - 1 throws from the
        /// list.
        /// </summary>
        public DocControl this[int Index] { get { return MyItems[Index]; } }

        /// <summary>
        /// The setter replaces the title, which Refresh then updates along with the items.
        /// </summary>
        public LangText Text { get { return MyText; } set { MyText = value; } }

        //For languages
        public void Refresh()
        {
            // Refreshes the title first, then every item in list order, including any added
            // through AddItem.
            MyText.Refresh();
            for (int Index = 0; Index < MyItems.Count; Index++)
            {
                MyItems[Index].Refresh();
            }
        }
    }
}
