/*
 * Builds a tab for starting a new document: the user picks a template from a tree grouped by movie
 * type, previews it, then creates it. The constructor nests two scrolling edit panels in a panel
 * manager, with the template tree on one side and a DocViewer on the other. Showing a template
 * item rebuilds the viewer with that template's details and a Create button. Clicking Create
 * writes the chosen type and title to SoftwareSettings and raises OnCreateTemplate. On
 * construction those stored values reopen a folder and select the matching template, so templates
 * must be added before the settings are read.
 */
using System;
using System.Text;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.Controls;
using QuataRex.DocControls;
using JalveVel.Templates;
using QuataRex.Animation;

namespace JalveVel.Controls {
    class NewTab : MultiTabControl {

        /// <summary>
        /// Takes both edit panels in the constructor and is sized to fill the whole tab in
        /// OnResize.
        /// </summary>
        PanelManager MyPanelManager = new PanelManager("New", 0.2);
        Nest MyContents = new Nest();

        DocViewer MyDocumentViewer = new DocViewer();
        EditPanel MyPanelContents = new EditPanel();
        EditPanel MyPanelDocumentViewer = new EditPanel();
        ScrollControl MyScrollDocument = new ScrollControl(false);
        ScrollControl MyScrollContents = new ScrollControl(false);
        /// <summary>
        /// The four folder items. AddTemplate files each template under one of them by MovieType,
        /// and the constructor reopens one by name, so the switch labels there must equal the
        /// MovieTypes names stored by the click handler.
        /// </summary>
        NestItem Universal = new NestItem(new Drawable(Icons.Animator68), new LangText("~Universal"));
        NestItem HTML5 = new NestItem(new Drawable(Icons.Animator68), new LangText("~HTML5"));
        NestItem MobileApp = new NestItem(new Drawable(Icons.Animator68), new LangText("~MobileApp"));
        NestItem AnimationOrVideo = new NestItem(new Drawable(Icons.Animator68), new LangText("~AnimationOrVideo"));
        /// <summary>
        /// Set only by MyContents_OnShow. The Create button is added to the viewer only after this
        /// has been set.
        /// </summary>
        ITemplate MyCurrentTemplate = null;

        /// <summary>
        /// Raised with the chosen template when Create is clicked. With no handler attached, the
        /// click does nothing and no settings are saved.
        /// </summary>
        public event VObject OnCreateTemplate = null;           

