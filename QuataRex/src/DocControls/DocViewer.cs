/*
 * Stacks document controls vertically inside a scrollable container and forwards their clicks
 * through its own Click event. AddItem and Clear keep the item list, the child controls and the
 * click subscriptions in step. Refresh pushes the current search words to each item, measures it
 * with a temporary graphics object, places it under the previous one with a 15-pixel margin, and
 * then resizes the viewer to the total content height.
 */
namespace QuataRex.DocControls
{
    using QuataRex;
    using SolbeRia;
    using SolbeRia.Art;
    using System;
    using System.Collections.Generic;


    public class DocViewer : HCControl, IScrollControl
    {
        private List<DocControl> MyItems = new List<DocControl>();
        /// <summary>
        /// Handed to every item through SetSearch on each layout pass. Changing it has no effect
        /// until Refresh runs.
        /// </summary>
        private List<String> MySearchWords;
        public event VObject Click;
        //=============================================================================================================
        public DocViewer()
        {
            //---------------------
            this.IsSolid = true;
        }
        //=============================================================================================================
        public List<String> SearchWords
        {
            get
            {
                return MySearchWords;
            }
            set
            {
                MySearchWords = value;
            }
        }
        public void AddItem(DocControl NewItem)
        {
            MyItems.Add(NewItem);
            this.Controls.Add(NewItem);
            // The item's click is forwarded so the viewer's subscribers get the value the item
            // reports.
            NewItem.Click += NewItem_Click;
        }

        //=============================================================================================================
        private void NewItem_Click(object Value)
        {
            if (Click != null)
            {
                Click(Value);
            }
        }
        public void Clear()
        {
            for (int MyIndex = 0; MyIndex < MyItems.Count; MyIndex++)
            {
                // Unsubscribing before removal stops cleared items from raising the viewer's
                // Click.
                MyItems[MyIndex].Click -= NewItem_Click;
                this.Controls.Remove(MyItems[MyIndex]);
            }
            MyItems.Clear();
        }
        public override void Refresh()
        {
            Int32 WidthMinus = 15;
            // Does nothing until there is a parent wider than two 15-pixel margins, that is, more
            // than 30 pixels.
            if (Parent != null && Parent.Width > WidthMinus + WidthMinus)
            {
                Refresh(Parent.Width, Parent.Height);
            }
        }
        public void Refresh(Int32 NewParentWidth, Int32 NewParentHeight)
        {
            if (NewParentWidth > 0)
            {
                HCControl MyParent = Parent;
                if (MyParent != null)
                {
                    if (!MyParent.Visible)
                    {
                        // Skips layout while the parent is hidden. The next Refresh after it
                        // becomes visible does the work.
                        return;
                    }
                }
                HCGraphics Canvas = CreateGraphics();
                if (Canvas != null)
                {
                    // Rendering is off during layout and is turned back on only after a graphics
                    // object was obtained. If CreateGraphics returns null, no layout happens.
                    Rendering = false;
                    if (NewParentWidth < 400)
                    {
                        // Content is at least 400 wide: a narrower parent still yields
                        // 370-pixel-wide items, and the viewer is wider than the parent.
                        NewParentWidth = 400;
                    }
                    Int32 X = 15;
                    Int32 Y = X;
                    Int32 H = 0;
                    //All Controls.....
                    for (var MyIndex = 0; MyIndex < MyItems.Count; MyIndex++)
                    {
                        // Search words are set before measuring. Example: at width 800, items are
                        // 770 wide at x 15, and heights 24 and 38 place them at y 15 and 39.
                        MyItems[MyIndex].SetSearch(SearchWords);
                        H = MyItems[MyIndex].MeasureHeight(Canvas, NewParentWidth - X - X, false);
                        MyItems[MyIndex].Bounds = new HCRectangle(X, Y, NewParentWidth - X - X, H);
                        Y += H;
                    }
                    Canvas.Dispose();
                    // Adds the bottom margin. In the example the total is 15 + 24 + 38 + 15 = 92,
                    // which becomes the viewer's height for the scrolling parent.
                    Y += X;
                    this.Size = new HCSize(NewParentWidth, Y);

                    Rendering = true;
                }
            }
        }
        //=============================================================================================================
    }
}
