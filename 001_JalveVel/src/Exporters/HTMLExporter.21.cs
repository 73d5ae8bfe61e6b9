using QuataRex.Animation;
using SolbeRia;

namespace JalveVel.Exporters
{
	internal partial class HTMLExporter
	{
		/// <summary>
		/// Writes the page functions ShowSprite and HideSprite. ShowSprite(Type,Sprite,X,Y,W,H,
		/// Opacity,Angle[,SkewX,SkewY][,CAngle,CRadius],FontSize,BorderWidth) places an item by its
		/// centre and size in movie units (a negative size flips it), scaled by PScale; the skew
		/// and pivot arguments exist only when the movie uses them, as the callers write them.
		/// FontSize above zero scales with the page, below zero is a fixed size, zero sets none.
		/// The inline style is written whole, so custom styles kept in the cstyle attribute are
		/// added back.
		/// </summary>
		private static string ShowHideSprite(Movie MyMovie, string Name, HTMLExporterDetails HED)
		{
			HCStringBuilder B = new HCStringBuilder();
			string P = GetVariableName("PScale");
			string PX = GetVariableName("PX");
			B.Append("B+=\"function " + GetFunctionName("HideSprite", HED) + "(Type,S){if(S){S.style.display=" + GetVariableName("Hidden") + ";}}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"function " + GetFunctionName("ShowSprite", HED) + "(Type,S,X,Y,W,H,O,A");
			if (HasSkew) B.Append(",SX,SY");
			if (HasPivot) B.Append(",CA,CR");
			B.Append(",FS,BW){" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"if(!S){return;}" + HED.ER + "\";" + HED.E);
			// A pivot moves the centre out along the pivot angle, as ShowTimeline does.
			if (HasPivot)
				B.Append("B+=\"if(CR>0){var PA=(CA+A)*" + GetVariableName("Rad") + ";X+=CR*Math.cos(PA);Y+=CR*Math.sin(PA);}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"var FH=W<0,FV=H<0;W=Math.abs(W);H=Math.abs(H);" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"var St=\\\"display:block;position:absolute;left:\\\"+((X-(W/2))*" + P + ")+" + PX + "+\\\";top:\\\"+((Y-(H/2))*" + P + ")+" + PX
				+ "+\\\";width:\\\"+(W*" + P + ")+" + PX + "+\\\";height:\\\"+(H*" + P + ")+" + PX + "+\\\";\\\";" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"if(FS>0){St+=\\\"font-size:\\\"+(FS*" + P + ")+" + PX + "+\\\";\\\";}else if(FS<0){St+=\\\"font-size:\\\"+(-FS)+" + PX + "+\\\";\\\";}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"if(BW>0){St+=\\\"border-width:\\\"+Math.max(1,BW*" + P + ")+" + PX + "+\\\";\\\";}" + HED.ER + "\";" + HED.E);
			bool HasTransform = HasRotate || HasFlipH || HasFlipV || HasSkew;
			if (!HED.IsHTML5)
			{
				// Old IE has no transforms or opacity; filters turn by quarter turns and fade.
				B.Append("B+=\"if(IE>-1&&IE<9){" + HED.ER + "\";" + HED.E);
				if (HasOpacity)
					B.Append("B+=\"if(O<100){St=" + GetFunctionName("AddFilter", HED) + "(St,\\\"Alpha(opacity=\\\"+Math.round(O)+\\\")\\\");}" + HED.ER + "\";" + HED.E);
				if (HasRotate)
					B.Append("B+=\"var R=Math.round((((A%360)+360)%360)/90)%4;if(R>0){St=" + GetFunctionName("AddFilter", HED) + "(St,\\\"BasicImage(rotation=\\\"+R+\\\")\\\");}" + HED.ER + "\";" + HED.E);
				B.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
			}
			if (HasOpacity)
				B.Append("B+=\"if(O<100){St+=\\\"opacity:\\\"+(O/100)+\\\";\\\";}" + HED.ER + "\";" + HED.E);
			if (HasTransform)
			{
				B.Append("B+=\"var T=\\\"\\\";" + HED.ER + "\";" + HED.E);
				if (HasRotate)
					B.Append("B+=\"if(A!=0){T+=\\\"rotate(\\\"+A+\\\"deg) \\\";}" + HED.ER + "\";" + HED.E);
				if (HasSkew)
					B.Append("B+=\"if(SX!=0||SY!=0){T+=\\\"skew(\\\"+SX+\\\"deg,\\\"+SY+\\\"deg) \\\";}" + HED.ER + "\";" + HED.E);
				if (HasFlipH || HasFlipV)
					B.Append("B+=\"if(FH||FV){T+=\\\"scale(\\\"+(FH?-1:1)+\\\",\\\"+(FV?-1:1)+\\\")\\\";}" + HED.ER + "\";" + HED.E);
				B.Append("B+=\"if(T!=\\\"\\\"){St=" + GetFunctionName("AddTransform", HED) + "(St,T);}" + HED.ER + "\";" + HED.E);
			}
			if (!HED.IsHTML5)
				B.Append("B+=\"}" + HED.ER + "\";" + HED.E);
			if (HasCustomStyles)
				B.Append("B+=\"var CS=S.getAttribute('cstyle');if(CS){St+=CS;}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"S.style.cssText=St;" + HED.ER + "\";" + HED.E);
			// A web page keeps its frame the size of the item.
			B.Append("B+=\"if(Type==" + (int)ShowHideTypes.WebPage + "&&S.firstChild&&S.firstChild.style){S.firstChild.style.width=(W*" + P + ")+" + PX + ";S.firstChild.style.height=(H*" + P + ")+" + PX + ";}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"}" + HED.ER + "\";" + HED.E);
			return B.ToString();
		}
	}
}
