/*
 * Wraps one settings object in a PropertyEditor inside a ScrollControl so it can serve as a tab's
 * content; Reload refreshes the editor after the object changes, and OnResize keeps the scroller
 * the same size as the tab.
 */
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;

namespace JalveVel.Forms
{
	internal class TabPropertyEditor : MultiTabControl
	{
		private ScrollControl MyScroll = new ScrollControl(false);

		private PropertyEditor MyEditor = new PropertyEditor();

		public TabPropertyEditor(object NewObject)
		{
			base.Controls.Add(this.MyScroll);
			this.MyEditor.SetObject(NewObject, null);
			this.MyScroll.Control = this.MyEditor;
			this.MyEditor.OnCustomEdit += new ObjectObject(this.MyEditor_OnCustomEdit);
		}

		public void Reload()
		{
			this.MyEditor.Reload();
		}

		/// <summary>
		/// Custom edits hand the value back unchanged.
		/// </summary>
		private object MyEditor_OnCustomEdit(object Value)
		{
			return Value;
		}

		protected override void OnResize()
		{
			this.MyScroll.Size = base.Size;
		}
	}
}
