/*
 * Loads an SVG definitions block by walking its child XML nodes and building the matching object
 * for each one. Each object is built with this block as its parent and with the shared stylesheet.
 * The block keeps every child it builds in its own list and registers each child that has an id in
 * the stylesheet under that id. It also hands any style node to the same stylesheet. Render and
 * Convert do nothing, so content inside this block produces no output through this object itself.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Xml;
using SolbeRia;
using QuataRex.VectorDrawing;


namespace QuataRex.SVG
{
    class SVGDefs : ISVGObject
    {
        private ISVGObject MyParent;
        private SVGStyle MyStyle;
        private string MyId;
        private List<ISVGObject> MyElements = new List<ISVGObject>();

        public SVGDefs() { }
        /// <summary>
        /// The style is built before Load runs, so at that point MyId is still unset.
        /// </summary>
        public SVGDefs(XmlNode Node, ISVGObject NewParent, SVGStyleSheet SS)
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
        /// Reads only the id attribute from this node; the element type of each child decides which
        /// object class is built for it.
        /// </summary>
        private void Load(XmlNode Node, SVGStyleSheet SS)
        {
            if (Node["id"] != null)
                MyId = Node["id"].Value;
            XmlNode cNode = Node.FirstChild;
            ISVGObject cObject = null;
            while (cNode != null)
            {
                // The name is lowered first, which is why the cases are written in lowercase (for
                // example linearGradient matches "lineargradient"). Names that match no case are
                // skipped silently.
                switch (Tools.StringToLower(cNode.Name))
                {
                    case "title":
                    case "desc":
                    case "#comment":
                    case "#significant-whitespace":
                    case "text":
                    case "inkscape:path-effect":
                        {
                            break;
                        }
                    #region Structural Elements
                    // A nested object registers its own children while it is being built, so ids
                    // deeper in the tree reach the stylesheet before the id of the object that
                    // contains them.
                    case "defs":
                        {
                            cObject = new SVGDefs(cNode, this, SS);
                            MyElements.Add(cObject);
                            if (cObject.Id != null)
                                SS.Add(cObject.Id, cObject);
                            break;
                        }
                    case "g":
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
                    // These basic shapes all become SVGPath objects. The lowered element name is
                    // passed along so the path can be built from that shape's own attributes.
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
                    // A style element adds its rules to the shared stylesheet and does not become
                    // a child object.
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
            get { return SVGObjectTypes.Defs; }
        }

        /// <summary>
        /// Left empty on purpose in the sense of the code shown: definitions are not drawn or
        /// converted through this method.
        /// </summary>
        public void Render(HCGraphics Canvas)
        {
        }

        public void Convert(DrawingData Data, ConvertState State, int Quality)
        {
        }

        #endregion
    }
}
