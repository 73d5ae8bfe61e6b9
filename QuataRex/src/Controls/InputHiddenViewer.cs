/*
 * Keeps a hidden input's content, copied from the InputHidden at construction, plus a script id;
 * setting Content changes only this copy and never writes back to the input.
 */
using SolbeRia;
using SolbeRia.Art;
using QuataRex.Animation;

namespace QuataRex.Controls
{
    public class InputHiddenViewer : HCControl
    {

        private string MyScriptId;
        string MyContent;

        public InputHiddenViewer(InputHidden NewInputText)
        {
            MyContent = NewInputText.Content;
        }

        public string ScriptId
        {
            get { return MyScriptId; }
            set { MyScriptId = value; }
        }
        public string Content
        {
            get
            {
                return MyContent;
            }
            set
            {
                if (MyContent != value)
                {
                    MyContent = value;
                }
            }
        }
    }
}
