/*
 * Shows a modal message dialog with an optional icon, wrapped text, a set of dialog buttons and,
 * for OKCancelText, a one-line text prompt. One form instance is kept in MyForm and reused by
 * Create, which calls SetMessage to rebuild the buttons and the size. The Disposed handler clears
 * MyForm, so the next call builds a new form. Every Show overload leads into Show(HCForm, …),
 * which beeps and returns Cancel while another message is open. After the dialog closes, it copies
 * the prompt text into the static PromptValue, so the next prompt starts with the last text
 * entered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace SolbeRia {
    public class MessageForm : HCForm {
        /// <summary>
        /// Starts as None, so buttons are built on the first SetMessage unless None is requested.
        /// Later calls rebuild them only when the button set changes.
        /// </summary>
        private MessageBoxButtons MyLastButtons = MessageBoxButtons.None;
        private HCTextBox MyPrompt;
        private string MyValue;
        private Icons MyIcon;
        /// <summary>
        /// Shared by all instances: it fills the prompt each time SetMessage runs and receives the
        /// prompt text after Show returns.
        /// </summary>
        private static string MyPromptValue;
        //Const
        private const int TextWidth = 400;
        /// <summary>
        /// Side of the square icon, also used as the minimum content height and the width reserved
        /// left of the text.
        /// </summary>
        private const int IconSize = 100;

        /// <summary>
        /// Reuses the live form, changing its message in place, or builds a new one when none
        /// exists or the last one was disposed.
        /// </summary>
        public static MessageForm Create(string NewText, string NewTitle, Icons Icon, MessageBoxButtons Buttons) {
            if (MyForm == null) {
                MyForm = new MessageForm(NewText, NewTitle, Icon, Buttons);
                MyForm.Disposed += new EventHandler(MyForm_Disposed);
            }
            else {
                MyForm.SetMessage(NewText, NewTitle, Icon, Buttons);
            }
            return MyForm;
        }

        static void MyForm_Disposed(object sender, EventArgs e) {
            MyForm = null;
        }

        protected void SetMessage(string NewText, string NewTitle, Icons Icon, MessageBoxButtons Buttons) {
            MyIcon = Icon;
            if (MyIcon != Icons.None) {
                this.Icon = ImageManager.GetIconFromImage(MyIcon);
            }
            else {
                this.Icon = null;
            }
            ShowIcon = false;
            // Changing the button set removes the old buttons and any prompt before the new set is
            // added. The first button added becomes the default, and a value not in the switch
            // adds no buttons.
            if (MyLastButtons != Buttons) {
                ClearDialogButtons();
                if (MyPrompt != null) {
                    Controls.Remove(MyPrompt);
                    MyPrompt = null;
                }
                switch (Buttons) {
                    case MessageBoxButtons.OK:
                        AddDefaultDialogButton(DialogButtonTypes.AutoOK);
                        break;
                    case MessageBoxButtons.OKCancel:
                        AddDefaultDialogButton(DialogButtonTypes.AutoOK);
                        AddDialogButton(DialogButtonTypes.AutoCancel);
                        break;
                    case MessageBoxButtons.YesNo:
                        AddDefaultDialogButton(DialogButtonTypes.AutoYes);
                        AddDialogButton(DialogButtonTypes.AutoNo);
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        AddDefaultDialogButton(DialogButtonTypes.AutoYes);
                        AddDialogButton(DialogButtonTypes.AutoNo);
                        AddDialogButton(DialogButtonTypes.AutoCancel);
                        break;
                    case MessageBoxButtons.OKCancelText:
                        MyPrompt = new HCTextBox();
                        Controls.Add(MyPrompt);
                        AddDefaultDialogButton(DialogButtonTypes.AutoOK);
                        AddDialogButton(DialogButtonTypes.AutoCancel);
                        break;
                }

                MyLastButtons = Buttons;
            }

            // The prompt is refilled from the shared value, focused and fully selected on every
            // call. Its strip height is added to the dialog height.
            int PromptHeight = 0;
            if (MyPrompt != null) {
                MyPrompt.Text = MyPromptValue;
                MyPrompt.Focus();
                MyPrompt.SelectAll();
                PromptHeight = ArtTools.PropertyMediumHeight + ArtTools.Gap - 2;
            }
            //Text
            Text = NewTitle;
            MyValue = NewText;
            HCGraphics TextGraphics = CreateGraphics();
            HCSizeD MyMeasure;
            // Measuring at the fixed TextWidth gives the height of the wrapped text.
            MyMeasure = TextGraphics.MeasureString(NewText, ArtTools.GetFont(ArtTools.TextHeight), TextWidth, ArtTools.SFormat);
            TextGraphics.Dispose();
            // Width is the icon, three gaps and the text width. Height is two gaps plus the button
            // height plus the larger of the icon and text heights plus the prompt strip. Text
            // measuring 60 still reserves 100 for the icon, while text measuring 160 uses 160.
            SetInnerSize(new HCSize(IconSize + ArtTools.DialogGap * 3 + TextWidth, ArtTools.Gap * 2 + ArtTools.DialogButtonHeight + (int)Math.Max(IconSize, MyMeasure.Height) + PromptHeight));
            // Called directly so the prompt is placed for the new size even if no resize event
            // follows.
            OnResize(null);

            //Center
            CenterParent();
            AddInvalidate();
        }


        public static string PromptValue {
            get { return MyPromptValue; }
            set { MyPromptValue = value; }
        }

        public MessageForm(string NewText, string NewTitle, Icons Icon, MessageBoxButtons Buttons)
            : base(false, false) {
            AllowArrowTabbing = true;
            SetMessage(NewText, NewTitle, Icon, Buttons);
        }

        protected override void OnResize(EventArgs e) {
            //Avoid multiple OnRender events
            Rendering = false;

            // Rendering is switched off while the prompt is moved and the base layout runs, then
            // switched back on. The prompt sits just above the button row, right of the icon area.
            if (MyPrompt != null) {
                MyPrompt.Bounds = new HCRectangle(InnerBounds.Left + IconSize + ArtTools.Gap * 4, InnerBounds.Height - ArtTools.Gap - ArtTools.PropertyMediumHeight + 2 - ArtTools.DialogButtonHeight, TextWidth, ArtTools.PropertyMediumHeight - 2);
            }

            base.OnResize(e);

            //Allow OnRender events
            Rendering = true;
        }

        /// <summary>
        /// The Close button is not one of the Auto buttons HCForm closes itself, so it is closed here.
        /// </summary>
        public override void OnDialogButton(string Id) {
            // Only the Close button is handled here; other ids are left alone by this override.
            if (Id == DialogButtonTypes.Close.ToString()) {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void OnRender(HCEvent e) {
            base.OnRender(e);
            int PromptHeight = 0;
            if (MyPrompt != null) {
                PromptHeight = ArtTools.PropertyMediumHeight + ArtTools.Gap - 2;
            }

            // The prompt strip is excluded so the icon and text are centred in the space above it.
            // For example, a content height of 300 places the icon 100 below the top.
            int ContentHeight = InnerBounds.Height - PromptHeight;
            if (MyIcon != Icons.None) {
                IconHelper.Get(MyIcon).Draw(e.Graphics, new HCRectangle(InnerBounds.Left + ArtTools.DialogGap, InnerBounds.Top + (ContentHeight - IconSize) / 2, IconSize, IconSize), ArtColors.DrawStyle());
            }
            if (!string.IsNullOrEmpty(MyValue)) {
                ArtTools.DrawTextInCenterLeft(e.Graphics, MyValue, ArtTools.TextHeight, ArtColors.TextBrush, new HCRectangle(InnerBounds.Left + IconSize + ArtTools.DialogGap * 2, InnerBounds.Top, TextWidth, ContentHeight));
            }
        }

        /// <summary>
        /// Adding "" turns the object into text, so null shows as empty text.
        /// </summary>
        public static DialogResult Show(object NewText) {
            return Show((HCForm)null, NewText + "", SoftwareSettings.FullSoftwareName, Icons.Info, MessageBoxButtons.OK);
        }
        public static DialogResult Show(string NewText) {
            return Show((HCForm)null, NewText, SoftwareSettings.FullSoftwareName, Icons.Info, MessageBoxButtons.OK);
        }
        public static DialogResult Show(string NewText, string NewTitle, Icons Icon, MessageBoxButtons Buttons) {
            return Show((HCForm)null, NewText, NewTitle, Icon, Buttons);
        }
        public static DialogResult Show(HCControl Parent, string NewText, string NewTitle, Icons Icon) {
            return Show(Parent, NewText, NewTitle, Icon, MessageBoxButtons.OK);
        }
        public static DialogResult Show(HCForm Parent, string NewText, string NewTitle) {
            return Show(Parent, NewText, NewTitle, Icons.Info, MessageBoxButtons.OK);
        }
        public static DialogResult Show(HCForm Parent, string NewText, string NewTitle, Icons Icon) {
            return Show(Parent, NewText, NewTitle, Icon, MessageBoxButtons.OK);
        }
        public static DialogResult Show(HCControl Parent, string NewText, string NewTitle, Icons Icon, MessageBoxButtons Buttons) {
            // A parent control is resolved to its host form. A null parent shows the dialog
            // without an owner.
            if (Parent == null) {
                return Show((HCForm)null, NewText, NewTitle, Icon, Buttons);
            }
            else {
                return Show(Parent.Controls.HostForm, NewText, NewTitle, Icon, Buttons);
            }
        }

        static bool Showing {
            get { return MyShowing; }
            set { MyShowing = value; }
        }

        public static DialogResult Show(HCForm Parent, string NewText, string NewTitle, Icons Icon, MessageBoxButtons Buttons) {
            // The beep plays even when the call is refused because another message is showing.
            System.Media.SystemSounds.Beep.Play();

            // A nested Show, for example from a handler while a dialog is open, returns Cancel
            // without showing anything.
            if (Showing) {
                return DialogResult.Cancel;
            }
            else {
                MessageForm MyMessageForm = Create(NewText, NewTitle, Icon, Buttons);
                Showing = true;
                DialogResult Result = MyMessageForm.ShowDialog(Parent);
                Showing = false;
                // Keeps what the user typed for PromptValue readers and for the next prompt.
                if (MyMessageForm.MyPrompt != null) {
                    MessageForm.PromptValue = MyMessageForm.MyPrompt.Text;
                }

                return Result;
            }
        }
        /// <summary>
        /// Cleared by MyForm_Disposed, which is how Create knows to build a new form.
        /// </summary>
        private static MessageForm MyForm;
        private static bool MyShowing;
    }
}
