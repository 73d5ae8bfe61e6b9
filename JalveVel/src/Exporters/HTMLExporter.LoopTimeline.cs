/*
 * Generates the JavaScript that animates nested timelines in the HTML5 export, written as lines of
 * the form B+="..."; so the output is itself script that appends the runtime functions to a string
 * B. LoopStates writes an UpdateStates function that walks a runtime States array and shows, hides
 * or recurses into each entry that belongs to a given parent. LoopTimeline first writes a shared
 * RotateAP helper. Then, for each timeline, it writes a ShowTimeline function and a HideTimeline
 * function. ShowTimeline picks the keyframe pair active at the parent's current time and calls
 * ShowSprite, HideSprite or a nested ShowTimeline with interpolated position, size, opacity and
 * angle. CalculateRotate settles the rotation direction and end angle for those tweens, and
 * FontBorderParams supplies the trailing font size and border width arguments. The HasPivot,
 * HasSkew and HasStates flags change both generated signatures and generated calls, so for a given
 * set of flags the two must agree.
 */
using System;
using System.Collections.Generic;
using QuataRex;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;

namespace JalveVel.Exporters
{
    /// <summary>
    /// The class that converts the movie to HTML5 code.
    /// </summary>
    internal partial class HTMLExporter
    {
        #region Main Print Functions
        /// <summary>
        /// Builds the generated UpdateStates(Span,MovieSpeed,ParentId,X,Y,ZoomX,ZoomY,Angle)
        /// function. X and Y act as offsets and ZoomX/ZoomY as multipliers for each matching States
        /// entry, which is why ShowTimeline passes its top-left corner CX,CY and its scale CW,CH
        /// here. MyMovie is not read.
        /// </summary>
        private static string LoopStates(Movie MyMovie, HTMLExporterDetails HED)
        {
            // Every Append produces either a whole B+="..."; line or a piece of one that a later
            // Append closes with HED.ER inside the quotes and HED.E after them, so the pieces must
            // stay in this order.
            HCStringBuilder BackString = new HCStringBuilder();
            BackString.Append("B+=\"function " + GetFunctionName("UpdateStates", HED) + "(Span,MovieSpeed,ParentId,X,Y,ZoomX,ZoomY,Angle){" + HED.ER + "\";" + HED.E);
            BackString.Append("B+=\"for(var i=0;i<" + GetVariableName("States") + ".length;i++){" + HED.ER + "\";" + HED.E);
            // An entry matches when its ParentId equals the argument. At the top level, where
            // ParentId is the empty string, the entry must also belong to the current Scene
            // variable, so nested entries are filtered only by their parent.
            BackString.Append("B+=\"if(" + GetVariableName("States") + "[i].ParentId==ParentId&&(ParentId!=\\\"\\\"||" + GetVariableName("States") + "[i].Scene==" + GetVariableName("Scene") + ")){" + HED.ER + "\";" + HED.E);
            // Entries whose Type equals the Timeline enum value are nested timelines. Invisible
            // ones get Function2 called with their ObjectId. Visible ones get Function1 called
            // with the combined transform, in the same order as the ShowTimeline parameters.
            BackString.Append("B+=\"if(" + GetVariableName("States") + "[i].Type==" + (int)LibraryItemTypes.Timeline + "){" + HED.ER + "\";" + HED.E);
            BackString.Append("B+=\"if(!" + GetVariableName("States") + "[i].Visible){" + GetVariableName("States") + "[i].Function2.call(this," + GetVariableName("States") + "[i].ObjectId);}else{");
            BackString.Append(GetVariableName("States") + "[i].Function1.call(this,Span,MovieSpeed," + GetVariableName("States") + "[i].ObjectId");
            // Positions are added to the incoming offsets and sizes are multiplied by the incoming
            // zoom. For example, X=200 with an entry X of 40 gives 240, and ZoomX=0.5 with an
            // entry Width of 300 gives 150.
            BackString.Append(",X+" + GetVariableName("States") + "[i].X,Y+" + GetVariableName("States") + "[i].Y");
            BackString.Append(",ZoomX*" + GetVariableName("States") + "[i].Width,ZoomY*" + GetVariableName("States") + "[i].Height");
            BackString.Append("," + GetVariableName("States") + "[i].Opacity");
            BackString.Append(",Angle+" + GetVariableName("States") + "[i].Angle");
            // CAngle and CRadius are added only under HasPivot, the same flag that gives every
            // ShowTimeline its two extra parameters.
            if(HasPivot)
            {
                BackString.Append("," + GetVariableName("States") + "[i].CAngle");
                BackString.Append("," + GetVariableName("States") + "[i].CRadius");
            }
            BackString.Append(");}" +  HED.ER + "\";" + HED.E);
            BackString.Append("B+=\"}else{" + HED.ER + "\";" +  HED.E);
            // Non-timeline entries are DOM objects found through window by ObjectId and are shown
            // or hidden with a show/hide type of 0.
            BackString.Append("B+=\"if(!" + GetVariableName("States") + "[i].Visible){" + GetFunctionName("HideSprite", HED) + "(0,window[" + GetVariableName("States") + "[i].ObjectId]);}else{");
            BackString.Append(GetFunctionName("ShowSprite", HED) + "(0,window[" + GetVariableName("States") + "[i].ObjectId]");
            BackString.Append(",X+" + GetVariableName("States") + "[i].X,Y+" + GetVariableName("States") + "[i].Y");
            BackString.Append(",ZoomX*" + GetVariableName("States") + "[i].Width,ZoomY*" + GetVariableName("States") + "[i].Height");
            BackString.Append("," + GetVariableName("States") + "[i].Opacity");
            BackString.Append(",Angle+" + GetVariableName("States") + "[i].Angle");
            // The argument order must match ShowSprite as called elsewhere for the same flags:
            // position, size, opacity and angle, then the optional skew and pivot pairs, then font
            // size and border width.
            if(HasSkew)
            {
                BackString.Append("," + GetVariableName("States") + "[i].SkewX");
                BackString.Append("," + GetVariableName("States") + "[i].SkewY");
            }
            if(HasPivot)
            {
                BackString.Append("," + GetVariableName("States") + "[i].CAngle");
                BackString.Append("," + GetVariableName("States") + "[i].CRadius");
            }
            BackString.Append("," + GetVariableName("States") + "[i].FontSize," + GetVariableName("States") + "[i].BorderWidth");
            BackString.Append(");" + HED.ER + "\";" + HED.E);
            // Only inside the visible branch, an optional Function1 is then called with ObjectId
            // first, which is a different argument order from the timeline branch.
            BackString.Append("B+=\"if(" + GetVariableName("States") + "[i].Function1){" + GetVariableName("States") + "[i].Function1.call(this," + GetVariableName("States") + "[i].ObjectId,Span,MovieSpeed);}" + HED.ER + "\";" + HED.E);
            // Closes, in order, the visible else, the non-timeline else, the match test, the for
            // loop and the function.
            BackString.Append("B+=\"}}}}}" + HED.ER + "\";" + HED.E);
            return BackString.ToString();
        }

