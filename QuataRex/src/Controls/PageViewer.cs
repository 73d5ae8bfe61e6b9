/*
 * Shows a web page inside a control and chooses on every navigation between a hosted browser, when
 * the "ShowWebBrowser" setting is true, and an in-app WebViewer with its own scroll bar. Navigate
 * is the single entry point: Open, ForceUrl and Reload all end there. ForceUrl and Reload clear
 * the remembered URL first, so the same address loads again. OnResize places the browser in host
 * coordinates, or sizes the viewer to its content height and sets the scroll range that moves it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolbeRia;
using SolbeRia.Languages;
using SolbeRia.Art;

namespace QuataRex.Controls {
    public class PageViewer : HCControl {
        /// <summary>
        /// The viewer, browser and scroll bar are created lazily by Navigate.
        /// </summary>
        WebViewer MyViewer;
        BaseWebBrowser MyBrowser;
        string MyScriptId;
        public string ScriptId { get { return MyScriptId; } set { MyScriptId = value; } }
        string MyUrl;
        ScrollPlus MyScroll;
        bool MyShowScrollbars;
        public bool ShowScrollbars {
            get { return MyShowScrollbars; }
            // The scroll bar and layout update at once, but the browser's own scroll bars are only
            // set when it is created, and the iframe scrolling attribute only on the next
            // navigation.
            set {
                if (MyShowScrollbars != value) {
                    MyShowScrollbars = value;
                    if (MyScroll != null) { MyScroll.Visible = value; }
                    OnResize();
                }
            }
        }
        string MyFrame;
        /// <summary>
        /// Applied to an existing viewer now, or to a new one when Navigate creates it.
        /// </summary>
        public string FrameName { get { return MyFrame; } set { MyFrame = value; if (MyViewer != null) { MyViewer.FrameName = value; } } }
        Dictionary<string, string> MyPost;
        /// <summary>
        /// Creates nothing; child controls are made on the first navigation.
        /// </summary>
        public PageViewer(string NewBaseUrl) {
        }
        void MyScroll_OnValueChanged(object Value) {
            // Scrolling moves the viewer up, e.g. a value of 120 puts its top at -120.
            MyViewer.Top = -MyScroll.Value;
        }
        /// <summary>
        /// Repeats the last address with the last post data.
        /// </summary>
        public void Reload() { string NewUrl = MyUrl; MyUrl = null;  ForceUrl(NewUrl, MyPost); }
        public void ForceUrl(string NewUrl) { MyUrl = null; Navigate(NewUrl, null); }
        public void ForceUrl(string NewUrl, Dictionary<string, string> Post) { MyUrl = null; Navigate(NewUrl, Post); }
        public void Navigate(string value, Dictionary<string, string> Post) {
            // Post data is stored even when the address is unchanged, and only a different address
            // triggers any loading.
            MyPost = Post;
            if (MyUrl != value) {
                MyUrl = value;
                if (SolbeRia.SoftwareSettings.GetBoolean("ShowWebBrowser", false) == true) {
                    if (MyBrowser == null) { MyBrowser = new BaseWebBrowser();  MyBrowser.Visible = false; MyBrowser.ScrollBarsEnabled = ShowScrollbars;  Controls.Add(MyBrowser); }
                    if (MyViewer != null) { MyViewer.Visible = false; }
                    if (MyScroll != null) { MyScroll.Visible = false; }
                    if (!string.IsNullOrEmpty(MyUrl)) {
                        // With post data the browser navigates directly; without it, the address
                        // is wrapped in a page holding a full-size, attribute-encoded iframe whose
                        // scrolling follows ShowScrollbars.
                        if (Post != null) {
                            MyBrowser.Navigate(MyUrl, Post);
                        } else {
                            HCStringBuilder NewHtml = new HCStringBuilder();
                            NewHtml.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n");
                            NewHtml.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\" style=\"overflow:hidden;\">");
                            NewHtml.Append("<body style=\"overflow:hidden;border:0;background-color:transparent;\">");
                            NewHtml.Append("<iframe src=\"" + Tools.AttEncode(MyUrl) + "\" frameborder=\"0\" style=\"position:absolute;left:0;top:0;width:100%;height:100%;overflow:hidden;border:0;background-color:transparent;\" allowtransparency=\"true\"");
                            NewHtml.Append(" allowfullscreen webkitallowfullscreen mozallowfullscreen oallowfullscreen msallowfullscreen");
                            if (ShowScrollbars == true) {
                                NewHtml.Append(" scrolling=\"auto\"");
                            } else {
                                NewHtml.Append(" scrolling=\"no\"");
                            }
                            NewHtml.Append(" ></iframe></body></html>");
                            MyBrowser.DocumentText = NewHtml.ToString();
                        }
                    } else {
                        MyBrowser.DocumentText = "<html></html>";
                    }
                    // Null or "about:blank" in any letter case hides the browser; an empty string
                    // still leaves it visible over the empty page.
                    if (MyUrl == null || Tools.StringToLower(MyUrl) == "about:blank") {
                        MyBrowser.Visible = false;
                    } else {
                        MyBrowser.Visible = true;
                    }
                } else {
                    if (MyBrowser != null) { MyBrowser.Visible = false; }
                    // Viewer and scroll bar are created together once, with a zero range until
                    // OnResize measures content.
                    if (MyViewer == null) {
                        MyViewer = new WebViewer();
                        MyScroll = new ScrollPlus();
                        MyScroll.Maximum = 0;
                        MyScroll.OnValueChanged += MyScroll_OnValueChanged;
                        MyScroll.Visible = ShowScrollbars;
                        MyViewer.FrameName = MyFrame;
                        Controls.Add(MyViewer);
                        Controls.Add(MyScroll);
                    }
                    MyViewer.Url = MyUrl;
                    MyViewer.Post(Post);
                    if (MyUrl == null || Tools.StringToLower(MyUrl) == "about:blank") {
                        MyViewer.Visible = false;
                    } else {
                        MyViewer.Visible = true;
                    }
                }
                // A new page always starts scrolled to the top.
                if (MyScroll != null) { MyScroll.Value = 0; }
                OnResize();
            }
        }
        protected override void OnVisibleChanged(EventArgs e) {
            if (MyBrowser != null) { MyBrowser.Visible = Visible; }
        }
        /// <summary>
        /// ShowScrollbars is set before navigating so the new page and scroll bar use the new
        /// value; an unchanged address does not reload.
        /// </summary>
        public void Open(string NewUrl, bool NewShowScrollbars) {
            System.Console.WriteLine("Open " + NewUrl);
            ShowScrollbars = NewShowScrollbars;
            Navigate(NewUrl, null);
        }
        protected override void OnResize() {
            if (SolbeRia.SoftwareSettings.GetBoolean("ShowWebBrowser", false) == true) {
                if (MyBrowser != null) {
                    HCPoint NewPoint = new HCPoint(0, 0);
                    // The browser is sized from this control's origin converted to host
                    // coordinates.
                    NewPoint = PointToHost(NewPoint);
                    MyBrowser.Bounds = new HCRectangle(NewPoint.X, NewPoint.Y, Size.Width, Size.Height);
                }
            } else {
                int ScrollSize = Tools.VScrollWidth;
                if (MyViewer != null) {
                    if (ShowScrollbars == true) {
                        // With scroll bars the viewer is at least as tall as its content at the
                        // narrowed width, and the overflow becomes the scroll range: Height 300
                        // and content 800 give a maximum of 500.
                        MyViewer.Size = new HCSize(Width - ScrollSize, Math.Max(Height, MyViewer.GetHeight(Width - ScrollSize)));
                    } else {
                        MyViewer.Size = new HCSize(Width, Height);
                    }
                }
                if (MyScroll != null) {
                    if (MyViewer != null) {
                        if (MyViewer.Height > Height) {
                            MyScroll.Maximum = MyViewer.Height - Height;
                        } else {
                            MyScroll.Maximum = 0;
                        }
                    } else {
                        MyScroll.Maximum = 0;
                    }
                    MyScroll.Bounds = new HCRectangle(Width - ScrollSize, 0, ScrollSize, Height);
                }
            }
        }
    }
}