        public NewTab() {
            IsSolid = true;

            Controls.Add(MyPanelManager);
            MyPanelManager.SetControls(MyPanelContents, MyPanelDocumentViewer, null, null);

            MyDocumentViewer.Click += MyDocumentViewer_Click;

            MyPanelContents.Control = MyScrollContents;
            MyScrollContents.Control = MyContents;
            MyScrollContents.Bars = ScrollControlBars.Vertical;

            MyPanelContents.Text = new LangText("~MovieType");

            MyPanelDocumentViewer.Control = MyScrollDocument;
            MyPanelDocumentViewer.Text = new LangText("~Template");

            MyScrollDocument.Control = MyDocumentViewer;
            MyScrollDocument.Bars = ScrollControlBars.Vertical;

            // All folders start closed; the switch below opens only the one named in the saved
            // settings.
            Universal.Open = false;
            Universal.AllowClickText = true;
            HTML5.Open = false;
            HTML5.AllowClickText = true;
            MobileApp.Open = false;
            MobileApp.AllowClickText = true;
            AnimationOrVideo.Open = false;
            AnimationOrVideo.AllowClickText = true;

            MyContents.Add(Universal);
            MyContents.Add(HTML5);
            MyContents.Add(MobileApp);
            MyContents.Add(AnimationOrVideo);

            // Templates are routed to folders by their own MovieType. They must all exist before
            // FindTemplate searches a folder for the saved title.
            AddTemplate(new UniversalBlank());
            AddTemplate(new HTML5Blank());
            AddTemplate(new UniversalPage());
            AddTemplate(new HTML5Page());
            AddTemplate(new AnimationBlank(new HCSize(352, 288)));
            AddTemplate(new AnimationBlank(new HCSize(480, 272)));
            AddTemplate(new AnimationBlank(new HCSize(640, 480)));
            AddTemplate(new AnimationBlank(new HCSize(720, 576)));
            AddTemplate(new AnimationBlank(new HCSize(720, 480)));
            AddTemplate(new AnimationBlank(new HCSize(1280, 720)));
            AddTemplate(new AnimationBlank(new HCSize(1920, 1080)));
            AddTemplate(new MobileBlank(new HCSize(700, 1300), new LangText("~Phone")));
            AddTemplate(new MobileBlank(new HCSize(1300, 700), new LangText("~Phone")));
            AddTemplate(new MobileBlank(new HCSize(1500, 2000), new LangText("~Tablet")));
            AddTemplate(new MobileBlank(new HCSize(2000, 1500), new LangText("~Tablet")));
            AddTemplate(new MobileBlank(new HCSize(320, 480), new LangText("iPhone 2-3")));
            AddTemplate(new MobileBlank(new HCSize(640, 960), new LangText("iPhone 4")));
            AddTemplate(new MobileBlank(new HCSize(640, 1136), new LangText("iPhone 5")));
            AddTemplate(new MobileBlank(new HCSize(768, 1024), new LangText("iPad")));
            AddTemplate(new MobileBlank(new HCSize(1024, 768), new LangText("iPad")));
            AddTemplate(new MobileBlank(new HCSize(1536, 2048), new LangText("iPad Retina")));
            AddTemplate(new MobileBlank(new HCSize(2048, 1536), new LangText("iPad Retina")));
            AddTemplate(new MobileBlank(new HCSize(750, 1334), new LangText("iPhone 6")));
            AddTemplate(new MobileBlank(new HCSize(1242, 2208), new LangText("iPhone 6+")));
            AddTemplate(new MobileBlank(new HCSize(2208, 1242), new LangText("iPhone 6+")));
            AddTemplate(new MobileBlank(new HCSize(200, 320), new LangText("Android ldpi")));
            AddTemplate(new MobileBlank(new HCSize(320, 480), new LangText("Android mdpi")));
            AddTemplate(new MobileBlank(new HCSize(480, 800), new LangText("Android hdpi")));
            AddTemplate(new MobileBlank(new HCSize(720, 1280), new LangText("Android xhdpi")));
            AddTemplate(new MobileBlank(new HCSize(1280, 720), new LangText("Android xhdpi")));
            AddTemplate(new MobileBlank(new HCSize(768, 1280), new LangText("Windows Phone 8")));
            AddTemplate(new MobileBlank(new HCSize(1280, 768), new LangText("Windows Phone 8")));

            // Subscribed before FindTemplate selects the stored template further down.
            MyContents.OnShow += MyContents_OnShow;

            // On first use the defaults open the Universal folder and look for the title "~Blank".
            string LastNewType = SoftwareSettings.GetString("LastNewType", "Universal");
            string LastNewTemplate = SoftwareSettings.GetString("LastNewTemplate", "Blank");

            // A stored type matching no case leaves every folder closed and nothing selected.
            switch (LastNewType) {
                case "Universal":
                    Universal.Open = true;
                    FindTemplate(Universal, LastNewTemplate);
                    break;
                case "HTML5":
                    HTML5.Open = true;
                    FindTemplate(HTML5, LastNewTemplate);
                    break;
                case "MobileApp":
                    MobileApp.Open = true;
                    FindTemplate(MobileApp, LastNewTemplate);
                    break;
                case "AnimationOrVideo":
                    AnimationOrVideo.Open = true;
                    FindTemplate(AnimationOrVideo, LastNewTemplate);
                    break;
            }

            MyContents.Refresh();

            // Keeps the layout in step when the interface size changes, by reusing OnResize.
            ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
        }

        private void MyDocumentViewer_Translate(object Value1, string Value2) {
            
        }

        /// <summary>
        /// Checks only the direct children of one folder against "~" + Name, undoing the tilde
        /// strip done on save. SelectObject is called for every match, with the child's template
        /// object.
        /// </summary>
        void FindTemplate(NestItem Folder, string Name) {
            for (int i = 0; i < Folder.Count; i++) {
                if (Folder[i].Text.Value == ("~" + Name)) MyContents.SelectObject(Folder[i].Object);
            }
        }