        /// <summary>
        /// Emits RotateAP once, then ShowTimeline and HideTimeline functions for every entry of
        /// MyTimelines. MyMovie is used only to resolve show/hide types and rotate divisions.
        /// </summary>
        private static string LoopTimeline(Movie MyMovie, Dictionary<string, TimelineData> MyTimelines, HTMLExporterDetails HED)
        {
            HCStringBuilder BackString = new HCStringBuilder();
            
            // RotateAP turns the point (X,Y) about the origin (OX,OY) by Angle degrees. For
            // example, (10,0) turned about (0,0) by 90 gives roughly (0,10). ShowTimeline uses it
            // to rotate every child position around the timeline's centre.
            BackString.Append("B+=\"function " + GetFunctionName("RotateAP", HED) + "(X,Y,OX,OY,Angle){X-=OX;Y-=OY;var r=Angle*(Math.PI/180);var ct=Math.cos(r);var st=Math.sin(r);var x=ct*X-st*Y;var y=st*X+ct*Y;var Point=new Object();Point.X=x+OX;Point.Y=y+OY;return Point;}" + HED.ER + "\";" + HED.E);
            
            // Each entry's key is appended to the names handed to GetFunctionName (ShowTimeline,
            // HideTimeline, TUpdate). Its value supplies the design size, scenes and library used
            // below.
            Dictionary<string, TimelineData>.Enumerator MyTE = MyTimelines.GetEnumerator();
            string LId;
            TimelineData TD;
            Scene MyScene;
            string ItemId = null;
            Sprite MySprite;
            ILibraryItem SpriteItem;
            Frame CF, NF;
            // IW and IH multiply frame zooms into size arguments. IW stays 100, while IH is reset
            // for each sprite and becomes 0 for Line items, so a line's height argument is always
            // 0.
            int IW = 100, IH = 100;
            while(MyTE.MoveNext())
            {
                LId = MyTE.Current.Key;
                TD = MyTE.Current.Value;
                // The signature gains CAngle and CRadius under HasPivot. The nested ShowTimeline
                // calls below and UpdateStates pass those two extra arguments under the same flag.
                if (HasPivot)
                    BackString.Append("B+=\"function " + GetFunctionName("ShowTimeline" + LId, HED) + "(Span,MovieSpeed,ParentId,X,Y,Width,Height,Opacity,Angle,CAngle,CRadius){" + HED.ER + "\";" + HED.E);
                else
                    BackString.Append("B+=\"function " + GetFunctionName("ShowTimeline" + LId, HED) + "(Span,MovieSpeed,ParentId,X,Y,Width,Height,Opacity,Angle){" + HED.ER + "\";" + HED.E);
                // A positive CRadius first moves the centre X,Y along a circle whose angle is
                // (CAngle+Angle) times the Rad variable, so the orbit turns with the parent's
                // angle. A zero or negative radius leaves X,Y as passed.
                if (HasPivot)//Update X and Y for pivot.
                    BackString.Append("B+=\"if(CRadius>0){var CA=(CAngle+Angle)*" + GetVariableName("Rad") + ";X+=CRadius*Math.cos(CA);Y+=CRadius*Math.sin(CA);}" + HED.ER + "\";" + HED.E);
                // CX,CY is the top-left corner of the box centred on X,Y. For example, X=300 with
                // Width=200 gives CX=200.
                BackString.Append("B+=\"var CX=X-(Width*.5),CY=Y-(Height*.5);" + HED.ER + "\";" + HED.E);
                // CW and CH scale design coordinates to the requested size. A timeline designed
                // 400 wide and shown at Width 200 gives CW=0.5. CR reuses the horizontal scale for
                // pivot radii.
                BackString.Append("B+=\"var CW=Width/" + TD.Width + ",CH=Height/" + TD.Height + ",CR=CW;" + HED.ER + "\";" + HED.E);
                // With HasStates, the state entries of this parent are drawn before the keyframed
                // sprites, from the same corner and scale.
                if(HasStates)
                    BackString.Append("B+=\"" + GetFunctionName("UpdateStates", HED) + "(Span,MovieSpeed,ParentId,CX,CY,CW,CH,Angle);" + HED.ER + "\";" + HED.E);    
                BackString.Append("B+=\"var NX,NY,NA,Point;" + HED.ER + "\";" + HED.E);
                // TTime is the parent's current time, read from the window object named ParentId
                // plus Details. Every frame range test below compares against it.
                BackString.Append("B+=\"var TTime=window[ParentId+\\\"Details\\\"].Time;" + HED.ER + "\";" + HED.E);
                // Opacity arrives as a percentage and is turned into a factor that scales each
                // child's own opacity. For example, 80 with a frame opacity of 50 produces 40.
                BackString.Append("B+=\"Opacity*=.01;" + HED.ER + "\";" + HED.E);
                // The parent element's display style is set from the Visible variable on every
                // call.
                BackString.Append("B+=\"window[ParentId].style.display=" + GetVariableName("Visible") + ";" + HED.ER + "\";" + HED.E);
                // Walks every scene, then its layers and sprites in reverse index order. Code is
                // emitted only for sprites that use the timeline, have frames, and name an item
                // found in TD.Library.
                for(int X = 0; X < TD.SceneCount; X++)
                {
                    MyScene = TD[X];
                    for (int i = MyScene.LayerCount - 1; i >= 0; i--)
                    {
                        if(MyScene[i].HasVisibleSprites())
                        {
                            for (int j = MyScene[i].Count - 1; j >= 0; j--)
                            {
                                MySprite = MyScene[i][j];
                                if (MySprite.UseTimeline && MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && TD.Library.Contains(MySprite.ItemName))
                                {
                                    SpriteItem = TD.Library[MySprite.ItemName];
                                    // Video, Sound and ScrollBar items get no per-frame code, and
                                    // HideTimeline skips them too.
                                    if(SpriteItem.Type != LibraryItemTypes.Video && SpriteItem.Type != LibraryItemTypes.Sound && SpriteItem.Type != LibraryItemTypes.ScrollBar)
                                    {
                                        // ItemId encodes the scene, layer and sprite indexes, for
                                        // example C0L2S1. The element is looked up as
                                        // window[ParentId+ItemId], so the same sprite inside two
                                        // parents resolves to two different elements.
                                        ItemId = "C" + X + "L" + i + "S" + j;
                                        if (SpriteItem.Type == LibraryItemTypes.Line)
                                            IH = 0;
                                        else
                                            IH = 100;
                                        // If the first keyframe starts after 0, the sprite is
                                        // hidden until then. Otherwise the first frame's range
                                        // already starts at the beginning.
                                        if(MySprite[0].Time > 0)
                                            BackString.Append("B+=\"if(TTime<" + MySprite[0].Time + "){" + GetFunctionName("HideSprite", HED) + "(" + (int)GetShowHideType(MyMovie, SpriteItem) + ",window[ParentId+\\\"" + ItemId + "\\\"]);}" + HED.ER + "\";" + HED.E);
                                        // Each keyframe gets one if-block covering TTime from
                                        // CF.Time up to, but not including, NF.Time. A first frame
                                        // at time 0 drops the lower bound. The last frame has no
                                        // upper bound, and becomes if(true) when it is also at
                                        // time 0.
                                        for (int k = 0; k < MySprite.Count; k++)
                                        {
                                            CF = MySprite[k];
                                            if (k < MySprite.Count - 1)
                                                NF = MySprite[k + 1];
                                            else
                                                NF = null;
                                            if (NF != null)
                                            {
                                                if (CF.Time == 0)
                                                    BackString.Append("B+=\"if(TTime<" + NF.Time + "){");
                                                else
                                                    BackString.Append("B+=\"if(TTime>=" + CF.Time + "&&TTime<" + NF.Time + "){");
                                                // Pos is the fraction of the way from CF to NF. It
                                                // is written only when the frame tweens and HasMoved
                                                // reports a change. For example, CF.Time=1000,
                                                // NF.Time=3000 and TTime=1500 give 0.25.
                                                if (CF.Transition && HasMoved(CF, NF))
                                                {
                                                    BackString.Append("Pos=(TTime-" + CF.Time + ")/" + (NF.Time - CF.Time) + ";");
                                                    // At full strength the easing function is used
                                                    // alone. A partial strength blends linear and eased
                                                    // progress, so strength 40 gives
                                                    // Pos=0.6*Pos+0.4*Ease(Pos). Zero strength or Linear
                                                    // leaves Pos linear.
                                                    if(CF.EasingType != EasingTypes.Linear && CF.EasingStrength == 100)
                                                        BackString.Append("Pos=" + GetFunctionName(CF.EasingType.ToString(), HED) + "(Pos);");
                                                    else if(CF.EasingType != EasingTypes.Linear && CF.EasingStrength > 0)
                                                        BackString.Append("Pos=(" + ToDoubleString(1 - (0.01 * CF.EasingStrength)) + "*Pos)+(" + ToDoubleString(0.01 * CF.EasingStrength) + "*" + GetFunctionName(CF.EasingType.ToString(), HED) + "(Pos));");
                                                }
                                            }
                                            else
                                            {
                                                if (CF.Time == 0)
                                                    BackString.Append("B+=\"if(true){");
                                                else
                                                    BackString.Append("B+=\"if(TTime>=" + CF.Time + "){");
                                            }
                                            // Visible frames draw the sprite or nested timeline;
                                            // an invisible frame emits only HideSprite for its
                                            // range.
                                            if (CF.Visible)
                                            {
                                                // With no following frame or no tween, the position
                                                // is fixed. For example, CX=200, CW=0.5 and CF.X=100
                                                // give NX=250.
                                                if (NF == null || !CF.Transition)
                                                    BackString.Append("NX=CX+(CW*" + ToDoubleString(CF.X) + ");NY=CY+(CH*" + ToDoubleString(CF.Y) + ");");
                                                else
                                                {
                                                    bool IsCurve = false;
                                                    // A curved path needs a non-zero Curve,
                                                    // CF.UseTimeline, and start and end positions that
                                                    // differ. Otherwise IsCurve stays false and the
                                                    // straight-line code below runs.
                                                    if (CF.Curve != 0 && NF != null && CF.UseTimeline)
                                                    {
                                                        if (CF.X != NF.X || CF.Y != NF.Y)//There is a curve need to make it.
                                                        {
                                                            // The point travels along the circle GetCurve
                                                            // returns, its angle going from StartAngle to
                                                            // StartAngle+SweepAngle as Pos goes from 0 to 1. It
                                                            // is then mapped through CW and CH like any design
                                                            // coordinate.
                                                            CurveDetails Curve = CurveDetails.GetCurve(CF.X, CF.Y, NF.X, NF.Y, CF.Curve);
                                                            BackString.Append("NA=(" + ToDoubleString(Curve.StartAngle) + "+(Pos*" + ToDoubleString(Curve.SweepAngle) + "))*" + GetVariableName("Rad") + ";");
                                                            BackString.Append("NX=CX+(CW*(" + ToDoubleString(Curve.Center.X) + "+(" + ToDoubleString(Curve.Radius) + "*Math.cos(NA))));");
                                                            BackString.Append("NY=CY+(CH*(" + ToDoubleString(Curve.Center.Y) + "+(" + ToDoubleString(Curve.Radius) + "*Math.sin(NA))));");
                                                            IsCurve = true;
                                                        }
                                                    }
                                                    if (!IsCurve)
                                                    {
                                                        // An axis that does not change between the two
                                                        // frames gets a constant instead of a Pos
                                                        // expression.
                                                        if (CF.X == NF.X)
                                                            BackString.Append("NX=CX+(CW*" + ToDoubleString(CF.X) + ");");
                                                        else
                                                            BackString.Append("NX=CX+(CW*(" + ToDoubleString(CF.X) + "+(Pos*" + ToDoubleString(NF.X - CF.X) + ")));");
                                                        if (CF.Y == NF.Y)
                                                            BackString.Append("NY=CY+(CH*" + ToDoubleString(CF.Y) + ");");
                                                        else
                                                            BackString.Append("NY=CY+(CH*(" + ToDoubleString(CF.Y) + "+(Pos*" + ToDoubleString(NF.Y - CF.Y) + ")));");
                                                    }
                                                }
                                                // Child positions are rotated by the parent's angle
                                                // around the centre X,Y, after any pivot shift. At
                                                // runtime a zero angle skips the call.
                                                BackString.Append("if(Angle!=0){Point=" + GetFunctionName("RotateAP", HED) + "(NX,NY,X,Y,Angle);NX=Point.X;NY=Point.Y;}");
                                                // A nested timeline recurses into its own
                                                // ShowTimeline with ParentId+ItemId as the new
                                                // parent and MovieSpeed multiplied by this parent's
                                                // Details.Speed. Other items go to ShowSprite with
                                                // the show/hide type from GetShowHideType.
                                                if(SpriteItem.Type == LibraryItemTypes.Timeline)//Use Timeline
                                                    BackString.Append(GetFunctionName("ShowTimeline" + MySprite.ItemName, HED) + "(Span,MovieSpeed*window[ParentId+\\\"Details\\\"].Speed,ParentId+\\\"" + ItemId + "\\\"");
                                                else
                                                    BackString.Append(GetFunctionName("ShowSprite", HED) + "(" + (int)GetShowHideType(MyMovie, SpriteItem) + ",window[ParentId+\\\"" + ItemId + "\\\"]");
                                                if(NF == null || !CF.Transition)
                                                {
                                                    BackString.Append(",NX,NY");
                                                    // Without AllowFlip the zoom is made positive, so a
                                                    // negative zoom cannot mirror the item. Sizes are CW
                                                    // or CH times zoom times IW or IH; for example,
                                                    // CW=0.5 with ZoomX=1.5 gives 75.
                                                    if(!SpriteItem.AllowFlip)
                                                        BackString.Append(",CW*" + ToDoubleString(Math.Abs(CF.ZoomX) * IW)  + ",CH*" + ToDoubleString(Math.Abs(CF.ZoomY) * IH));
                                                    else
                                                        BackString.Append(",CW*" + ToDoubleString(CF.ZoomX * IW) + ",CH*" + ToDoubleString(CF.ZoomY * IH));
                                                    BackString.Append(",Opacity*" + CF.Opacity);

                                                    // RotateDivision picks the angle argument: 360 sends
                                                    // 0, 90 wraps the sum in ToNinety, and any other
                                                    // value adds the frame angle to the parent's angle.
                                                    if(SpriteItem.RotateDivision(MyMovie) == 360)
                                                        BackString.Append(",0");
                                                    else if (SpriteItem.RotateDivision(MyMovie) == 90)
                                                        BackString.Append("," + GetFunctionName("ToNinety", HED) + "(Angle+" + CF.Angle + ")");
                                                    else
                                                        BackString.Append(",Angle+" + ToDoubleString(CF.Angle));
                                                    // Skew is not passed to nested timelines, whose
                                                    // ShowTimeline signature has no skew parameters.
                                                    if(HasSkew && SpriteItem.Type != LibraryItemTypes.Timeline)
                                                    {
                                                        BackString.Append("," + CF.SkewX);
                                                        BackString.Append("," + CF.SkewY);
                                                    }
                                                    // The pivot angle is passed unchanged while the
                                                    // radius is scaled by CR, so pivot orbits grow or
                                                    // shrink with the parent's width.
                                                    if(HasPivot)
                                                    {
                                                        BackString.Append("," + ToDoubleString(CF.CAngle));
                                                        BackString.Append(",CR*" + ToDoubleString(CF.CRadius));
                                                    }
                                                }
                                                else
                                                {
                                                    // The tweened branch interpolates each property as
                                                    // start+(Pos*(end-start)) and emits a constant
                                                    // wherever start and end are equal.
                                                    BackString.Append(",NX,NY");
                                                    if(!SpriteItem.AllowFlip)
                                                    {
                                                        if(CF.ZoomX == NF.ZoomX)
                                                            BackString.Append(",CW*" + ToDoubleString(Math.Abs(CF.ZoomX) * IW));
                                                        else
                                                            BackString.Append(",CW*(" + ToDoubleString(Math.Abs(CF.ZoomX) * IW) + "+(Pos*" + ToDoubleString((Math.Abs(NF.ZoomX) * IW) - (Math.Abs(CF.ZoomX) * IW)) + "))");
                                                        if(CF.ZoomY == NF.ZoomY)
                                                            BackString.Append(",CH*" + ToDoubleString(Math.Abs(CF.ZoomY) * IH));
                                                        else
                                                            BackString.Append(",CH*(" + ToDoubleString(Math.Abs(CF.ZoomY) * IH) + "+(Pos*" + ToDoubleString((Math.Abs(NF.ZoomY) * IH) - (Math.Abs(CF.ZoomY) * IH)) + "))");
                                                    }
                                                    else
                                                    {
                                                        if (CF.ZoomX == NF.ZoomX)
                                                            BackString.Append(",CW*" + ToDoubleString(CF.ZoomX * IW));
                                                        else
                                                            BackString.Append(",CW*(" + ToDoubleString(CF.ZoomX * IW) + "+(Pos*" + ToDoubleString((NF.ZoomX * IW) - (CF.ZoomX * IW)) + "))");
                                                        if (CF.ZoomY == NF.ZoomY)
                                                            BackString.Append(",CH*" + ToDoubleString(CF.ZoomY * IH));
                                                        else
                                                            BackString.Append(",CH*(" + ToDoubleString(CF.ZoomY * IH) + "+(Pos*" + ToDoubleString((NF.ZoomY * IH) - (CF.ZoomY * IH)) + "))");
                                                    }
                                                    if (CF.Opacity == NF.Opacity)
                                                        BackString.Append(",Opacity*" + CF.Opacity);
                                                    else
                                                        BackString.Append(",Opacity*(" + CF.Opacity + "+(Pos*" + ToDoubleString((NF.Opacity) - (CF.Opacity)) + "))");
                                                    // CalculateRotate may move EndAngle by one turn to
                                                    // match the chosen direction. Only the adjusted
                                                    // EndAngle is used below, with CF.Angle as the
                                                    // start.
                                                    double EndAngle = NF.Angle;
                                                    double StartAngle = CF.Angle;
                                                    bool Forward = CalculateRotate(CF.RotateDir, ref StartAngle, ref EndAngle);
                                                    // Scrolling TextBox items and items with
                                                    // RotateDivision 360 receive angle 0 whatever the
                                                    // frames hold.
                                                    if(SpriteItem.Type == LibraryItemTypes.TextBox && ((TextBox)SpriteItem).Scroll)
                                                        BackString.Append(",0");
                                                    else if(SpriteItem.RotateDivision(MyMovie) == 360)
                                                        BackString.Append(",0");
                                                    else if(SpriteItem.RotateDivision(MyMovie) == 0)
                                                    {
                                                        if (CF.Rotations == 0)
                                                        {
                                                            if (CF.Angle == EndAngle)
                                                                BackString.Append(",Angle+" + ToDoubleString(CF.Angle));
                                                            else
                                                                BackString.Append(",Angle+" + ToDoubleString(CF.Angle) + "+(Pos*" + ToDoubleString(EndAngle - CF.Angle) + ")");
                                                        }
                                                        else if (Forward)
                                                            BackString.Append(",Angle+" + ToDoubleString(CF.Angle) + "+(Pos*" + ToDoubleString((EndAngle + CF.Rotations * 360) - CF.Angle) + ")");
                                                        else
                                                            BackString.Append(",Angle+" + ToDoubleString(CF.Angle) + "+(Pos*" + ToDoubleString((EndAngle - CF.Rotations * 360) - CF.Angle) + ")");
                                                    }
                                                    else
                                                    {
                                                        // Any other division tweens the same way but passes
                                                        // the result through ToNinety.
                                                        if (CF.Rotations == 0)
                                                        {
                                                            if (CF.Angle == EndAngle)
                                                                BackString.Append("," + GetFunctionName("ToNinety", HED) + "(Angle+" + CF.Angle + ")");
                                                            else
                                                                BackString.Append("," + GetFunctionName("ToNinety", HED) + "(Angle+" + CF.Angle + "+(Pos*" + ToDoubleString(EndAngle - CF.Angle) + "))");
                                                        }
                                                        else if (Forward)
                                                            BackString.Append("," + GetFunctionName("ToNinety", HED) + "(Angle+" + CF.Angle + "+(Pos*" + ToDoubleString((EndAngle + CF.Rotations * 360) - CF.Angle) + "))");
                                                        else
                                                            BackString.Append("," + GetFunctionName("ToNinety", HED) + "(Angle+" + CF.Angle + "+(Pos*" + ToDoubleString((EndAngle - CF.Rotations * 360) - CF.Angle) + "))");
                                                    }
                                                    // Skew is interpolated like the other properties but
                                                    // is emitted only for non-timeline items under
                                                    // HasSkew.
                                                    if (HasSkew && SpriteItem.Type != LibraryItemTypes.Timeline)
                                                    {
                                                        if (NF.SkewX == CF.SkewX)
                                                            BackString.Append("," + CF.SkewX);
                                                        else
                                                            BackString.Append("," + CF.SkewX + "+(Pos*" + (NF.SkewX - CF.SkewX) + ")");
                                                        if (NF.SkewY == CF.SkewY)
                                                            BackString.Append("," + CF.SkewY);
                                                        else
                                                            BackString.Append("," + CF.SkewY + "+(Pos*" + (NF.SkewY - CF.SkewY) + ")");
                                                    }
                                                    if(HasPivot)
                                                    {
                                                        if (NF.CAngle == CF.CAngle)
                                                            BackString.Append("," + ToDoubleString(CF.CAngle));
                                                        else
                                                            BackString.Append("," + ToDoubleString(CF.CAngle) + "+(Pos*" + ToDoubleString(NF.CAngle - CF.CAngle) + ")");
                                                        if (NF.CRadius == CF.CRadius)
                                                            BackString.Append(",CR*" + ToDoubleString(CF.CRadius));
                                                        else
                                                            BackString.Append(",CR*(" + ToDoubleString(CF.CRadius) + "+(Pos*" + ToDoubleString(NF.CRadius - CF.CRadius) + "))");
                                                    }
                                                }
                                                // FontBorderParams ends the argument list. For
                                                // nested timelines it returns an empty string, which
                                                // keeps the call aligned with the ShowTimeline
                                                // signature.
                                                BackString.Append(FontBorderParams(SpriteItem, null));
                                                BackString.Append(");");
                                                // Image viewers, shapes, sliders and grids also call
                                                // their own update function, passed through
                                                // IsSpriteVisible with the TTime variable name. Only
                                                // the slider update receives the speed scaled by the
                                                // parent's Details.Speed.
                                                if (SpriteItem.Type == LibraryItemTypes.ImageViewer)
                                                    BackString.Append(IsSpriteVisible(MySprite, "TTime", GetFunctionName("IVUpdate" + MySprite.ItemName, HED) + "(ParentId+\\\"" + ItemId + "\\\",Span,MovieSpeed);"));
                                                else if (SpriteItem.Type == LibraryItemTypes.Shape)
                                                    BackString.Append(IsSpriteVisible(MySprite, "TTime", GetFunctionName("SLUpdate" + MySprite.ItemName, HED) + "(ParentId+\\\"" + ItemId + "\\\",Span,MovieSpeed);"));
                                                else if (SpriteItem.Type == LibraryItemTypes.ImageSlider)
                                                     BackString.Append(IsSpriteVisible(MySprite, "TTime", GetFunctionName("ISUpdate" + MySprite.ItemName, HED) + "(ParentId+\\\"" + ItemId + "\\\",Span,MovieSpeed*window[ParentId+\\\"Details\\\"].Speed);"));
                                                else if (SpriteItem.Type == LibraryItemTypes.ImageGrid)
                                                    BackString.Append(IsSpriteVisible(MySprite, "TTime", GetFunctionName("IGUpdate" + MySprite.ItemName, HED) + "(ParentId+\\\"" + ItemId + "\\\",Span,MovieSpeed);"));
                                            }
                                            else
                                                BackString.Append(GetFunctionName("HideSprite", HED) + "(" + (int)GetShowHideType(MyMovie, SpriteItem) + ",window[ParentId+\\\"" + ItemId + "\\\"]);");
                                            // Closes the frame's if-block and its B+= line.
                                            BackString.Append("}" + HED.ER + "\";" + HED.E);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // After all sprites have been handled, the per-timeline TUpdate function runs with
                // the same parent, span and speed.
                BackString.Append("B+=\"" + GetFunctionName("TUpdate" + LId, HED) + "(ParentId,Span,MovieSpeed);" + HED.ER + "\";" + HED.E);
                BackString.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                // HideTimeline(ParentId) hides every qualifying sprite of every scene. Unlike
                // ShowTimeline it does not require UseTimeline, so sprites skipped there are still
                // hidden here.
                BackString.Append("B+=\"function " + GetFunctionName("HideTimeline" + LId, HED) + "(ParentId){" + HED.ER + "\";" + HED.E);
                for(int X = 0; X < TD.SceneCount; X++)
                {
                    MyScene = TD[X];
                    for (int i = MyScene.LayerCount - 1; i >= 0; i--)
                    {
                        if (MyScene[i].HasVisibleSprites())
                        {
                            for (int j = MyScene[i].Count - 1; j >= 0; j--)
                            {
                                MySprite = MyScene[i][j];
                                if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && TD.Library.Contains(MySprite.ItemName))
                                {
                                    SpriteItem = TD.Library[MySprite.ItemName];
                                    if (SpriteItem.Type != LibraryItemTypes.Video && SpriteItem.Type != LibraryItemTypes.Sound && SpriteItem.Type != LibraryItemTypes.ScrollBar)
                                    {
                                        ItemId = "C" + X + "L" + i + "S" + j;
                                        BackString.Append("B+=\"" + GetFunctionName("HideSprite", HED) + "(" + (int)GetShowHideType(MyMovie, SpriteItem) + ",window[ParentId+\\\"" + ItemId + "\\\"]);" + HED.ER + "\";" + HED.E);
                                    }
                                }
                            }
                        }
                    }
                }
                BackString.Append("B+=\"}" + HED.ER + "\";" + HED.E);
            }
            return BackString.ToString();
        }
        #endregion

        #region Sub Print Functions
        /// <summary>
        /// Used to work out the rotation direction and adjust the end angle to match it.
        /// </summary>
        /// <param name="RotateDir">The rotation direction to check for.</param>
        /// <param name="StartAngle">The start angle of the rotation.</param>
        /// <param name="EndAngle">The end angle of the rotation.</param>
        /// <returns>Returns true if the rotation goes forward.</returns>
        private static bool CalculateRotate(RotationDirection RotateDir, ref double StartAngle, ref double EndAngle)
        {
            double Count2 = 0;
            // InitialEndAngle holds the start angle, which is the reference the end angle is moved
            // past below.
            double InitialEndAngle = StartAngle;
            bool Forward = false;
            // Clockwise always goes forward; any direction other than the three listed leaves
            // Forward false.
            switch (RotateDir)
            {
                case RotationDirection.Clockwise:
                    Forward = true;
                    break;
                // Quickest compares the forward and backward distances and takes the one with
                // fewer degrees. For example, start 10 and end 350 give forward 340 and backward
                // 20, so Forward is false.
                case RotationDirection.Quickest:
                    if (EndAngle > StartAngle)
                    {
                        double Count1 = EndAngle - StartAngle;
                        Count2 = StartAngle - (EndAngle - 360);
                        Forward = Count1 < Count2;
                    }
                    else
                    {
                        double Count1 = StartAngle - EndAngle;
                        Count2 = EndAngle - (StartAngle - 360);
                        Forward = Count1 > Count2;
                    }
                    break;
                // Shortest uses the reversed comparisons. For start 10 and end 350 it sets Forward
                // true and keeps the end at 350, a 340-degree turn.
                case RotationDirection.Shortest:
                    if (EndAngle > StartAngle)
                    {
                        double Count1 = EndAngle - StartAngle;
                        Count2 = StartAngle - (EndAngle - 360);
                        Forward = Count1 > Count2;
                    }
                    else
                    {
                        double Count1 = StartAngle - EndAngle;
                        Count2 = EndAngle - (StartAngle - 360);
                        Forward = Count1 < Count2;
                    }
                    break;
            }
            // The end angle is moved by one turn so it lies on the chosen side of the start. Going
            // forward with the end below the start adds 360; going backward with the end above the
            // start subtracts 360. For example, start 10, end 350, backward gives -10.
            if (Forward)
            {
                if (EndAngle < InitialEndAngle)
                    EndAngle = EndAngle + 360;
            }
            else
            {
                if (EndAngle > InitialEndAngle)
                    EndAngle = EndAngle - 360;
            }
            return Forward;
        }

        /// <summary>
        /// Used to print the font size and border width parameters for objects.
        /// </summary>
        /// <param name="Item">The item details that need checking.</param>
        /// <param name="ItemId">The item id if the item has one. Not needed for print code, but used in state codes.</param>
        /// <returns>Returns the string containing the font size and border print code.</returns>
        private static string FontBorderParams(ILibraryItem Item, string ItemId)
        {
            HCStringBuilder BackString = new HCStringBuilder();
            // Timeline items get no extra arguments. Every other type gets exactly two values,
            // font size then border width, in the same slots UpdateStates fills from FontSize and
            // BorderWidth.
            if(Item.Type != LibraryItemTypes.Timeline)
            {
                // A Text item's font size is positive only under Width scaling. Fit and
                // ConvertToImage send 0, and any other scaling sends the size negated, so the sign
                // separates Width scaling from the rest.
                if(Item.Type == LibraryItemTypes.Text)
                {
                    Text SI = (Text)Item;
                    if (SI.ConvertToImage)
                        BackString.Append(",0,0");
                    else if (SI.TextScale == TextScaleTypes.Width)
                        BackString.Append("," + ToDoubleString(SI.Font.FontSize) + ",0");
                    else if (SI.TextScale == TextScaleTypes.Fit)
                        BackString.Append(",0,0");
                    else
                        BackString.Append("," + ToDoubleString(-SI.Font.FontSize) + ",0");
                }
                else if(Item.Type == LibraryItemTypes.TextBox)
                {
                    TextBox SI = (TextBox)Item;
                    // With an ItemId, the font size comes from a script variable named ItemId
                    // followed by FontSize rather than a literal. The only call in this file
                    // passes null, so the literal branch is used there.
                    if (!string.IsNullOrEmpty(ItemId))
                    {
                        if (SI.TextScale == TextScaleTypes.Width)
                            BackString.Append("," + ItemId + "FontSize,0");
                        else if (SI.TextScale == TextScaleTypes.Fit)
                            BackString.Append(",0,0");
                        else
                            BackString.Append(",-" + ItemId + "FontSize,0");
                    }
                    else
                    {
                        if (SI.TextScale == TextScaleTypes.Width)
                            BackString.Append("," + ToDoubleString(SI.Font.FontSize) + ",0");
                        else if (SI.TextScale == TextScaleTypes.Fit)
                            BackString.Append(",0,0");
                        else
                            BackString.Append(",-" + ToDoubleString(SI.Font.FontSize) + ",0");
                    }
                }
                else if(Item.Type == LibraryItemTypes.InputText || Item.Type == LibraryItemTypes.InputPassword || Item.Type == LibraryItemTypes.InputTextArea)
                {
                    // Input fields follow the same sign rule for the font size and report the
                    // border width only when a border type is set, otherwise 0.
                    InputText SI = (InputText)Item;
                    if (SI.TextScale == TextScaleTypes.Width)
                        BackString.Append("," + ToDoubleString(SI.Font.FontSize) ?? "");
                    else if (SI.TextScale == TextScaleTypes.Fit)
                        BackString.Append(",0");
                    else
                        BackString.Append(",-" + ToDoubleString(SI.Font.FontSize) ?? "");

                    if (SI.BorderType != BorderTypes.None)
                        BackString.Append("," + SI.BorderWidth);
                    else
                        BackString.Append(",0");
                }
                else if(Item.Type == LibraryItemTypes.InputSelect)
                {
                    InputSelect SI = (InputSelect)Item;
                    if (SI.TextScale == TextScaleTypes.Width)
                        BackString.Append("," + ToDoubleString(SI.Font.FontSize) ?? "");
                    else if (SI.TextScale == TextScaleTypes.Fit)
                        BackString.Append(",0");
                    else
                        BackString.Append(",-" + ToDoubleString(SI.Font.FontSize) ?? "");

                    if (SI.BorderType != BorderTypes.None)
                        BackString.Append("," + SI.BorderWidth);
                    else
                        BackString.Append(",0");
                }
                else if (Item.Type == LibraryItemTypes.Link)
                {
                    Link SI = (Link)Item;
                    if (!string.IsNullOrEmpty(ItemId))
                    {
                        if (SI.TextScale == TextScaleTypes.Width)
                            BackString.Append("," + ItemId + "FontSize,0");
                        else if (SI.TextScale == TextScaleTypes.Fit)
                            BackString.Append(",0,0");
                        else
                            BackString.Append(",-" + ItemId + "FontSize,0");
                    }
                    else
                    {
                        if (SI.TextScale == TextScaleTypes.Width)
                            BackString.Append("," + ToDoubleString(SI.Font.FontSize) + ",0");
                        else if (SI.TextScale == TextScaleTypes.Fit)
                            BackString.Append(",0,0");
                        else
                            BackString.Append(",-" + ToDoubleString(SI.Font.FontSize) + ",0");
                    }
                }
                else if (Item.Type == LibraryItemTypes.ImageViewer)
                {
                    // Image viewers, grids, HTML items and lines send no font size, and send the
                    // border width only when a border type is set.
                    if (((ImageViewer)Item).BorderType != BorderTypes.None)
                        BackString.Append(",0," + ((ImageViewer)Item).BorderWidth);
                    else
                        BackString.Append(",0,0");
                }
                else if (Item.Type == LibraryItemTypes.ImageGrid)
                {
                    if (((ImageGrid)Item).BorderType != BorderTypes.None)
                        BackString.Append(",0," + ((ImageGrid)Item).BorderWidth);
                    else
                        BackString.Append(",0,0");
                }
                else if (Item.Type == LibraryItemTypes.HTML)
                {
                    if (((HTMLItem)Item).BorderType != BorderTypes.None)
                        BackString.Append(",0," + ((HTMLItem)Item).BorderWidth);
                    else
                        BackString.Append(",0,0");
                }
                else if (Item.Type == LibraryItemTypes.Line)
                {
                    if (((Line)Item).BorderType != BorderTypes.None)
                        BackString.Append(",0," + ((Line)Item).BorderWidth);
                    else
                        BackString.Append(",0,0");
                }
                else if (Item.Type == LibraryItemTypes.TextButton || Item.Type == LibraryItemTypes.ImageButton)
                {
                    Button Btn = (Button)Item;
                    // Only ListBox-filled buttons pass a size, their font size, together with the
                    // border width; other buttons send 0,0.
                    if (Btn.FillType == ButtonFillTypes.ListBox)
                    {
                        int Headerheight = Btn.Font.FontSize;
                        BackString.Append("," + ToDoubleString(Headerheight * 1) + "," + ((Button)Item).BorderWidth);
                    }
                    else
                        BackString.Append(",0,0");
                }
                else
                    BackString.Append(",0,0");
            }
            return BackString.ToString();
        }
        #endregion
    }
}
