using System;
using System.Windows.Forms;
using SolbeRia.Art;

namespace SolbeRia
{
	/// <summary>
	/// A native Windows Forms control placed on a form beside the drawn controls. It paints through
	/// HCGraphics and passes its mouse events to the OnBase* methods.
	/// </summary>
	public class BaseControl : Control, IControl
	{
		private HCCursor MyCursor = HCCursor.Arrow;

		/// <summary>
		/// Gets or sets the bounds in the coordinates of the native parent
		/// </summary>
		public new HCRectangle Bounds {
			get { return new HCRectangle(base.Bounds); }
			set { base.Bounds = value.ToWinRectangle(); }
		}
		/// <summary>
		/// Bounds relative to the inner area of the form rather than its client area
		/// </summary>
		public HCRectangle AdjustedBounds {
			get {
				HCForm Form = FindForm() as HCForm;
				if (Form == null) { return Bounds; }
				HCRectangle Inner = Form.InnerBounds;
				return new HCRectangle(Left - Inner.Left, Top - Inner.Top, Width, Height);
			}
			set {
				HCForm Form = FindForm() as HCForm;
				if (Form == null) { Bounds = value; return; }
				HCRectangle Inner = Form.InnerBounds;
				Bounds = new HCRectangle(Inner.Left + value.Left, Inner.Top + value.Top, value.Width, value.Height);
			}
		}
		/// <summary>
		/// Gets or sets the pointer shown over the control
		/// </summary>
		public new HCCursor Cursor {
			get { return MyCursor; }
			set {
				if (MyCursor != value) {
					MyCursor = value;
					base.Cursor = HCConvert.GetCursor(value);
				}
			}
		}
		/// <summary>
		/// Creates graphics that draw on the control
		/// </summary>
		public new HCGraphics CreateGraphics() {
			return new HCGraphics(base.CreateGraphics());
		}
		/// <summary>
		/// Queues an area of the control for repainting
		/// </summary>
		public void Invalidate(HCRectangle Box) {
			base.Invalidate(Box.ToWinRectangle());
		}

		protected override void OnPaint(PaintEventArgs e) {
			OnBasePaint(new HCEvent(new HCGraphics(e.Graphics), new HCRectangle(e.ClipRectangle)));
		}
		private static HCMouseEvent ToEvent(MouseEventArgs e) {
			return new HCMouseEvent(e.X, e.Y, (SolbeRia.MouseButtons)(int)e.Button, 0, 0);
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			OnBaseMouseDown(ToEvent(e));
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			OnBaseMouseUp(ToEvent(e));
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			OnBaseMouseMove(ToEvent(e));
		}
		protected override void OnMouseWheel(MouseEventArgs e) {
			base.OnMouseWheel(e);
			OnBaseMouseWheel(new HCMouseEvent(e.X, e.Y, (SolbeRia.MouseButtons)(int)e.Button, 0, e.Delta / 10f));
		}
		/// <summary>
		/// Virtual: Paints the area given in the event
		/// </summary>
		protected virtual void OnBasePaint(HCEvent RE) { }
		protected virtual void OnBaseMouseDown(HCMouseEvent e) { }
		protected virtual void OnBaseMouseUp(HCMouseEvent e) { }
		protected virtual void OnBaseMouseMove(HCMouseEvent e) { }
		protected virtual void OnBaseMouseWheel(HCMouseEvent e) { }
	}
}
