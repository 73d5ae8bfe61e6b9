/*
 * Draws a 100-pixel tile that paints its Value through IPropertyPreview on top of a 20-pixel grid.
 * In editable mode the tile can take focus, and a mouse release or the Return key raises OnEdit.
 * In read-only mode it serves only as a drag source. Dragging needs State to be an ILibrary and
 * Value to be set. Once the pressed pointer moves far enough, a NamedObject carrying the library
 * id, the value and this control is passed to drag-and-drop.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.CustomValues;

namespace QuataRex.Controls
{
    class PropertyCustomPreview : HCControl, IPropertyInput
    {
        public event BoolObject OnEdit;
        object MyValue;
        bool MyOver;
        bool Pressed;
        object MyState;
        HCPoint GrabPoint;
        private LangText MyName;
        private bool MyReadOnly;
        /// <summary>
        /// Only editable tiles are made selectable and given the edit tooltip; read-only tiles get
        /// the drag tooltip instead.
        /// </summary>
        public PropertyCustomPreview(bool NewReadOnly)
        {
            MyReadOnly = NewReadOnly;
            Height = 100;
            if (!NewReadOnly)
            {
                Tip = new HCTooltip(new LangText("~Edit"));
                Selectable = true;
            }
            else
            {
                Tip = new HCTooltip(new LangText("~DragToEditor"));
            }
            Cursor = HCCursor.Hand;
            IsSolid = true;
            
        }

        public bool ReadOnly
        {
            get { return MyReadOnly; }
        }

        public object State
        {
            get { return MyState; }
            set { MyState = value; }
        }
        public LangText Name
        {
            get { return MyName; }
            set{ MyName = value ;}
        }

        protected override void OnGotFocus()
        {
            Invalidate();
            base.OnGotFocus();              
        }

        protected override void OnLostFocus()
        {
            Invalidate();
            base.OnLostFocus();            
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            Pressed = true;
            // GrabPoint is the reference point for the drag threshold checked in OnMouseMove.
            GrabPoint = new HCPoint(e.X, e.Y);
            if (!ReadOnly)
                Focus();
            Invalidate();
            base.OnMouseDown(e);
        }

        public override void OnMouseUp(HCMouseEvent e)
        {            
            Pressed = false;
            if (!ReadOnly && OnEdit != null)
                OnEdit(this);
            Invalidate();
            base.OnMouseUp(e);
        }

        public override void OnMouseMove(HCMouseEvent e)
        {
            // A drag starts only once the pointer has left the 2-pixel band on both axes. Grabbing
            // at (10,10), a move to (13,11) does nothing because Y is still within 8 to 12, while
            // a move to (13,13) starts the drag.
            if (Pressed && State != null && Value != null)
            {
                if (e.X < GrabPoint.X - 2 || e.X > GrabPoint.X + 2)
                {
                    if (e.Y < GrabPoint.Y - 2 || e.Y > GrabPoint.Y + 2)
                        StartDrag();                                        
                }                    
            }
        }

        void StartDrag()
        {
            // Clearing Pressed first stops later mouse moves from starting a second drag and lets
            // the tile repaint as unpressed.
            if (Pressed)
            {
                Pressed = false;
                Invalidate();
            }           
            // State is cast to ILibrary without a check, so it must be one whenever the drag
            // conditions hold. Spare lets the drop target identify the source tile.
            NamedObject Data = new NamedObject(((ILibrary)State).FindId(Value),Value);
            Data.Spare = this;
            DoDragDrop(Data, DragDropEffects.Copy | DragDropEffects.Move, Parent);            
        }

        public override void OnKeyUp(HCKeyEvent e)
        {
            if(!ReadOnly && e.Key.IsReturn && OnEdit !=null)
                OnEdit(this);                        
            
            base.OnKeyUp(e);
        }

        public override void OnMouseEnter()
        {
            MyOver = true;
            Invalidate();
        }

        public override void OnMouseLeave()
        {
            MyOver = false;
            Invalidate();
        }
                        
        public object Value
        {
            get
            {
                return MyValue;
            }
            set
            {
                if (MyValue != value)
                {
                    MyValue = value;                    
                }
            }
        }
        public override void OnRender(HCEvent e)
        {
            HCRectangle Box = new HCRectangle(0, 0, Width, Height);
            if (MyOver)
            {
                e.Graphics.FillFlatRectangle(ArtColors.OverBrush, Box);
                // Hovering switches the grid to the lighter pen. Lines are drawn every 20 pixels
                // from 0, including the far edge when the size is a multiple of 20.
                for (int i = 0; i <= Height; i += 20)                
                    e.Graphics.DrawLine(ArtColors.LightGhostPen, 0, i, Width, i);                               
                for (int i = 0; i <= Width; i += 20)                
                    e.Graphics.DrawLine(ArtColors.LightGhostPen, i, 0, i, Height);
            }
            else
            {
                e.Graphics.FillFlatRectangle(ArtColors.InputBrush, Box);
                for (int i = 0; i <= Height; i += 20)
                    e.Graphics.DrawLine(ArtColors.InputEdgePen, 0, i, Width, i);                
                for (int i = 0; i <= Width; i += 20)
                    e.Graphics.DrawLine(ArtColors.InputEdgePen, i, 0, i, Height);
            }

            if (Value is IPropertyPreview && Box.IntersectsWith(e.Clip))
            {
                // The clip is saved and narrowed to the tile so the preview cannot paint outside
                // it. It is restored before the cutout, focus edge and caption are drawn.
                e.Graphics.SaveState();
                e.Graphics.ClipRectangle(Box, GraphicsClipTypes.Intersect);
                // Pushed is the resting style, and Pressed takes precedence over Over while the
                // mouse button is held.
                PushButtonState Style = PushButtonState.Pushed;
                if (Pressed)
                    Style = PushButtonState.Pressed;
                else if (MyOver)
                    Style = PushButtonState.Over;
                ((IPropertyPreview)Value).Render(e.Graphics, new HCRectangle(Box.Left + 5, Box.Top + 5, Box.Width - 10, Box.Height - 10), Style,State);

                e.Graphics.RestoreState();
            }

                ArtTools.FillCutout(e.Graphics, ArtColors.ShadowBrush, Box);


            if (Focused)
                e.Graphics.DrawRectangle(ArtColors.InputFocusEdgePen, Box);

            // The caption is fetched through Lang.Get on every paint, so no separate language
            // handler is needed here.
            if (!ReadOnly)
                ArtTools.DrawTextLeft(e.Graphics, "[" + Lang.Get("ClickToEdit") + "]", ArtTools.TextHeight, ArtColors.DarkShadowBrush,
            new HCRectangle(Box.Left + 4, Box.Top + 4, Box.Width - 8, Box.Height - 8));

            base.OnRender(e);
        }
    }
}
