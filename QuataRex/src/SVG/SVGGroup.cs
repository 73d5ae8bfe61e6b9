/*
 * Loads an SVG group, or an element treated like one, together with its optional transform and id,
 * and builds a child object for each recognised child node. Loading can start from an XML string
 * or a node, which creates a fresh stylesheet, or continue from a parent that passes its own
 * stylesheet down. Every object built during one load shares that stylesheet, and each object that
 * has an id is registered in it. Rendering and conversion walk the children in document order.
 * Each applies the group transform on top of the state it was given and puts the earlier state
 * back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SolbeRia.Xml;
using SolbeRia.Art;
using SolbeRia;
using QuataRex.VectorDrawing;


namespace QuataRex.SVG
{
    class SVGGroup : ISVGObject
    {
        private HCMatrix MyTransform = new HCMatrix();
        private ISVGObject MyParent;
        private SVGStyle MyStyle;
        private string MyId;
        private List<ISVGObject> MyElements = new List<ISVGObject>();

        public SVGGroup() { }
        public SVGGroup(XmlNode Node, ISVGObject NewParent, SVGStyleSheet SS)
        {
            MyParent = NewParent;
            MyStyle = new SVGStyle(Node, this, SS);
            Load(Node, SS);
        }

        public string Id
        {
            get { return MyId; }
        }
        public SVGStyle Style
        {
            get { return MyStyle; }
        }
        public ISVGObject Parent
        {
            get { return MyParent; }
        }
        /// <summary>
        /// Entry point for a whole document: the root element is loaded as a group with no parent
        /// and with a new stylesheet.
        /// </summary>
        public void LoadFromXml(string Source)
        {
            XmlDocument Xml = new XmlDocument();
            Xml.LoadXml(Source);
            Load(Xml.DocumentElement);
        }
        public void Load(XmlNode Node)
        {
            SVGStyleSheet SS = new SVGStyleSheet();
            Load(Node, SS);
        }
        /// <summary>
        /// If the transform attribute is absent, the HCMatrix created at the field keeps its place.
        /// The null checks in Render and Convert cover LoadTransform returning null.
        /// </summary>
        private void Load(XmlNode Node, SVGStyleSheet SS)
        {
            if (Node["transform"] != null)
                MyTransform = SVGStyleSheet.LoadTransform(Node["transform"].Value);
            if (Node["id"] != null)
                MyId = Node["id"].Value;
            XmlNode cNode = Node.FirstChild;
            ISVGObject cObject = null;
            while (cNode != null)
            {
                switch (Tools.StringToLower(cNode.Name))
                {
                    case "title":
                    case "desc":
                    case "#comment":
                    case "text":
                    case "#significant-whitespace":
                    case "inkscape:path-effect":
                        {
                            break;
                        }
                    #region Structural Elements
                    case "defs":
                        {
                            cObject = new SVGDefs(cNode, this, SS);
                            MyElements.Add(cObject);
                            if (cObject.Id != null)
                                SS.Add(cObject.Id, cObject);
                            break;
                        }
                    // flowRoot, flowRegion and switch arrive lowered, and their children are
                    // loaded as though each were an ordinary group.
                    case "g":
                    case "flowroot":
                    case "flowregion":
                    case "switch":
                        {
                            cObject = new SVGGroup(cNode, this, SS);
                            MyElements.Add(cObject);
                            if (cObject.Id != null)
                                SS.Add(cObject.Id, cObject);
                            break;
                        }
                    #endregion
                    #region Shape Elements
                    case "use":
                        {
                            cObject = new SVGUse(cNode, this, SS);
                            MyElements.Add(cObject);
                            if (cObject.Id != null)
                                SS.Add(cObject.Id, cObject);
                            break;
                        }
                    case "path":
                        {
                            cObject = new SVGPath(cNode, this, SS);
                            MyElements.Add(cObject);
                            if (cObject.Id != null)
                                SS.Add(cObject.Id, cObject);
                            break;
                        }
                    case "rect":
                    case "circle":
                    case "ellipse":
                    case "polyline":
                    case "polygon":
                    case "line":
                        {
                            cObject = new SVGPath(Tools.StringToLower(cNode.Name), cNode, this, SS);
                            MyElements.Add(cObject);
                            if (cObject.Id != null)
                                SS.Add(cObject.Id, cObject);
                            break;
                        }
                    #endregion
                    #region Paint Servers
                    case "style":
                        {
                            SS.Add(cNode);
                            break;
                        }
                    case "lineargradient":
                        {
                            cObject = new SVGLinearGradient(cNode, this, SS);
                            MyElements.Add(cObject);
                            if (cObject.Id != null)
                                SS.Add(cObject.Id, cObject);
                            break;
                        }
                    case "radialgradient":
                        {
                            cObject = new SVGRadialGradient(cNode, this, SS);
                            MyElements.Add(cObject);
                            if (cObject.Id != null)
                                SS.Add(cObject.Id, cObject);
                            break;
                        }
                    #endregion
                }
                cNode = cNode.NextSibling;
            }
        }

        #region ISVGObject Members

        public SVGObjectTypes Type
        {
            get { return SVGObjectTypes.Group; }
        }

        /// <summary>
        /// SaveState and RestoreState bracket the children, so this group's transform does not
        /// carry over to the siblings drawn after it.
        /// </summary>
        public void Render(HCGraphics Canvas)
        {
            Canvas.SaveState();
            if (MyTransform != null)
                Canvas.MultiplyTransform(MyTransform);
            for (int i=0; i < MyElements.Count; i++)
                MyElements[i].Render(Canvas);
            Canvas.RestoreState();
        }

        /// <summary>
        /// Starts a conversion with a fresh ConvertState whose transform is a newly constructed
        /// HCMatrix.
        /// </summary>
        public void Convert(DrawingData Data, int Quality)
        {
            ConvertState cState = new ConvertState();
            Convert(Data, cState, Quality);
        }
        /// <summary>
        /// The same ConvertState object is passed to every descendant, so its Transform must be put
        /// back before returning; otherwise later siblings would inherit this group's transform.
        /// </summary>
        public void Convert(DrawingData Data, ConvertState State, int Quality)
        {
            HCMatrix tM = State.Transform;
            if (MyTransform != null)
            {
                // Works on a duplicate so the matrix held in tM is not changed in place and can be
                // restored afterwards. MultiplyBefore then combines this group's transform with
                // the inherited one.
                HCMatrix cM = State.Transform.Duplicate();
                cM.MultiplyBefore(MyTransform);
                State.Transform = cM;
            }
            for (int i = 0; i < MyElements.Count; i++)
                MyElements[i].Convert(Data, State, Quality);
            // Restoring runs even when MyTransform is null, which leaves the state as it was
            // received.
            State.Transform = tM;
        }
        #endregion
    }
}
