using System;
using System.Windows.Forms;
using SolbeRia.Art;

namespace SolbeRia
{
	/// <summary>
	/// A native control that hosts drawn controls: it paints them and passes the mouse to them,
	/// the way HCForm does for a whole window.
	/// </summary>
	public class HCControlHolder : BaseControl
	{
		private HCControlList MyHCControls;
		private HCControl MyLastMouseHit;
		private bool MyGrabbed;

		public HCControlHolder()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			MyHCControls = new HCControlList(this, null);
		}
		/// <summary>
		/// Gets the drawn controls of the holder
		/// </summary>
		public HCControlList HCControls {
			get { return MyHCControls; }
		}
		/// <summary>
		/// Queues the area of a hosted control for repainting
		/// </summary>
		public void AddInvalidate(HCControl NewControl) {
			AddInvalidate(NewControl, new HCRectangle(0, 0, NewControl.Width, NewControl.Height));
		}
		/// <summary>
		/// Queues an area of a hosted control, in its own coordinates, for repainting
		/// </summary>
		public void AddInvalidate(HCControl NewControl, HCRectangle B) {
			HCPoint Start = NewControl.PointToHost(new HCPoint(B.Left, B.Top));
			Invalidate(new HCRectangle(Start.X, Start.Y, B.Width + 1, B.Height + 1));
		}
		protected override void OnBasePaint(HCEvent e) {
			e.Graphics.ToWinGraphics().Clear(BackColor);
			for (int i = 0; i < MyHCControls.Count; i++) {
				HCControl Hold = MyHCControls[i];
				if (Hold.Visible && Hold.Width > 0 && Hold.Height > 0 && e.Clip.IntersectsWith(Hold.Bounds)) {
					e.Graphics.SaveState();
					e.Graphics.TranslateTransform(Hold.Left, Hold.Top);
					if (Hold.ClipBounds) {
						e.Graphics.ClipRectangle(new HCRectangle(0, 0, Hold.Width, Hold.Height), GraphicsClipTypes.Intersect);
					}
					Hold.OnRender(e);
					e.Graphics.RestoreState();
				}
			}
		}
		private HCControl Hit(HitTests Test, HCMouseEvent e) {
			for (int i = 0; i < MyHCControls.Count; i++) {
				HCControl Found = MyHCControls[i].HitTest(Test, e);
				if (Found != null) { return Found; }
			}
			return null;
		}
		/// <summary>
		/// Event in the coordinates of a hosted control
		/// </summary>
		private static HCMouseEvent Local(HCControl Target, HCMouseEvent e) {
			HCPoint From = Target.PointToHost(new HCPoint(0, 0));
			return new HCMouseEvent(e.X - From.X, e.Y - From.Y, e.Button, e.DeltaX, e.DeltaY);
		}
		protected override void OnBaseMouseDown(HCMouseEvent e) {
			MyLastMouseHit = Hit(HitTests.MouseDown, e);
			MyGrabbed = true;
		}
		protected override void OnBaseMouseUp(HCMouseEvent e) {
			MyGrabbed = false;
			if (MyLastMouseHit != null) { MyLastMouseHit.HitMouseUp(Local(MyLastMouseHit, e)); }
		}
		/// <summary>
		/// While a button is held the pressed control keeps the moves; otherwise the control under
		/// the pointer gets enter and leave as it changes.
		/// </summary>
		protected override void OnBaseMouseMove(HCMouseEvent e) {
			if (MyGrabbed) {
				if (MyLastMouseHit != null) { MyLastMouseHit.HitMouseMove(Local(MyLastMouseHit, e)); }
				return;
			}
			HCControl Found = Hit(HitTests.MouseMove, e);
			if (Found != MyLastMouseHit) {
				if (MyLastMouseHit != null) { MyLastMouseHit.OnMouseLeave(); }
				MyLastMouseHit = Found;
				if (Found != null) { Found.OnMouseEnter(); }
			}
			Cursor = Found == null ? HCCursor.Arrow : Found.Cursor;
		}
		protected override void OnBaseMouseWheel(HCMouseEvent e) {
			Hit(HitTests.MouseWheel, e);
		}
		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			if (MyLastMouseHit != null && !MyGrabbed) {
				MyLastMouseHit.OnMouseLeave();
				MyLastMouseHit = null;
			}
		}
		protected override void Dispose(bool disposing) {
			if (disposing && MyHCControls != null) {
				MyHCControls.Dispose();
				MyHCControls = null;
			}
			base.Dispose(disposing);
		}
	}
}