        /// <summary>
        /// Each NestItem carries the template as its Object, which MyContents_OnShow later casts
        /// back. A template whose MovieType matches none of the four cases is not added anywhere.
        /// </summary>
        void AddTemplate(ITemplate NewTemplate) {
            switch (NewTemplate.MovieType) {
                case MovieTypes.Universal:
                    MyContents.Add(Universal, new NestItem(NewTemplate.Icon, NewTemplate.Title, NewTemplate));
                    break;
                case MovieTypes.HTML5:
                    MyContents.Add(HTML5, new NestItem(NewTemplate.Icon, NewTemplate.Title, NewTemplate));
                    break;
                case MovieTypes.MobileApp:
                    MyContents.Add(MobileApp, new NestItem(NewTemplate.Icon, NewTemplate.Title, NewTemplate));
                    break;
                case MovieTypes.AnimationOrVideo:
                    MyContents.Add(AnimationOrVideo, new NestItem(NewTemplate.Icon, NewTemplate.Title, NewTemplate));
                    break;
            }
        }
           
        /// <summary>
        /// Only a DocButton titled "~Create" acts, and only when a handler is attached; every other
        /// click is just logged.
        /// </summary>
        void MyDocumentViewer_Click(object Value) {
            Console.WriteLine("Doc Click " + Value);

            if (Value is DocButton) {
                if ((((DocButton)Value).Title.Value == "~Create") && (OnCreateTemplate != null)) {
                    Console.WriteLine("Create Template " + MyCurrentTemplate);
                    // The settings are saved before the event is raised, so the choice is already
                    // persisted while the handler runs.
                    SoftwareSettings.SetString("LastNewType", MyCurrentTemplate.MovieType.ToString());
                    // Stores the title with every tilde removed, so "~Blank" is saved as "Blank"
                    // and FindTemplate adds the tilde back.
                    SoftwareSettings.SetString("LastNewTemplate", MyCurrentTemplate.Title.Value.Replace("~",""));
                    SoftwareSettings.Save();
                    OnCreateTemplate(MyCurrentTemplate);
                }
            }
        }

        void MyContents_OnShow(NestItem Item) {
            // Folders and items whose object is not an ITemplate are ignored, leaving the current
            // template and the preview unchanged.
            if ((Item.Icon.IsFolder) || (!(Item.Object is ITemplate))) return;

            Console.WriteLine(Item + " " + Item.Icon);

            MyCurrentTemplate = (ITemplate)Item.Object;

            // Rendering stays off while the viewer is cleared and refilled, and is turned back on
            // once the rebuild is done.
            Rendering = false;
            Invalidate();
            
            MyDocumentViewer.Clear();
            MyDocumentViewer.AddItem(new DocTitle(MyCurrentTemplate.Icon, MyCurrentTemplate.Title));
            // The movie type name is prefixed with "~" to form a text key, such as "~HTML5".
            MyDocumentViewer.AddItem(new DocLabel(new LangText("~MovieType"), new LangText("~" + MyCurrentTemplate.MovieType.ToString())));
            MyDocumentViewer.AddItem(new DocLabel(new LangText("~Size"), new LangText(MyCurrentTemplate.Size.Width.ToString() + " x " + MyCurrentTemplate.Size.Height.ToString())));
            // The second argument is true for every movie type except AnimationOrVideo.
            MyDocumentViewer.AddItem(new DocScreenSize(MyCurrentTemplate.Size, MyCurrentTemplate.MovieType != MovieTypes.AnimationOrVideo));
            // The scale row appears only when the template's scale is something other than Pixels.
            if (MyCurrentTemplate.MovieScale != MovieScale.Pixels) MyDocumentViewer.AddItem(new DocLabel(new LangText("~Scale"), new LangText("~" + MyCurrentTemplate.MovieScale.ToString())));
            MyDocumentViewer.AddItem(new DocText(MyCurrentTemplate.Text));     
            MyDocumentViewer.AddItem(new DocText(MyCurrentTemplate.TypeText));

            // The click handler matches this button by its "~Create" title, so the two strings
            // must stay the same.
            MyDocumentViewer.AddItem(new DocButton(Symbols.CheckCircle, new LangText("~Create")));
            
            MyDocumentViewer.Refresh();
            MyDocumentViewer.Invalidate();

            Rendering = true;
        }

        /// <summary>
        /// Sends the query to the host form's Help tab, then still returns the base class result.
        /// </summary>
        public override int Search(string Query) {
            Console.WriteLine("Search Help " + Query);
            Controls.HostForm.ShowTab("Help", Query);
            return base.Search(Query);
        }

        void Art_OnInterfaceSizeChanged() {
            OnResize();
        }

        /// <summary>
        /// Only the panel manager is resized; it fills the tab's full size.
        /// </summary>
        protected override void OnResize() {
            MyPanelManager.Size = Size;  
        }
    }
}
