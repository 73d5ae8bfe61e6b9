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

		/// <summary>
		/// Writes the page functions ShowScene, LoadScene, NextScene and PreviousScene.
		/// ShowScene(S,Clip) lays the scene out on the page as GetMouse maps the mouse back, and
		/// sets PScale. LoadScene(Index,Start,Play) shows scene Index (0-based) from time Start;
		/// NextScene and PreviousScene wrap round and keep the play state.
		/// </summary>
		private static string SceneFunctions(Movie MyMovie, HTMLExporterDetails HED)
		{
			HCStringBuilder B = new HCStringBuilder();
			string P = GetVariableName("PScale"), PX = GetVariableName("PX"), PW = GetVariableName("PageWidth"), PH = GetVariableName("PageHeight");
			MovieScale Value = MyMovie.Scale;
			// Scale and the share of the spare width and height left of and above the movie.
			string Scale = "1";
			if (Value == MovieScale.Fill || (Value >= MovieScale.FillTopLeft && Value <= MovieScale.FillLeft))
				Scale = "Math.max(" + PW + "/" + MyMovie.Width + "," + PH + "/" + MyMovie.Height + ")";
			else if (Value == MovieScale.Fit || (Value >= MovieScale.FitTopLeft && Value <= MovieScale.FitLeft))
				Scale = "Math.min(" + PW + "/" + MyMovie.Width + "," + PH + "/" + MyMovie.Height + ")";
			else if (Value == MovieScale.HorizontalDocument || Value == MovieScale.VerticalDocument)
				Scale = PW + "/" + MyMovie.Width;
			string FX = "0", FY = "0";
			switch (MyMovie.Scale)
			{
				case MovieScale.MiddleNoScaling: case MovieScale.ShowAll: case MovieScale.ShowAllFitContent: FX = ".5"; FY = ".5"; break;
				case MovieScale.StretchMin: case MovieScale.BorderStretchWideMax: case MovieScale.DoNotBorderStretchWideMax: FX = ".5"; break;
				case MovieScale.StretchWideMin: case MovieScale.BorderStretchXYMax: case MovieScale.DoNotBorderStretchXYMax: FX = "1"; break;
				case MovieScale.StretchWideMax: case MovieScale.BorderStretchYMinMaxX: case MovieScale.DoNotBorderStretchYMinMaxX: FX = "1"; FY = ".5"; break;
				case MovieScale.StretchXYMax: case MovieScale.BorderStretchYMinMaxY: case MovieScale.DoNotBorderStretchYMinMaxY: FX = "1"; FY = "1"; break;
				case MovieScale.StretchYMinMaxX: case MovieScale.BorderStretchMinMaxX: case MovieScale.DoNotBorderStretchMinMaxX: FX = ".5"; FY = "1"; break;
				case MovieScale.StretchYMax: case MovieScale.BorderStretchMinMaxY: case MovieScale.DoNotBorderStretchMinMaxY: FY = "1"; break;
				case MovieScale.StretchYMin: case MovieScale.BorderStretchWideMinMaxY: case MovieScale.DoNotBorderStretchWideMinMaxY: FY = ".5"; break;
			}
			B.Append("B+=\"function " + GetFunctionName("ShowScene", HED) + "(S,Clip){if(!S){return;}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"" + P + "=" + Scale + ";var W=" + MyMovie.Width + "*" + P + ",H=" + MyMovie.Height + "*" + P + ";" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"S.style.cssText=\\\"display:block;position:absolute;left:\\\"+((" + PW + "-W)*" + FX + ")+" + PX + "+\\\";top:\\\"+((" + PH + "-H)*" + FY + ")+" + PX
				+ "+\\\";width:\\\"+W+" + PX + "+\\\";height:\\\"+H+" + PX + "+\\\";overflow:\\\"+(Clip?\\\"hidden\\\":\\\"visible\\\");" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"}" + HED.ER + "\";" + HED.E);
			string Scene = GetVariableName("Scene"), Scenes = GetVariableName("Scenes"), Current = GetVariableName("CurrentScene");
			B.Append("B+=\"function " + GetFunctionName("LoadScene", HED) + "(Index,Start,Play){if(Index<0||Index>=" + Scenes + "){return;}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"if(" + Current + "){" + Current + ".style.display=" + GetVariableName("Hidden") + ";}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"" + Scene + "=Index;" + Current + "=" + GetFunctionName("GetNode", HED) + "(\\\"C\\\"+Index);" + GetVariableName("CurrentSceneLength") + "=" + GetVariableName("SceneLengths") + "[Index];" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"" + GetVariableName("Time") + "=Start;" + GetVariableName("Playing") + "=Play;" + GetFunctionName("ShowScene", HED) + "(" + Current + "," + Tools.StringToLower(MyMovie.Clip.ToString()) + ");}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"function " + GetFunctionName("NextScene", HED) + "(){" + GetFunctionName("LoadScene", HED) + "((" + Scene + "+1)%" + Scenes + ",0," + GetVariableName("Playing") + ");}" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"function " + GetFunctionName("PreviousScene", HED) + "(){" + GetFunctionName("LoadScene", HED) + "((" + Scene + "+" + Scenes + "-1)%" + Scenes + ",0," + GetVariableName("Playing") + ");}" + HED.ER + "\";" + HED.E);
			return B.ToString();
		}
	}
}
