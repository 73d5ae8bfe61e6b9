/*
 * Builds the runtime JavaScript for an HTML export, emitting only the functions that the movie's
 * scripts asked for. AddScripts reads each key of ScriptsUsed and appends that function's source
 * as a B+="..."; statement. It raises flags for shared helpers (script-id lookup, BoolToInt,
 * placeholder clearing, XML requests, custom styles) and emits each of those once, after the main
 * loop. Video and sound functions come from separate passes that wrap alternative implementations
 * in runtime if/else statements, so the exported page keeps one set. As a side effect it sets
 * class fields such as HasScenes, HasToggle and HasCustomStyles.
 */
using System;
using System.Collections.Generic;
using JalveVel.Forms;
using SolbeRia;
using SolbeRia.Languages;
using QuataRex.Animation;

namespace JalveVel.Exporters
{
	internal partial class HTMLExporter
	{
		/// <summary>
		/// Returns the generated script text. Only the keys of ScriptsUsed are read; the bool
		/// values are never used, and a key matching no case emits nothing. Functions appear in the
		/// dictionary's enumeration order. When ScriptsUsed is empty the whole generation block is
		/// skipped, but audio functions are still appended if HED.SoundsUsed has entries. NewMovie
		/// supplies values baked in at export time: movie size, bounds expressions and the scene
		/// tree walked for placeholder clearing.
		/// </summary>
		private static string AddScripts(Dictionary<string, bool> ScriptsUsed, Movie NewMovie, HTMLExporterDetails HED)
		{
			HCStringBuilder Script = new HCStringBuilder();
			// An empty ScriptsUsed skips every helper below as well, including the FindScriptId
			// and ScriptIdList output, because those are emitted only on flags that the cases
			// raise.
			if (ScriptsUsed.Count > 0)
			{
				// These flags collect requirements across all cases. A helper needed by many
				// requested functions, such as FindScriptId, is then written exactly once after
				// the loop instead of once per function, which would otherwise produce duplicate
				// definitions.
				bool DoIds = false, DoBoolToInt = false, DoPlaceHolders = false, DoXML = false;
				foreach (KeyValuePair<string, bool> Item in ScriptsUsed)
				{
					// The match is an ordinal, case-sensitive string switch, so keys must arrive
					// in the lower-case form used by these labels. For example "TimelinePlay"
					// would match nothing and add nothing.
					switch (Item.Key)
					{
						case "timelineplay":
							// Each emitted function crosses three quoting levels: the C# literal,
							// the outer JavaScript string appended to B, and the script text held
							// in B. So \\\" in C# becomes \" in the outer string and a plain quote
							// inside B. HED.ER sits inside the quotes at the end of each function,
							// and HED.E follows each outer statement. The timeline's playback
							// fields live on window[Id+"Details"], with Id obtained from
							// FindScriptId.
							Script.Append("B+=\"function TimelinePlay(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.InClip=false;Details.InLoop=false;Details.Playing=true;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinestop":
							// Stop differs from Pause by also clearing InClip and InLoop. A later
							// Resume therefore continues as plain playback rather than inside a
							// clip or loop.
							Script.Append("B+=\"function TimelineStop(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.InClip=false;Details.InLoop=false;Details.Playing=false;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelineresume":
							// Only Playing is changed, so any clip or loop bounds set earlier stay
							// in force when playback continues.
							Script.Append("B+=\"function TimelineResume(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.Playing=true;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinepause":
							Script.Append("B+=\"function TimelinePause(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.Playing=false;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinegotoandplay":
							// Jumps by writing Time directly and drops clip and loop mode before
							// playing. GotoAndStop below is identical except that Playing ends
							// false.
							Script.Append("B+=\"function TimelineGotoAndPlay(ScriptId,NewTime){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.InClip=false;Details.InLoop=false;Details.Time=NewTime;Details.Playing=true;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinegotoandstop":
							Script.Append("B+=\"function TimelineGotoAndStop(ScriptId,NewTime){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.InClip=false;Details.InLoop=false;Details.Time=NewTime;Details.Playing=false;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelineplayclip":
							// Clip mode sets the current Time to NewStart and records EndTime.
							// StartTime is left untouched, unlike the loop variants, which need a
							// start to return to.
							Script.Append("B+=\"function TimelinePlayClip(ScriptId,NewStart,NewEnd){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.InClip=true;Details.InLoop=false;Details.Time=NewStart;Details.EndTime=NewEnd;Details.Playing=true;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelineplayloop":
							// Loop mode writes both Time and StartTime from NewStart, so the first
							// pass and every repeat begin at the same point.
							Script.Append("B+=\"function TimelinePlayLoop(ScriptId,NewStart,NewEnd){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.InClip=false;Details.InLoop=true;Details.Time=NewStart;Details.StartTime=NewStart;Details.EndTime=NewEnd;Details.Playing=true;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelineplaythenloop":
							// Playback starts at NewStart, but StartTime is set to NewStartLoop.
							// For example (0,30,90) sets Time=0, StartTime=30 and EndTime=90, so
							// the intro section runs before the loop start.
							Script.Append("B+=\"function TimelinePlayThenLoop(ScriptId,NewStart,NewStartLoop,NewEnd){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.InClip=false;Details.InLoop=true;Details.Time=NewStart;Details.StartTime=NewStartLoop;Details.EndTime=NewEnd;Details.Playing=true;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinegettime":
							// Returns the raw, possibly fractional Time. TimelineGetFrame below
							// truncates it instead.
							Script.Append("B+=\"function TimelineGetTime(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];return Details.Time;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinesettime":
							Script.Append("B+=\"function TimelineSetTime(ScriptId,Frame){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.Time=Frame;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinegetframe":
							// parseInt turns a fractional time into a whole frame, for example
							// Time 12.7 returns 12.
							Script.Append("B+=\"function TimelineGetFrame(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];return parseInt(Details.Time);}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinesetframe":
							// Frame is passed through parseInt before assignment, so a call with
							// 8.9 or "8" sets Time to 8.
							Script.Append("B+=\"function TimelineSetFrame(ScriptId,Frame){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.Time=parseInt(Frame);}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinegetspeed":
							// Speed is read and written on the Details object as given, with no
							// range check on either side.
							Script.Append("B+=\"function TimelineGetSpeed(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];return Details.Speed;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "timelinesetspeed":
							Script.Append("B+=\"function TimelineSetSpeed(ScriptId,Speed){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.Speed=Speed;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;

						case "play":
							// These root-level variants apply the same state changes as the
							// Timeline functions to movie-wide variables named through
							// GetVariableName. They need no FindScriptId and so do not raise
							// DoIds.
							Script.Append("B+=\"function Play(){" + GetVariableName("InClip") + "=false;" + GetVariableName("InLoop") + "=false;" + GetVariableName("Playing") + "=true;}" + HED.ER + "\";" + HED.E); break;
						case "stop":
							Script.Append("B+=\"function Stop(){" + GetVariableName("InClip") + "=false;" + GetVariableName("InLoop") + "=false;" + GetVariableName("Playing") + "=false;}" + HED.ER + "\";" + HED.E); break;
						case "resume":
							// Like TimelineResume, only Playing is touched.
							Script.Append("B+=\"function Resume(){" + GetVariableName("Playing") + "=true;}" + HED.ER + "\";" + HED.E); break;
						case "pause":
							Script.Append("B+=\"function Pause(){" + GetVariableName("Playing") + "=false;}" + HED.ER + "\";" + HED.E); break;
						case "gotoandplay":
							// Writes the movie-level Time and leaves clip and loop mode, mirroring
							// TimelineGotoAndPlay.
							Script.Append("B+=\"function GotoAndPlay(NewTime){" + GetVariableName("InClip") + "=false;" + GetVariableName("InLoop") + "=false;" + GetVariableName("Time") + "=NewTime;" + GetVariableName("Playing") + "=true;}" + HED.ER + "\";" + HED.E); break;
						case "gotoandstop":
							Script.Append("B+=\"function GotoAndStop(NewTime){" + GetVariableName("InClip") + "=false;" + GetVariableName("InLoop") + "=false;" + GetVariableName("Time") + "=NewTime;" + GetVariableName("Playing") + "=false;}" + HED.ER + "\";" + HED.E); break;
						case "playclip":
							// Root-level clip mode: Time and EndTime are set, StartTime is left as
							// it was.
							Script.Append("B+=\"function PlayClip(NewStart,NewEnd){" + GetVariableName("InClip") + "=true;" + GetVariableName("InLoop") + "=false;" + GetVariableName("Time") + "=NewStart;" + GetVariableName("EndTime") + "=NewEnd;" + GetVariableName("Playing") + "=true;}" + HED.ER + "\";" + HED.E); break;
						case "playloop":
							Script.Append("B+=\"function PlayLoop(NewStart,NewEnd){" + GetVariableName("InClip") + "=false;" + GetVariableName("InLoop") + "=true;" + GetVariableName("Time") + "=NewStart;" + GetVariableName("StartTime") + "=NewStart;" + GetVariableName("EndTime") + "=NewEnd;" + GetVariableName("Playing") + "=true;}" + HED.ER + "\";" + HED.E); break;
						case "playthenloop":
							// Same split start as TimelinePlayThenLoop: Time begins at NewStart,
							// while StartTime receives NewStartLoop.
							Script.Append("B+=\"function PlayThenLoop(NewStart,NewStartLoop,NewEnd){" + GetVariableName("InClip") + "=false;" + GetVariableName("InLoop") + "=true;" + GetVariableName("Time") + "=NewStart;" + GetVariableName("StartTime") + "=NewStartLoop;" + GetVariableName("EndTime") + "=NewEnd;" + GetVariableName("Playing") + "=true;}" + HED.ER + "\";" + HED.E); break;
						case "debug":
							// Logs only when window.console and its log method exist, so the call
							// is silently dropped where no console is available.
							Script.Append("B+=\"function Debug(M){if (window.console && window.console.log){window.console.log(M);}}" + HED.ER + "\";" + HED.E); break;
						case "geturl":
							// Navigates the parent window, not the movie's own frame or the top
							// window.
							Script.Append("B+=\"function GetUrl(NewUrl){parent.location=NewUrl;}" + HED.ER + "\";" + HED.E); break;
						case "getquerystring":
							// The regex always matches the whole query string. Capture group 1
							// holds the value after Name= or is empty, so a missing parameter
							// yields an empty string. The name is escaped, and its ., + and * are
							// backslash-escaped before use in the pattern. The match ignores case.
							// For example "?a=1&b=2" with Name "b" returns "2".
							Script.Append("B+=\"function GetQueryString(Name){var U=document.location;return unescape(U.search.replace(new RegExp(\\\"^(?:.*[&\\\\\\\\?]\\\" + escape(Name).replace(/[\\\\.\\\\+\\\\*]/g, \\\"\\\\\\\\$&\\\") + \\\"(?:\\\\\\\\=([^&]*))?)?.*$\\\", \\\"i\\\"), \\\"$1\\\"));}" + HED.ER + "\";" + HED.E); break;
						case "getemail":
							// Prefixes the address with mailto: and assigns it to the parent
							// window's location.
							Script.Append("B+=\"function GetEMail(NewEMail){parent.location='mailto:'+NewEMail;}" + HED.ER + "\";" + HED.E); break;
						case "gettopurl":
							Script.Append("B+=\"function GetTopUrl(NewUrl){top.location=NewUrl;}" + HED.ER + "\";" + HED.E); break;
						case "getnewurl":
							// Tries to open a new window and, if window.open throws, navigates the
							// top window instead.
							Script.Append("B+=\"function GetNewUrl(NewUrl){try{window.open(NewUrl);}catch(Err){top.location=NewUrl;}}" + HED.ER + "\";" + HED.E); break;
						case "getframeurl":
							// Looks the frame up by FrameId among the top window's frames and does
							// nothing when no such frame exists.
							Script.Append("B+=\"function GetFrameUrl(NewUrl,FrameId){var F=top.frames[FrameId];if(F!=undefined){F.location=NewUrl;}}" + HED.ER + "\";" + HED.E); break;
						
						case "openyoutube":
							// Builds the embed address from VideoId. Playlist repeats the same
							// VideoId, and the loop, autoplay and controls flags are converted to
							// 1 or 0 by BoolToInt. The element comes from
							// GetNode(FindScriptId(ScriptId)), and both its title and src are set
							// to the address.
							Script.Append("B+=\"function OpenYouTube(ScriptId,VideoId,Loop,AutoPlay,ShowControls){" +
								"var NewSrc=\\\"http://www.youtube.com/embed/\\\"+VideoId+\\\"?version=3&iv_load_policy=3&rel=0&showinfo=0&showsearch=0&modestbranding=1" +
								"&loop=\\\"+" + GetFunctionName("BoolToInt", HED) + "(Loop)+\\\"&playlist=\\\"+VideoId+\\\"&autoplay=\\\"+" + GetFunctionName("BoolToInt", HED) + "(AutoPlay)+\\\"" +
								"&controls=\\\"+" + GetFunctionName("BoolToInt", HED) + "(ShowControls);var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"Details.title=NewSrc;Details.src=NewSrc;}" + HED.ER + "\";" + HED.E);
							// This case needs the id lookup and BoolToInt, so it raises both flags
							// so that both helpers are emitted after the loop.
							DoIds = true; DoBoolToInt = true; break;
						case "closeyoutube":
							// Closing points both src and title at about:blank rather than
							// removing the element, so the item stays in place for a later open.
							Script.Append("B+=\"function CloseYouTube(ScriptId){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"Details.title=\\\"about:blank\\\";Details.src=\\\"about:blank\\\";}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "openvimeo":
							// Same pattern as OpenYouTube for the player.vimeo.com address, with
							// loop and autoplay converted by BoolToInt and no controls parameter.
							Script.Append("B+=\"function OpenVimeo(ScriptId,VideoId,Loop,AutoPlay){" +
								"var NewSrc=\\\"http://player.vimeo.com/video/\\\"+VideoId+\\\"?title=0&byline=0&portrait=0&loop=\\\"+" + GetFunctionName("BoolToInt", HED) + "(Loop)+\\\"&autoplay=\\\"+" + GetFunctionName("BoolToInt", HED) + "(AutoPlay);var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"Details.title=NewSrc;Details.src=NewSrc;}" + HED.ER + "\";" + HED.E);
							DoIds = true; DoBoolToInt = true; break;
						case "closevimeo":
							Script.Append("B+=\"function CloseVimeo(ScriptId){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"Details.title=\\\"about:blank\\\";Details.src=\\\"about:blank\\\";}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;

						case "imagegridscrollby":
							// Scrolls the first child of the grid div by (X,Y), clamped to the
							// content. GetLeftOffset and GetTopOffset give the child's current
							// offset. NewX is kept at or below 0 and, when MaxWidth exceeds
							// InnerWidth, at or above InnerWidth-MaxWidth. Example: InnerWidth
							// 200, MaxWidth 500, current left -100. X=50 gives -150, which is
							// kept; X=250 gives -350, which is clamped to -300.
							Script.Append("B+=\"function ImageGridScrollBy(ScriptId,X,Y){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];" +
								"var Div=" + GetFunctionName("GetNode", HED) + "(Id);" +
								"var NewX=" + GetFunctionName("GetLeftOffset", HED) + "(Div.firstChild,Div)-X;" +
								"var NewY=" + GetFunctionName("GetTopOffset", HED) + "(Div.firstChild,Div)-Y;" +
								"if(Details.InnerWidth>Details.MaxWidth||NewX>0){NewX=0;}if(Details.InnerHeight>Details.MaxHeight||NewY>0){NewY=0;}" +
								"if(Details.MaxWidth>Details.InnerWidth&&NewX<Details.InnerWidth-Details.MaxWidth){NewX=Details.InnerWidth-Details.MaxWidth;}" +
								"if(Details.MaxHeight>Details.InnerHeight&&NewY<Details.InnerHeight-Details.MaxHeight){NewY=Details.InnerHeight-Details.MaxHeight;}" +
								"Div.firstChild.style.left=NewX+'px';Div.firstChild.style.top=NewY+'px';}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "openimageviewerindex":
							// Index is 1-based for the caller and decremented to 0-based. It is
							// applied only when it falls in range and differs from the current
							// Img. With 3 images, 3 becomes 2 and is shown, while 0 and 4 are
							// ignored. The final false is passed through to IVSetImg.
							Script.Append("B+=\"function OpenImageViewerIndex(ScriptId,Index){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];Index--;if(Index>-1&&Index<Details.Imgs.length&&Index!=Details.Img){" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Index,false);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "openimageviewerimage":
							// Searches ImgNames for the first exact match. If no match is found,
							// or the match is already shown, nothing happens.
							Script.Append("B+=\"function OpenImageViewerImage(ScriptId,Image){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];var Index=-1;" +
								"for(var i=0;i<Details.ImgNames.length;i++){if(Details.ImgNames[i]==Image){Index=i;break;}}" +
								"if(Index>-1&&Index!=Details.Img){" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Index,false);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewersetindex":
							// The same body as OpenImageViewerIndex under a second name, with the
							// same 1-based index and range check.
							Script.Append("B+=\"function ImageViewerSetIndex(ScriptId,Index){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];Index--;if(Index>-1&&Index<Details.Imgs.length&&Index!=Details.Img){" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Index,false);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewersetimage":
							Script.Append("B+=\"function ImageViewerSetImage(ScriptId,Image){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];var Index=-1;" +
								"for(var i=0;i<Details.ImgNames.length;i++){if(Details.ImgNames[i]==Image){Index=i;break;}}" +
								"if(Index>-1&&Index!=Details.Img){" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Index,false);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewergetindex":
							// Returns the 1-based position, so a viewer with Img of -1, such as a
							// fresh duplicate, reports 0.
							Script.Append("B+=\"function ImageViewerGetIndex(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];return Details.Img+1;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewergetimage":
							// Returns 0 for an empty list, otherwise the name at the current Img.
							Script.Append("B+=\"function ImageViewerGetImage(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];if(Details.Imgs.length==0){return 0;}else{return Details.ImgNames[Details.Img];}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagevieweraddurl":
							// Appends to the three parallel arrays Imgs, ImgNames and ImgUrls,
							// keeping them aligned by index. ImgUrls gets true to mark an entry
							// added by URL. A viewer still in the Loading state is switched to
							// Waiting.
							Script.Append("B+=\"function ImageViewerAddUrl(ScriptId,Name,Url){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];" +
								"if(Details.State=='Loading'){Details.State='Waiting';}" +
								"Details.Imgs.push(Url);Details.ImgNames.push(Name);Details.ImgUrls.push(true);}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequenceaddurl":
							// The image-sequence counterpart, with a body identical to
							// ImageViewerAddUrl.
							Script.Append("B+=\"function ImageSequenceAddUrl(ScriptId,Name,Url){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];" +
								"if(Details.State=='Loading'){Details.State='Waiting';}" +
								"Details.Imgs.push(Url);Details.ImgNames.push(Name);Details.ImgUrls.push(true);}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewerremoveurl":
							// Removes only the first entry whose name matches and whose ImgUrls
							// flag is true, so only entries added by URL can be removed. It
							// splices all three arrays at the same index. Img is then pulled back
							// into range: with 3 images and Img=2, removing one gives Img=1. An
							// empty list leaves Img at -1 and hides the first grandchild at each
							// end of the item through the Hidden variable.
							Script.Append("B+=\"function ImageViewerRemoveUrl(ScriptId,Name){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];" +
								"for(var i=0;i<Details.ImgNames.length;i++){if(Details.ImgNames[i]==Name&&Details.ImgUrls[i]){Details.Imgs.splice(i,1);Details.ImgNames.splice(i,1);Details.ImgUrls.splice(i,1);break;}}" +
								"if(Details.Img>=Details.Imgs.length){Details.Img=Details.Imgs.length-1;}" +
								"if(Details.Imgs.length==0){window[Id].firstChild.firstChild.style.display=" + GetVariableName("Hidden") + ";window[Id].lastChild.firstChild.style.display=" + GetVariableName("Hidden") + ";}" +
								"}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequenceremoveurl":
							// Same removal and clamping logic as ImageViewerRemoveUrl, applied to
							// an image sequence.
							Script.Append("B+=\"function ImageSequenceRemoveUrl(ScriptId,Name){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];" +
								"for(var i=0;i<Details.ImgNames.length;i++){if(Details.ImgNames[i]==Name&&Details.ImgUrls[i]){Details.Imgs.splice(i,1);Details.ImgNames.splice(i,1);Details.ImgUrls.splice(i,1);break;}}" +
								"if(Details.Img>=Details.Imgs.length){Details.Img=Details.Imgs.length-1;}" +
								"if(Details.Imgs.length==0){window[Id].firstChild.firstChild.style.display=" + GetVariableName("Hidden") + ";window[Id].lastChild.firstChild.style.display=" + GetVariableName("Hidden") + ";}" +
								"}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewerplay":
							// Sets Playing, and writes StateTime only when the viewer is in the
							// Waiting state.
							Script.Append("B+=\"function ImageViewerPlay(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];Details.Playing=true;if(Details.State==\\\"Waiting\\\"){Details.StateTime=1000000;}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewerstop":
							Script.Append("B+=\"function ImageViewerStop(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];Details.Playing=false;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewernext":
							// Advances only while State is Waiting, and at the last image only
							// when Loop is set; the index wraps to 0. With 3 images, Img=2 and
							// Loop true, Img becomes 3 and then 0. Without Loop, the same call
							// does nothing.
							Script.Append("B+=\"function ImageViewerNext(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img<Details.Imgs.length-1)){" +
								"Details.Img++;if(Details.Img>=Details.Imgs.length){Details.Img=0;}" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewerprevious":
							// Steps back under the same Waiting and Loop rules, wrapping from 0 to
							// the last index. It clears MoveNext before showing the image.
							Script.Append("B+=\"function ImageViewerPrevious(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img>0)){" +
								"Details.Img--;if(Details.Img<0){Details.Img=Details.Imgs.length-1;}Details.MoveNext=false;" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewerlast":
							// Jumps to the final index unless it is already shown, again only
							// while State is Waiting.
							Script.Append("B+=\"function ImageViewerLast(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&Details.Img!=Details.Imgs.length-1){Details.Img=Details.Imgs.length-1;" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imageviewerfirst":
							// Jumps to index 0 and clears MoveNext, like ImageViewerPrevious.
							Script.Append("B+=\"function ImageViewerFirst(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&Details.Img!=0){Details.Img=0;Details.MoveNext=false;" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencegetindex":
							// Returns the 1-based position of the sequence's current image.
							Script.Append("B+=\"function ImageSequenceGetIndex(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];return Details.Img+1;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencegetspeed":
							// Returns Speed as stored; ImageSequenceSetSpeed writes it without
							// checks.
							Script.Append("B+=\"function ImageSequenceGetSpeed(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];return Details.Speed;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencegetimage":
							// Returns 0 for an empty sequence, otherwise the current image's name.
							Script.Append("B+=\"function ImageSequenceGetImage(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];if(Details.Imgs.length==0){return 0;}else{return Details.ImgNames[Details.Img];}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "openimagesequenceindex":
							// Same 1-based, range-checked index handling as the viewer, but it
							// calls ISSetImg with three arguments and has no State test.
							Script.Append("B+=\"function OpenImageSequenceIndex(ScriptId,Index){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];" +
								"Index--;if(Index>-1&&Index<Details.Imgs.length&&Index!=Details.Img){" + GetFunctionName("ISSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Index);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "openimagesequenceimage":
							// Name lookup takes the first exact match in ImgNames; an unknown name
							// or the current image is ignored.
							Script.Append("B+=\"function OpenImageSequenceImage(ScriptId,Image){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];var Index=-1;" +
								"for(var i=0;i<Details.ImgNames.length;i++){if(Details.ImgNames[i]==Image){Index=i;break;}}" +
								"if(Index>-1&&Index!=Details.Img){" + GetFunctionName("ISSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Index);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencesetindex":
							Script.Append("B+=\"function ImageSequenceSetIndex(ScriptId,Index){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];" +
								"Index--;if(Index>-1&&Index<Details.Imgs.length&&Index!=Details.Img){" + GetFunctionName("ISSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Index);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencesetspeed":
							Script.Append("B+=\"function ImageSequenceSetSpeed(ScriptId,Speed){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.Speed=Speed;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencesetimage":
							Script.Append("B+=\"function ImageSequenceSetImage(ScriptId,Image){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];" +
								"var Index=-1;for(var i=0;i<Details.ImgNames.length;i++){if(Details.ImgNames[i]==Image){Index=i;break;}}" +
								"if(Index>-1&&Index!=Details.Img){" + GetFunctionName("ISSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Index);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequenceplay":
							Script.Append("B+=\"function ImageSequencePlay(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.Playing=true;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencestop":
							Script.Append("B+=\"function ImageSequenceStop(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];Details.Playing=false;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencenext":
							// Unlike ImageViewerNext, there is no Waiting check, so the sequence
							// advances at any time. It still stops at the end unless Loop is set,
							// and wraps to 0.
							Script.Append("B+=\"function ImageSequenceNext(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];" +
								"if(Details.Loop||Details.Img<Details.Imgs.length-1){Details.Img++;if(Details.Img>=Details.Imgs.length){Details.Img=0;}" + GetFunctionName("ISSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequenceprevious":
							// Steps back, wrapping to the last index when Loop is set, and
							// otherwise stops at 0.
							Script.Append("B+=\"function ImageSequencePrevious(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];" +
								"if(Details.Loop||Details.Img>0){Details.Img--;if(Details.Img<0){Details.Img=Details.Imgs.length-1;}" + GetFunctionName("ISSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencelast":
							// Moves to the last index unless it is already current, with no Loop
							// requirement.
							Script.Append("B+=\"function ImageSequenceLast(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];" +
								"if(Details.Img!=Details.Imgs.length-1){Details.Img=Details.Imgs.length-1;" + GetFunctionName("ISSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "imagesequencefirst":
							// Resets to the first image unless it is already current.
							Script.Append("B+=\"function ImageSequenceFirst(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];" +
								"if(Details.Img!=0){Details.Img=0;" + GetFunctionName("ISSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img);}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						
						case "openpage":
							// The page item's first child carries the frame; its src and title are
							// both set to Url.
							Script.Append("B+=\"function OpenPage(ScriptId,Url){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.firstChild.src=Url;Details.firstChild.title=Url;}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "closepage":
							// Blanks the frame with about:blank instead of removing it, so
							// OpenPage can reuse it.
							Script.Append("B+=\"function ClosePage(ScriptId){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.firstChild.src=\\\"about:blank\\\";Details.firstChild.title=\\\"about:blank\\\";}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;
						case "pageexecute":
							// Runs the Script string through eval in the first child's
							// contentWindow, so it executes in that frame's global scope.
							Script.Append("B+=\"function PageExecute(ScriptId,Script){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.firstChild.contentWindow.eval(Script);}" + HED.ER + "\";" + HED.E);
							DoIds = true; break;

						case "textboxset":
							// Returns early when the item is not found. It then descends through
							// first children until it reaches a TD or DIV whose own first child is
							// not a DIV, so text goes into the innermost text cell. Line feeds
							// become <br /> and carriage returns are removed: "a\r\nb" is stored
							// as "a<br />b".
							Script.Append("B+=\"function TextBoxSet(ScriptId,Text){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"if(Details==null){return;}while(Details!=null&&((Details.nodeName.toUpperCase()!='TD'&&Details.nodeName.toUpperCase()!='DIV')||(Details.firstChild!=null&&Details.firstChild.nodeName.toUpperCase()=='DIV'))){Details=Details.firstChild};if(Text){Text=Text.toString().replace(/\\\\n/g,'<br />').replace(/\\\\r/g,'');}Details.innerHTML=Text;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "textboxget":
							// Uses the same descent as TextBoxSet, then maps both <br /> and <br>
							// back to \r\n, since the markup read back may use either form. The
							// result is null when the item is missing.
							Script.Append("B+=\"function TextBoxGet(ScriptId){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));if(Details==null){return null;}while(Details!=null&&((Details.nodeName.toUpperCase()!='TD'&&Details.nodeName.toUpperCase()!='DIV')||(Details.firstChild!=null&&Details.firstChild.nodeName.toUpperCase()=='DIV'))){Details=Details.firstChild};var Text=Details.innerHTML;if(Text){Text=Text.replace(/<br \\\\/>/g,'\\\\r\\\\n').replace(/<br>/g,'\\\\r\\\\n');}return Text;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "textboxsetfontsize":
							// Writes the stored FontSize only when the current value is non-zero,
							// so an item whose size is recorded as 0 is never changed by this
							// call.
							Script.Append("B+=\"" +
								"function TextBoxSetFontSize(ScriptId,FontSize){if(window[" + GetFunctionName("FindScriptId", HED) + "(ScriptId)+\\\"FontSize\\\"]!=0){window[" + GetFunctionName("FindScriptId", HED) + "(ScriptId)+\\\"FontSize\\\"]=FontSize;}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "textboxgetfontsize":
							// Returns the stored FontSize value keyed by the item's id.
							Script.Append("B+=\"function TextBoxGetFontSize(ScriptId){return window[" + GetFunctionName("FindScriptId", HED) + "(ScriptId)+\\\"FontSize\\\"];}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "getelement":
							// Returns the DOM node for the script id, looked up through GetNode.
							Script.Append("B+=\"function GetElement(ScriptId){return " + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));}" + HED.ER + "\";" + HED.E); DoIds = true; break;

						case "linkset":
							// Same as TextBoxSet except that the descent stops at an A element
							// instead of a TD. Conversion is guarded by Text!=null rather than a
							// truthiness test.
							Script.Append("B+=\"function LinkSet(ScriptId,Text){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"if(Details==null){return;}while(Details!=null&&((Details.nodeName.toUpperCase()!='A'&&Details.nodeName.toUpperCase()!='DIV')||(Details.firstChild!=null&&Details.firstChild.nodeName.toUpperCase()=='DIV'))){Details=Details.firstChild};if(Text!=null){Text=Text.toString().replace(/\\\\n/g,'<br />').replace(/\\\\r/g,'');}Details.innerHTML=Text;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "linkget":
							// Mirror of TextBoxGet for links, reversing the <br /> and <br>
							// conversion to \r\n.
							Script.Append("B+=\"function LinkGet(ScriptId){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));if(Details==null){return null;}while(Details!=null&&((Details.nodeName.toUpperCase()!='A'&&Details.nodeName.toUpperCase()!='DIV')||(Details.firstChild!=null&&Details.firstChild.nodeName.toUpperCase()=='DIV'))){Details=Details.firstChild};var Text=Details.innerHTML;if(Text!=null){Text=Text.replace(/<br \\\\/>/g,'\\\\r\\\\n').replace(/<br>/g,'\\\\r\\\\n');}return Text;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "linksetfontsize":
							Script.Append("B+=\"" +
								"function LinkSetFontSize(ScriptId,FontSize){if(window[" + GetFunctionName("FindScriptId", HED) + "(ScriptId)+\\\"FontSize\\\"]!=0){window[" + GetFunctionName("FindScriptId", HED) + "(ScriptId)+\\\"FontSize\\\"]=FontSize;}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "linkgetfontsize":
							Script.Append("B+=\"function LinkGetFontSize(ScriptId){return window[" + GetFunctionName("FindScriptId", HED) + "(ScriptId)+\\\"FontSize\\\"];}" + HED.ER + "\";" + HED.E); DoIds = true; break;

						case "htmlset":
							// Assigns Text as raw markup with no line-break conversion; a missing
							// item is ignored.
							Script.Append("B+=\"function HTMLSet(ScriptId,Text){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"if(Details==null){return;}Details.innerHTML=Text;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "htmlget":
							Script.Append("B+=\"function HTMLGet(ScriptId){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"if(Details==null){return null;}return Details.innerHTML;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "htmlsetcolor":
							Script.Append("B+=\"function HTMLSetColor(ScriptId,Color){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"if(Details==null){return;}Details.style.backgroundColor=Color;" + GetFunctionName("SetCStyle", HED) + "(Details,'background-color',Color);}" + HED.ER + "\";" + HED.E); DoIds = true; HasCustomStyles = true; break;
						case "htmlgetcolor":
							Script.Append("B+=\"function HTMLGetColor(ScriptId){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"if(Details==null){return null;}return Details.style.backgroundColor;}" + HED.ER + "\";" + HED.E); DoIds = true; HasCustomStyles = true; break;
						case "htmlsetfontcolor":
							Script.Append("B+=\"function HTMLSetFontColor(ScriptId,Color){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"if(Details==null){return;}Details.style.color=Color;" + GetFunctionName("SetCStyle", HED) + "(Details,'color',Color);}" + HED.ER + "\";" + HED.E); DoIds = true; HasCustomStyles = true; break;
						case "htmlgetfontcolor":
							Script.Append("B+=\"function HTMLGetFontColor(ScriptId){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));" +
								"if(Details==null){return null;}return Details.style.color;}" + HED.ER + "\";" + HED.E); DoIds = true; HasCustomStyles = true; break;

						case "inputset":
							// An element with a src takes the other path: the text goes to the
							// companion node with id DetailsId+'Hidden'. Its alt holds the current
							// text, and its value is replaced only when it still equals alt. After
							// that branch, any node that was found gets value=Text.
							Script.Append("B+=\"function InputSet(ScriptId,Text){var DetailsId=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=" + GetFunctionName("GetNode", HED) + "(DetailsId);if(Details.src){Details=" + GetFunctionName("GetNode", HED) + "(DetailsId+'Hidden');if(Details!=null){if(Details.alt==Details.value){Details.value=Text;}Details.alt=Text;}};if(Details!=null){Details.value=Text;}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "inputget":
							// The two variants differ only in placeholder handling. When
							// HasPlaceHolder is true, an input whose value equals its alt is
							// treated as showing its placeholder and reports an empty string.
							if (HasPlaceHolder)
							{
								Script.Append("B+=\"function InputGet(ScriptId){var DetailsId=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=" + GetFunctionName("GetNode", HED) + "(DetailsId);" +
									"if(Details.src){Details=" + GetFunctionName("GetNode", HED) + "(DetailsId+'Hidden');return Details.alt;};if(Details.alt==Details.value){return '';}else{return Details.value;}}" + HED.ER + "\";" + HED.E);
							}
							else
							{
								Script.Append("B+=\"function InputGet(ScriptId){var DetailsId=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=" + GetFunctionName("GetNode", HED) + "(DetailsId);" +
									"if(Details.src){Details=" + GetFunctionName("GetNode", HED) + "(DetailsId+'Hidden');return Details.alt;};return Details.value;}" + HED.ER + "\";" + HED.E);
							} 
							DoIds = true; break;
						case "sliderset":
							// Clamps Value into MinValue..MaxValue before storing it: with 0..10,
							// 15 stores 10 and -3 stores 0.
							Script.Append("B+=\"function SliderSet(ScriptId,Value){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];if(Value<Details.MinValue){Value=Details.MinValue;}if(Value>Details.MaxValue){Value=Details.MaxValue;}Details.Value=Value;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "sliderget":
							Script.Append("B+=\"function SliderGet(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id+\\\"Details\\\"];return Details.Value;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "inputgetchecked":
							// Elements with a src keep their checked state in
							// window[DetailsId+'Checked'] instead of a checked property.
							Script.Append("B+=\"function InputGetChecked(ScriptId){var DetailsId=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=" + GetFunctionName("GetNode", HED) + "(DetailsId);" +
								"if(Details.src){return window[DetailsId+'Checked'];};return Details.checked;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "inputsetchecked":
							// For src elements it fires onmouseup only when the stored state
							// differs from Checked. Otherwise it sets checked and calls onchange,
							// so the element's change handler runs as if the user had clicked.
							Script.Append("B+=\"function InputSetChecked(ScriptId,Checked){var DetailsId=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=" + GetFunctionName("GetNode", HED) +"(DetailsId);" +
								"if(Details.src){if(window[DetailsId+'Checked']!=Checked){Details.onmouseup();}return;};Details.checked=Checked;Details.onchange();}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "inputfocus":
							// Gives keyboard focus to the input node.
							Script.Append("B+=\"function InputFocus(ScriptId){var Details=" + GetFunctionName("GetNode", HED) + "(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.focus();}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "togglebuttonpress":
							// Acts only when the button is not already toggled. It replays mouse
							// down and up when an onmousedown handler exists, otherwise touch
							// start and end, so the item's own handlers change the state.
							Script.Append("B+=\"function ToggleButtonPress(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=" + GetFunctionName("GetNode", HED) + "(Id);var Toggle=window[Id+\\\"Toggle\\\"];if(!Toggle){if(Details.onmousedown){Details.onmousedown();Details.onmouseup();}else{Details.ontouchstart();Details.ontouchend();}}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						case "togglebuttonrelease":
							// Clears the toggle flag, then calls onmouseout with RunRelease set
							// true just for that call, letting the handler tell a scripted release
							// from a real pointer leaving. HasToggle is set on the class.
							Script.Append("B+=\"function ToggleButtonRelease(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=" + GetFunctionName("GetNode", HED) + "(Id);var Toggle=window[Id+\\\"Toggle\\\"];if(Toggle){window[Id+\\\"Toggle\\\"]=false;" + GetVariableName("RunRelease") + "=true;Details.onmouseout();" + GetVariableName("RunRelease") + "=false;}}" + HED.ER + "\";" + HED.E); DoIds = true; HasToggle = true; break;
						case "togglebuttontoggle":
							// Combines Release and Press: a toggled button is released, an
							// untoggled one is pressed through its mouse or touch handlers.
							Script.Append("B+=\"function ToggleButtonToggle(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=" + GetFunctionName("GetNode", HED) + "(Id);var Toggle=window[Id+\\\"Toggle\\\"];if(Toggle){window[Id+\\\"Toggle\\\"]=false;" + GetVariableName("RunRelease") + "=true;Details.onmouseout();" + GetVariableName("RunRelease") + "=false;}else{if(Details.onmousedown){Details.onmousedown();Details.onmouseup();}else{Details.ontouchstart();Details.ontouchend();}}}" + HED.ER + "\";" + HED.E); DoIds = true; HasToggle = true; break;
						case "togglebuttonpressed":
							// Returns the stored Toggle flag for the item.
							Script.Append("B+=\"function ToggleButtonPressed(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=" + GetFunctionName("GetNode", HED) + "(Id);return window[Id+\\\"Toggle\\\"];}" + HED.ER + "\";" + HED.E); DoIds = true; HasToggle = true; break;

						case "canvasget2dcontext":
							// Returns the canvas's 2D drawing context.
							Script.Append("B+=\"function CanvasGet2DContext(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=" + GetFunctionName("GetNode", HED) + "(Id);return Details.getContext('2d');}" + HED.ER + "\";" + HED.E); DoIds = true; break;

						case "scenegetlength":
							// Scene functions set the class field HasScenes, recording that scene
							// data is required.
							HasScenes = true;
							Script.Append("B+=\"function SceneGetLength(){return " + GetVariableName("CurrentSceneLength") + ";}" + HED.ER + "\";" + HED.E); break;
						case "scenegetindex":
							HasScenes = true; 
							// Scene is 0-based internally and reported 1-based, so the first scene
							// returns 1.
							Script.Append("B+=\"function SceneGetIndex(){return " + GetVariableName("Scene") + "+1;}" + HED.ER + "\";" + HED.E); break;
						case "scenegetname":
							HasScenes = true; 
							// Looks the current Scene up in the SceneNames array.
							Script.Append("B+=\"function SceneGetName(){return " + GetVariableName("SceneNames") + "[" + GetVariableName("Scene") + "];}" + HED.ER + "\";" + HED.E); break;
						case "scenenext":
							HasScenes = true;
							// Delegates to NextScene; that function's code decides what happens at
							// the last scene.
							Script.Append("B+=\"function SceneNext(){" + GetFunctionName("NextScene", HED) + "();}" + HED.ER + "\";" + HED.E); break;
						case "sceneprevious":
							HasScenes = true;
							// Wraps around: from scene 0 it loads Scenes-1. Either way it starts
							// at time 0 and keeps the current Playing state.
							Script.Append("B+=\"function ScenePrevious(){" +
								"if(" + GetVariableName("Scene") + ">0){" + GetFunctionName("LoadScene", HED) + "(" + GetVariableName("Scene") + "-1,0," + GetVariableName("Playing") + ");}" +
								"else{" + GetFunctionName("LoadScene", HED) + "(" + GetVariableName("Scenes") + "-1,0," + GetVariableName("Playing") + ");}}" + HED.ER + "\";" + HED.E); break;
						case "scenelast":
							HasScenes = true;
							// Loads the final scene at time 0, preserving Playing.
							Script.Append("B+=\"function SceneLast(){" + GetFunctionName("LoadScene", HED) + "(" + GetVariableName("Scenes") + "-1,0," + GetVariableName("Playing") + ");}" + HED.ER + "\";" + HED.E); break;
						case "scenefirst":
							HasScenes = true;
							// Loads scene 0 at time 0, preserving Playing.
							Script.Append("B+=\"function SceneFirst(){" + GetFunctionName("LoadScene", HED) + "(0,0," + GetVariableName("Playing") + ");}" + HED.ER + "\";" + HED.E); break;
						case "gotosceneindex":
							HasScenes = true;
							// Index is 1-based for callers, so GotoSceneIndex(1) loads scene 0. No
							// range check is made here.
							Script.Append("B+=\"function GotoSceneIndex(Index){" + GetFunctionName("LoadScene", HED) + "(Index-1,0," + GetVariableName("Playing") + ");}" + HED.ER + "\";" + HED.E); break;
						case "gotoscenename":
							HasScenes = true;
							// Calls LoadScene for every entry equal to Name, and does nothing when
							// no entry matches.
							Script.Append("B+=\"function GotoSceneName(Name){" +
								"for(var i=0;i<" + GetVariableName("SceneNames") + ".length;i++){if(" + GetVariableName("SceneNames") + "[i]==Name){" + GetFunctionName("LoadScene", HED) + "(i,0," + GetVariableName("Playing") + ");}}}" + HED.ER + "\";" + HED.E); break;
						case "gotosceneindexandplay":
							HasScenes = true;
							// Like GotoSceneIndex, but starts at Start and forces playing on.
							Script.Append("B+=\"function GotoSceneIndexAndPlay(Index,Start){" + GetFunctionName("LoadScene", HED) + "(Index-1,Start,true);}" + HED.ER + "\";" + HED.E); break;
						case "gotoscenenameandplay":
							HasScenes = true;
							// Name lookup as in GotoSceneName, loading at Start and forcing play.
							Script.Append("B+=\"function GotoSceneNameAndPlay(Name,Start){" +
								"for(var i=0;i<" + GetVariableName("SceneNames") + ".length;i++){if(" + GetVariableName("SceneNames") + "[i]==Name){" + GetFunctionName("LoadScene", HED) + "(i,Start,true);}}}" + HED.ER + "\";" + HED.E); break;
						case "gotosceneindexandstop":
							HasScenes = true;
							// 1-based index, loads at Start with playback off.
							Script.Append("B+=\"function GotoSceneIndexAndStop(Index,Start){" + GetFunctionName("LoadScene", HED) + "(Index-1,Start,false);}" + HED.ER + "\";" + HED.E); break;
						case "gotoscenenameandstop":
							HasScenes = true;
							// Name lookup, loads at Start with playback off.
							Script.Append("B+=\"function GotoSceneNameAndStop(Name,Start){" +
								"for(var i=0;i<" + GetVariableName("SceneNames") + ".length;i++){if(" + GetVariableName("SceneNames") + "[i]==Name){" + GetFunctionName("LoadScene", HED) + "(i,Start,false);}}}" + HED.ER + "\";" + HED.E); break;

						case "fullscreen":
							// This case emits nothing unless Keyboard.F5 is true, so the function
							// is absent from the output otherwise.
							if (Keyboard.F5 == false) { break; }
							// Takes the first full-screen method the browser defines, standard or
							// vendor-prefixed, and calls it on the document element or the
							// document. Without one it opens the page in a window named 'fs' sized
							// to the screen, or closes the top window when leaving.
							Script.Append("B+=\"function Fullscreen(Show){var el=document.documentElement;var CM;" +
								"if(Show){CM=el.requestFullScreen||el.webkitRequestFullScreen||el.mozRequestFullScreen||el.msRequestFullScreen||el.oRequestFullScreen;}else{el=document;CM=el.cancelFullScreen||el.webkitCancelFullScreen||el.mozCancelFullScreen||el.exitFullscreen||el.msExitFullscreen;}" +
								"if(CM){CM.call(el);}else{if(Show){window.open(document.location,'fs','fullscreen=yes,left=0,top=0,width='+screen.width+',height='+screen.height);}else{window.top.close();}}}" + HED.ER + "\";" + HED.E); break;
						case "fullscreentoggle":
							// Also emitted only when Keyboard.F5 is true.
							if (Keyboard.F5 == false) { break; }
							// Show is true unless a full-screen state is detected. Detection
							// checks the browser flags, a page already as large as the screen, or
							// a top window named 'fs'. With a 1920x1080 screen and a 1920x1080
							// page, 1080>1079 and 1920>1919 both hold, so the call leaves full
							// screen.
							Script.Append("B+=\"function FullscreenToggle(){var el=document.documentElement;" +
								"var Show=!((document.fullScreenElement&&document.fullScreenElement!==null)||(document.mozFullScreen||document.webkitIsFullScreen)||(" + GetVariableName("PageHeight") + ">screen.height-1&&" + GetVariableName("PageWidth") + ">screen.width-1)||window.top.name=='fs');" +
								"var CM;if(Show){CM=el.requestFullScreen||el.webkitRequestFullScreen||el.mozRequestFullScreen||el.msRequestFullScreen||el.oRequestFullScreen;}else{el=document;CM=el.cancelFullScreen||el.webkitCancelFullScreen||el.mozCancelFullScreen||el.exitFullscreen||el.msExitFullscreen;}" +
								"if(CM){CM.call(el);}else{if(Show){window.open(document.location,'fs', 'fullscreen=yes,left=0,top=0,width='+screen.width+',height='+screen.height)}else{window.top.close('fs');}}}" + HED.ER + "\";" + HED.E); break;
						case "gettime":
							// Returns the root Time unrounded, unlike GetFrame.
							Script.Append("B+=\"function GetTime(){return " + GetVariableName("Time") + ";}" + HED.ER + "\";" + HED.E); break;
						case "settime":
							Script.Append("B+=\"function SetTime(Frame){" + GetVariableName("Time") + "=Frame;}" + HED.ER + "\";" + HED.E); break;
						case "getframe":
							// parseInt truncates the root Time to a frame number.
							Script.Append("B+=\"function GetFrame(){return parseInt(" + GetVariableName("Time") + ");}" + HED.ER + "\";" + HED.E); break;
						case "setframe":
							// Stores parseInt(Frame), so fractional input is truncated.
							Script.Append("B+=\"function SetFrame(Frame){" + GetVariableName("Time") + "=parseInt(Frame);}" + HED.ER + "\";" + HED.E); break;
						case "getsceneindex":
							// Same result as SceneGetIndex, but this case does not set HasScenes.
							Script.Append("B+=\"function GetSceneIndex(){return " + GetVariableName("Scene") + "+1;}" + HED.ER + "\";" + HED.E); break;
						case "getscenename":
							Script.Append("B+=\"function GetSceneName(){return " + GetVariableName("SceneNames") + "[" + GetVariableName("Scene") + "];}" + HED.ER + "\";" + HED.E); break;
						case "scenegetnameat":
							// Accepts 1..SceneNames.length and returns null otherwise. With three
							// names, 3 returns SceneNames[2], while 0 and 4 return null.
							Script.Append("B+=\"function SceneGetNameAt(Index){" +
								"if(Index>0&&Index<=" + GetVariableName("SceneNames") + ".length){return " + GetVariableName("SceneNames") + "[Index-1];}else{return null;}}" + HED.ER + "\";" + HED.E); break;

						case "submitgeturl":
							// DoPlaceHolders follows HasPlaceHolder, so ClearPlaceHolders is
							// emitted only when the submit functions actually call it.
							DoPlaceHolders = HasPlaceHolder;
							if (HasPlaceHolder)
							{
								// Clears placeholder text first so that it is not sent as field
								// data. It then submits the form with id 'M' plus the current
								// scene (scene 2 uses 'M2') by GET, and does nothing if that form
								// is absent.
								Script.Append("B+=\"function SubmitGetUrl(NewUrl){" + GetVariableName("ClearPlaceHolders") + "();var F=document.getElementById('M'+" + GetVariableName("Scene") + ");if(F){F.method='get';F.action=NewUrl;F.submit();}}" + HED.ER + "\";" + HED.E); break;
							}
							else
							{
								// Same submission without placeholder clearing.
								Script.Append("B+=\"function SubmitGetUrl(NewUrl){var F=document.getElementById('M'+" + GetVariableName("Scene") + ");if(F){F.method='get';F.action=NewUrl;F.submit();}}" + HED.ER + "\";" + HED.E); break;
							}
						case "submitposturl":
							DoPlaceHolders = HasPlaceHolder;
							if (HasPlaceHolder)
							{
								// POST variant, clearing placeholders before submitting the
								// scene's form.
								Script.Append("B+=\"function SubmitPostUrl(NewUrl){" + GetVariableName("ClearPlaceHolders") + "();var F=document.getElementById('M'+" + GetVariableName("Scene") + ");if(F){F.method='post';F.action=NewUrl;F.submit();}}" + HED.ER + "\";" + HED.E); break;
							}
							else
							{
								Script.Append("B+=\"function SubmitPostUrl(NewUrl){var F=document.getElementById('M'+" + GetVariableName("Scene") + ");if(F){F.method='post';F.action=NewUrl;F.submit();}}" + HED.ER + "\";" + HED.E); break;
							}

						case "setcookie":
							// Expiry is Days after today's date, and the text is stored escaped.
							Script.Append("B+=\"function SetCookie(Name,Text,Days){var E=new Date();E.setDate(E.getDate()+Days);" +
								"var C=escape(Text) + ((E==null) ? \\\"\\\" : \\\"; expires=\\\"+E.toUTCString());" +
								"document.cookie=Name+\\\"=\\\"+C;}" + HED.ER + "\";" + HED.E); break;
						case "getcookie":
							// Splits document.cookie on ';', trims each name and returns the
							// unescaped value of the first exact name match, or null when none
							// matches.
							Script.Append("B+=\"function GetCookie(Name){var i,x,y,C=document.cookie.split(\\\";\\\");" +
								"for (i=0;i<C.length;i++){x=C[i].substr(0,C[i].indexOf(\\\"=\\\"));y=C[i].substr(C[i].indexOf(\\\"=\\\")+1);" +
								"x=x.replace(/^\\\\s+|\\\\s+$/g,\\\"\\\");if (x==Name){return unescape(y);}}return null;}" + HED.ER + "\";" + HED.E); break;
						case "removecookie":
							// Rewrites the cookie with an empty value and yesterday's expiry date,
							// which makes the browser discard it.
							Script.Append("B+=\"function RemoveCookie(Name){var E=new Date();" +
								"E.setDate(E.getDate()-1);var C=((E==null) ? \\\"\\\" : \\\"; expires=\\\"+E.toUTCString());" +
								"document.cookie=Name+\\\"=\\\"+C;}" + HED.ER + "\";" + HED.E); break;

						case "getmoviewidth":
							// The movie size is baked in as a literal at export time and does not
							// change at runtime.
							Script.Append("B+=\"function GetMovieWidth(){return " + NewMovie.Width + ";}" + HED.ER + "\";" + HED.E); break;
						case "getmovieheight":
							Script.Append("B+=\"function GetMovieHeight(){return " + NewMovie.Height + ";}" + HED.ER + "\";" + HED.E); break;
						case "getavailablewidth":
							// Returns the runtime page size variable rather than the movie's
							// designed size.
							Script.Append("B+=\"function GetAvailableWidth(){return " + GetVariableName("PageWidth") + ";}" + HED.ER + "\";" + HED.E); break;
						case "getavailableheight":
							Script.Append("B+=\"function GetAvailableHeight(){return " + GetVariableName("PageHeight") + ";}" + HED.ER + "\";" + HED.E); break;
						case "getleft":
							// A clipped movie reports a left of 0. Otherwise the expression from
							// GetBoundsCalculations(NewMovie)[0] is emitted and rounded at
							// runtime.
							if (NewMovie.Clip)
							{
								Script.Append("B+=\"function GetLeft(){return 0;}" + HED.ER + "\";" + HED.E);
							}
							else
							{
								Script.Append("B+=\"function GetLeft(){return Math.round(" + GetBoundsCalculations(NewMovie)[0] + ");}" + HED.ER + "\";" + HED.E);
							}
							break;
						case "gettop":
							// Index 1 of the bounds expressions gives the top; clipped movies
							// report 0.
							if (NewMovie.Clip)
							{
								Script.Append("B+=\"function GetTop(){return 0;}" + HED.ER + "\";" + HED.E);
							}
							else
							{
								Script.Append("B+=\"function GetTop(){return Math.round(" + GetBoundsCalculations(NewMovie)[1] + ");}" + HED.ER + "\";" + HED.E);
							}
							break;
						case "getwidth":
							// Clipped movies report their fixed Width; otherwise index 2 of the
							// bounds expressions is rounded at runtime.
							if (NewMovie.Clip)
							{
								Script.Append("B+=\"function GetWidth(){return " + NewMovie.Width + ";}" + HED.ER + "\";" + HED.E);
							}
							else
							{
								Script.Append("B+=\"function GetWidth(){return Math.round(" + GetBoundsCalculations(NewMovie)[2] + ");}" + HED.ER + "\";" + HED.E);
							}
							break;
						case "getheight":
							// Clipped movies report their fixed Height; otherwise index 3 is used.
							if (NewMovie.Clip)
							{
								Script.Append("B+=\"function GetHeight(){return " + NewMovie.Height + ";}" + HED.ER + "\";" + HED.E);
							}
							else
							{
								Script.Append("B+=\"function GetHeight(){return Math.round(" + GetBoundsCalculations(NewMovie)[3] + ");}" + HED.ER + "\";" + HED.E);
							}
							break;
						
						case "ismovietop":
							// True when the movie's parent frame is the top window.
							Script.Append("B+=\"function IsMovieTop(){return parent==top;}" + HED.ER + "\";" + HED.E); break;
						case "ishippo":
							// Both of these functions always return false.
							Script.Append("B+=\"function IsHippo(){return false;}" + HED.ER + "\";" + HED.E); break;
						case "iscyratro":
							Script.Append("B+=\"function IsCyratro(){return false;}" + HED.ER + "\";" + HED.E); break;
						case "ismobile":
							// Mob is concatenated while B is being built, so IsMobile returns a
							// fixed true or false from that moment rather than checking again on
							// each call.
							Script.Append("B+=\"function IsMobile(){return \"+Mob+\";}" + HED.ER + "\";" + HED.E); break;
						case "canautoplay":
							// Same early evaluation as IsMobile, with the opposite value.
							Script.Append("B+=\"function CanAutoPlay(){return \"+(!Mob)+\";}" + HED.ER + "\";" + HED.E); break;
						case "setspeed":
							// SetSpeed and GetSpeed are emitted only when Keyboard.F5 is true.
							if (Keyboard.F5 == false) { break; }
							Script.Append("B+=\"function SetSpeed(Value){" + GetVariableName("Speed") + "=Value;}" + HED.ER + "\";" + HED.E); break;
						case "getspeed":
							if (Keyboard.F5 == false) { break; }
							Script.Append("B+=\"function GetSpeed(Value){return " + GetVariableName("Speed") + ";}" + HED.ER + "\";" + HED.E); break;

						case "timerstart":
							// Timer functions also depend on Keyboard.F5.
							if (Keyboard.F5 == false) { break; }
							// Returns the browser's timer handle: a repeating interval when Repeat
							// is truthy, otherwise a one-shot timeout.
							Script.Append("B+=\"function TimerStart(MS,Function,Repeat){if(Repeat){return setInterval(Function,MS);}else{return setTimeout(Function,MS);}}" + HED.ER + "\";" + HED.E); break;
						case "timerstop":
							if (Keyboard.F5 == false) { break; }
							// clearInterval is used for both kinds of handle; the HTML timer model
							// shares one id list between intervals and timeouts.
							Script.Append("B+=\"function TimerStop(Index){clearInterval(Index);}" + HED.ER + "\";" + HED.E); break;
						case "openxml":
							// Loads Name plus ".xml" with MF as a prefix, using GET and no data.
							// DoXML makes the shared request code be emitted.
							DoXML = true;
							Script.Append("B+=\"function OpenXML(Name,Function){OpenXMLMethodUrl(MF+Name+\\\".xml\\\",\\\"GET\\\",null,Function);}" + HED.ER + "\";" + HED.E); break;
						case "openxmlurl":
							DoXML = true;
							// GET request for an absolute or relative Url with no body.
							Script.Append("B+=\"function OpenXMLUrl(Url,Function){OpenXMLMethodUrl(Url,\\\"GET\\\",null,Function);}" + HED.ER + "\";" + HED.E); break;
						case "openxmlmethodurl":
							// This key adds no code of its own; OpenXMLMethodUrl is written in the
							// DoXML block, so the flag alone is enough.
							DoXML = true; break;

						case "scrollby":
							// Scrolls the window by the given offset.
							Script.Append("B+=\"function ScrollBy(X,Y){window.scrollBy(X,Y);}" + HED.ER + "\";" + HED.E); break;
						case "scrollto":
							// Scrolls the window to the given position.
							Script.Append("B+=\"function ScrollTo(X,Y){window.scrollTo(X,Y);}" + HED.ER + "\";" + HED.E); break;
						case "itemmovetofront":
							DoIds = true;
							// Detaches the item's node and reappends it, leaving it as its
							// parent's last child.
							Script.Append("B+=\"function ItemMoveToFront(ScriptId){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id];" +
								"if(Id){" +
								"var Parent=Details.parentNode;" +
								"Parent.removeChild(Details);" +
								"Parent.appendChild(Details,Parent.firstChild);" +
								"}}" + HED.ER + "\";" + HED.E); break;
						case "itemmovetoback":
							DoIds = true;
							// Reinserts the item before its parent's first child, leaving it as
							// the first child.
							Script.Append("B+=\"function ItemMoveToBack(ScriptId){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id];" +
								"if(Id){" +
								"var Parent=Details.parentNode;" +
								"Parent.removeChild(Details);" +
								"Parent.insertBefore(Details,Parent.firstChild);" +
								"}}" + HED.ER + "\";" + HED.E); break;
						case "itemmoveforward":
							DoIds = true;
							// Swaps the item with its next sibling. It inserts before that
							// sibling's successor, or appends when the sibling was last. For
							// children A,B,C, moving A gives B,A,C. A last child is left alone.
							Script.Append("B+=\"function ItemMoveForward(ScriptId){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id];" +
								"if(Id){" +
								"var Next=Details.nextSibling;" +
								"if(Next){" +
								"var Parent=Details.parentNode;" +
								"Parent.removeChild(Details);" +
								"if(Next.nextSibling){" +
								"Parent.insertBefore(Details,Next.nextSibling);" +
								"}else{" +
								"Parent.appendChild(Details);" +
								"}}}}" + HED.ER + "\";" + HED.E); break;
						case "itemmovebackward":
							DoIds = true;
							// Moves the item before its previous sibling: moving C in A,B,C gives
							// A,C,B. A first child is left alone.
							Script.Append("B+=\"function ItemMoveBackward(ScriptId){" +
								"var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);" +
								"var Details=window[Id];" +
								"if(Id){" +
								"var Next=Details.previousSibling;" +
								"if(Next){" +
								"var Parent=Details.parentNode;" +
								"Parent.removeChild(Details);" +
								"Parent.insertBefore(Details,Next);" +
								"}}}" + HED.ER + "\";" + HED.E); break;
						case "itemdelete":
							DoIds = true;
							// Clears the window references of all descendant ids before detaching
							// the node. It then drops the item's own reference, its script-id
							// entries and every States entry whose ID equals ScriptId.
							Script.Append("B+=\"function ItemDelete(ScriptId){");
							Script.Append("var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);");
							Script.Append("var Details=window[Id];");
							Script.Append("DeleteIds(Details);");
							Script.Append("if(Id){");
							Script.Append("var Parent=Details.parentNode;");
							Script.Append("Parent.removeChild(Details);");
							Script.Append("window[Id]=null;");
							Script.Append("DeleteScriptIds(ScriptId);");
							Script.Append("for(var i=0;i<" + GetVariableName("States") + ".length;i++){");
							Script.Append("if(" + GetVariableName("States") + "[i].ID==ScriptId){");
							Script.Append(GetVariableName("States") + ".splice(i,1);");
							Script.Append("}}}}" + HED.ER + "\";" + HED.E);
							// Removes every IdList entry for ScriptId or one of its children,
							// walking IdList backwards. The +10 is the length of 'ScriptId_' (9)
							// plus the trailing '_'. For ScriptId "Menu", "ScriptId_Menu" and
							// "ScriptId_Menu_Item" match, but "ScriptId_MenuBar" does not.
							Script.Append("B+=\"function DeleteScriptIds(ScriptId){");
							Script.Append("var S,Index,NewS;");
							Script.Append("for(var i=" + GetVariableName("IdList") + ".length-1;i>=0;i--){");
							Script.Append("S=" + GetVariableName("IdList") + "[i];");
							Script.Append("if(S&&(S=='ScriptId_'+ScriptId||(S.length>ScriptId.length+10&&S.substring(0,ScriptId.length+10)=='ScriptId_'+ScriptId+'_'))){");
							Script.Append("DeleteScriptId(S);");
							Script.Append("}}");
							Script.Append("}" + HED.ER + "\";" + HED.E);
							// Recursively walks all descendants depth-first and sets window[id] to
							// undefined for each one that has an id.
							Script.Append("B+=\"function DeleteIds(Parent){");
							Script.Append("var N=Parent.firstChild;");
							Script.Append("while(N){");
							Script.Append("if(N.id){");
							Script.Append("window[N.id]=undefined;");
							Script.Append("}");
							Script.Append("DeleteIds(N);");
							Script.Append("N=N.nextSibling;}");
							Script.Append("}" + HED.ER + "\";" + HED.E);
							break;
						case "itemduplicate":
							DoIds = true;
							// Copies an item under a new script id and returns the new state. It
							// does nothing if NewScriptId is already mapped.
							Script.Append("B+=\"function ItemDuplicate(ScriptId,NewScriptId){");
							Script.Append("if(" + GetFunctionName("FindScriptId", HED) + "(NewScriptId)){return;}");
							Script.Append("var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);");
							Script.Append("var Details=window[Id];");
							// The original's state is fetched before any copying, because
							// StateDuplicate reads its properties and ObjectId.
							Script.Append("var State=FindState(ScriptId);");
							Script.Append("if (Id){var Parent=Details.parentNode;");
							Script.Append("var NewDetails=null;");
							// When outerHTML is available, the copy is made by parsing that markup
							// in a temporary DUP element; otherwise cloneNode(true) copies the
							// subtree.
							Script.Append("if(Details.outerHTML){");
							Script.Append("NewDetails=document.createElement('DUP');");
							Script.Append("NewDetails.innerHTML=Details.outerHTML;");
							Script.Append("NewDetails=NewDetails.firstChild;");
							Script.Append("}else{");
							Script.Append("NewDetails=Details.cloneNode(true);");
							Script.Append("}");
							// StateId is incremented before use, so each copy gets a distinct id
							// suffix, such as ParentIdCopy5 followed by ParentIdCopy6.
							Script.Append(GetVariableName("StateId") + "++;");
							Script.Append("NewDetails.id=State.ParentId+\\\"Copy\\\"+" + GetVariableName("StateId") + ";");
							// The copy is inserted directly before the original in the same
							// parent. Ids are rewritten next, so the two subtrees do not share
							// ids.
							Script.Append("Parent.insertBefore(NewDetails,Details);");
							Script.Append("ChangeIds(NewDetails,Id,NewDetails.id);");
							// The steps must run in order: ChangeIds renames the copy's
							// descendants, ChangeScriptIds registers the new script ids, and then
							// states are duplicated for the item and its dotted children.
							Script.Append("ChangeScriptIds(ScriptId,NewScriptId,Id,NewDetails.id);");
							Script.Append("var NId;");
							Script.Append("for(var i=0;i<" + GetVariableName("States") + ".length;i++){");
							Script.Append("NId=" + GetVariableName("States") + "[i].ID;");
							// Matches the item itself and any state whose ID starts with ScriptId
							// plus '.'. The child's new id keeps its suffix, so "Menu.Item" with
							// NewScriptId "Copy" becomes "Copy.Item".
							Script.Append("if(ScriptId==NId||(NId.length>ScriptId.length+1&&ScriptId+\\\".\\\"==NId.substring(0,ScriptId.length+1))){");
							Script.Append("StateDuplicate(NId,NewScriptId+NId.substring(ScriptId.length),NewDetails,Id,NewDetails.id);");
							Script.Append("}}");
							Script.Append("return FindState(NewScriptId);}}" + HED.ER + "\";" + HED.E);
							// Creates one duplicated state. A dotted id attaches to its parent
							// state; a plain id becomes a window-level name.
							Script.Append("B+=\"function StateDuplicate(ScriptId,NewScriptId,NewObject,OldId,NewId){");
							Script.Append("var State=FindState(ScriptId);");
							Script.Append("var NewDetails;");
							// Dot marks the last segment of a nested id. Its prefix names the
							// parent state, and the new element is found by swapping the OldId
							// prefix of State.ObjectId for NewId.
							Script.Append("var ParentState=null;var Dot=NewScriptId.lastIndexOf('.');");
							Script.Append("if(Dot>-1){");
							Script.Append("ParentState=FindState(NewScriptId.substring(0,Dot));");
							// Example: with OldId "C0L1S2", NewId "C0L1S2Copy3" and ObjectId
							// "C0L1S2_T", the new id is "C0L1S2Copy3_T".
							Script.Append("var NewObjectId=NewId+State.ObjectId.substring(OldId.length);");
							Script.Append("NewDetails=window[NewObjectId];");
							Script.Append("}else{");
							Script.Append("NewDetails=NewObject;");
							Script.Append("}");
							Script.Append("window[NewDetails.id]=NewDetails;");
							// Registers the script-id mapping with dots turned into underscores,
							// matching the key form that FindScriptId looks up.
							Script.Append("AddScriptId(\\\"ScriptId_\\\"+NewScriptId.replace(/\\\\./g, \\\"_\\\"),NewId);");
							// Copies every state property from the original, changing only the
							// script id and the element id.
							Script.Append("var NewState=" + GetFunctionName("GetState", HED) + "(State.X,State.Y,State.Width,State.Height,State.Angle,State.Opacity,State.Visible,State.SkewX,State.SkewY,State.CAngle,State.CRadius,State.FontSize,State.BorderWidth,State.Scene,State.Type,NewScriptId,NewDetails.id,State.Function1,State.Function2);");
							Script.Append(GetVariableName("States") + ".push(NewState);");
							// The new state is reachable either as a property of its parent state
							// under its last segment, or as window[ID], matching how FindState
							// walks dotted paths.
							Script.Append("if(ParentState!=null){var NewID=NewScriptId.substring(Dot+1,NewState.ID.length);ParentState[NewID]=NewState;}else{window[NewState.ID]=NewState;}");
							// Type-specific Details objects are emitted only for item types this
							// movie contains. The enum values are baked in as integers.
							if (HasTimeline)
							{
								// A timeline copy gets a fresh Details built by CreateT from the
								// original's initial settings, not its current playback position.
								Script.Append("if(NewState.Type==" + (int)MovieItemTypes.Timeline + "){var D=window[State.ObjectId+\\\"Details\\\"];var NewD=" + GetFunctionName("CreateT", HED) + "(D.ISpeed,D.IPlaying,D.ILoop,D.ILastTime,NewScriptId);window[NewDetails.id+\\\"Details\\\"]=NewD;}");
							}
							if (HasImageGrid)
							{
								// Image grid copies start with zero sizes and share the original's
								// width and height arrays.
								Script.Append("if(NewState.Type==" + (int)MovieItemTypes.ImageGrid + "){var D=window[State.ObjectId+\\\"Details\\\"];var NewD=new Object();NewD.InnerWidth=0;NewD.InnerHeight=0;NewD.MaxWidth=0;NewD.MaxHeight=0;NewD.ImgWidths=D.ImgWidths;NewD.ImgHeights=D.ImgHeights;window[NewDetails.id+\\\"Details\\\"]=NewD;}");
							}
							if (HasImageViewer)
							{
								// A viewer copy starts in Waiting with Img -1 but is given the
								// same Imgs, ImgNames and ImgUrls arrays by reference. Adding or
								// removing URLs on either item therefore changes both.
								Script.Append("if(NewState.Type==" + (int)MovieItemTypes.ImageViewer + "){var D=window[State.ObjectId+\\\"Details\\\"];var NewD=new Object();NewD.State=\\\"Waiting\\\";NewD.StateTime=0;NewD.Playing=D.IPlaying;NewD.Img=-1;NewD.MoveNext=true;NewD.Loop=D.Loop;NewD.Imgs=D.Imgs;NewD.ImgNames=D.ImgNames;NewD.ImgUrls=D.ImgUrls;window[NewDetails.id+\\\"Details\\\"]=NewD;};");
							}
							if (HasImageSequence)
							{
								// Sequence copies also share the image arrays by reference and
								// start at Img -1. Speed comes from the original's ISpeed.
								Script.Append("if(NewState.Type==" + (int)MovieItemTypes.ImageSequence + "){var D=window[State.ObjectId+\\\"Details\\\"];var NewD=new Object();NewD.StateTime=0;NewD.Speed=D.ISpeed;NewD.Playing=D.Playing;NewD.Img=-1;NewD.Loop=D.Loop;NewD.Imgs=D.Imgs;NewD.ImgNames=D.ImgNames;NewD.ImgUrls=D.ImgUrls;window[NewDetails.id+\\\"Details\\\"]=NewD;}");
							}
							Script.Append("}" + HED.ER + "\";" + HED.E);
							// Resolves a dotted id by walking properties from the window:
							// "Menu.Item" gives window["Menu"]["Item"]. An empty or missing id
							// returns null.
							Script.Append("B+=\"function FindState(ScriptId){");
							Script.Append("var State=null;");
							Script.Append("if(ScriptId){");
							Script.Append("if(ScriptId.indexOf('.')>-1){");
							Script.Append("var SList=ScriptId.split('.');");
							Script.Append("State=window[SList[0]];");
							Script.Append("for(var i=1;i<SList.length;i++){");
							Script.Append("State=State[SList[i]];");
							Script.Append("}");
							Script.Append("}else{");
							Script.Append("State=window[ScriptId];");
							Script.Append("}}");
							Script.Append("return State;}" + HED.ER + "\";" + HED.E);
							// For each IdList entry of ScriptId or its children, builds the new
							// name by replacing the id after the first underscore and maps it to
							// the copied element id. Example: "ScriptId_Menu_Item" with "Menu"
							// becomes "Copy": Index is 8, giving "ScriptId_" + "Copy" + "_Item".
							Script.Append("B+=\"function ChangeScriptIds(ScriptId,NewScriptId,OldId,NewId){");
							Script.Append("var S,Index,NewS;");
							Script.Append("for(var i=0;i<" + GetVariableName("IdList") + ".length;i++){");
							Script.Append("S=" + GetVariableName("IdList") + "[i];");
							Script.Append("if(S=='ScriptId_'+ScriptId||(S.length>ScriptId.length+10&&S.substring(0,ScriptId.length+10)=='ScriptId_'+ScriptId+'_')){");
							Script.Append("Index=S.indexOf('_'+ScriptId);");
							Script.Append("NewS=S.substring(0,Index+1)+NewScriptId+S.substring(Index+1+ScriptId.length);");
							Script.Append("AddScriptId(NewS,NewId+window[S].substring(OldId.length));");
							Script.Append("}}");
							Script.Append("}" + HED.ER + "\";" + HED.E);
							// Renames every descendant id by replacing its first OldId.length
							// characters with NewId. Ids are assumed to share that prefix, so
							// "C0L1S2_T" becomes "C0L1S2Copy3_T".
							Script.Append("B+=\"function ChangeIds(Parent,OldId,NewId){");
							Script.Append("var N=Parent.firstChild;");
							Script.Append("while(N){");
							Script.Append("if(N.id){");
							Script.Append("N.id=NewId+N.id.substring(OldId.length);");
							Script.Append("}");
							Script.Append("ChangeIds(N,OldId,NewId);");
							Script.Append("N=N.nextSibling;}");
							Script.Append("}" + HED.ER + "\";" + HED.E);
							break;
						case "videocanplay":
							// Probes a new video element: canPlayType returns "", "maybe" or
							// "probably" for "video/"+Ext, and the function returns false when the
							// method is absent.
							Script.Append("B+=\"function VideoCanPlay(Ext){var " +
								"TestVideo=document.createElement(\\\"video\\\");" +
								"return ((TestVideo.canPlayType)? true : false)&&TestVideo.canPlayType(\\\"video/\\\"+Ext);}" + HED.ER + "\";" + HED.E); DoIds = true; break;

						}
					}
				// Video functions are written in a separate pass after the main loop, so that
				// alternative sets can be wrapped in a runtime choice.
				if (HasVideo)
				{
					Console.WriteLine("Use Flash for video = " + HED.UseFlash);
					if (HED.UseFlash)
					{ if (HasMp4Url || (!HasWebMUrl && !HasOggUrl)) { Script.Append("if(HasVideo){" + HED.E); } }
					foreach (KeyValuePair<string, bool> Item in ScriptsUsed)
					{
						switch (Item.Key)
						{
							case "videosetvolume":
								// Clamps Volume to 0..100 and scales it to the media element's
								// 0..1 range: 150 becomes 100, which becomes 1.0.
								Script.Append("B+=\"function VideoSetVolume(ScriptId,Volume){if(Volume>100){Volume=100;}if(Volume<0){Volume=0;}var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.volume=Volume*.01;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
							case "videogetvolume":
								Script.Append("B+=\"function VideoGetVolume(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));return Details.volume*100;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
							case "videosetposition":
								// Seeking errors, for example before metadata has loaded, are
								// caught and ignored.
								Script.Append("B+=\"function VideoSetPosition(ScriptId,Seconds){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));try{Details.currentTime=Seconds;}catch(Error){}}" + HED.ER + "\";" + HED.E); DoIds = true; break;
							case "videogetposition":
								Script.Append("B+=\"function VideoGetPosition(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));return Details.currentTime;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
							case "videogetduration":
								Script.Append("B+=\"function VideoGetDuration(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));return Details.duration;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
							case "videoplay":
								// Starts playback and rewinds to 0, so Play restarts from the
								// beginning while Resume continues.
								Script.Append("B+=\"function VideoPlay(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.play();Details.currentTime=0;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
							case "videoresume":
								Script.Append("B+=\"function VideoResume(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.play();}" + HED.ER + "\";" + HED.E); DoIds = true; break;
							case "videopause":
								Script.Append("B+=\"function VideoPause(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.pause();}" + HED.ER + "\";" + HED.E); DoIds = true; break;
							case "videostop":
								// Pauses and rewinds, so the next Resume starts from the
								// beginning.
								Script.Append("B+=\"function VideoStop(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.pause();Details.currentTime=0;}" + HED.ER + "\";" + HED.E); DoIds = true; break;

							case "closevideo":
								Script.Append("B+=\"function CloseVideo(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.src=null;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
							case "openvideo":
								// Applies loop, autoplay and controls to the element, then sets
								// src.
								Script.Append("B+=\"function OpenVideo(ScriptId,MP4Url,Loop, AutoPlay,ShowControls){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.loop=Loop;Details.autoplay=AutoPlay;Details.src=MP4Url;Details.controls=ShowControls;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
						}
					}
					if (HED.UseFlash)
					{ 
						// The same condition as above closes the native branch and opens the
						// alternative, so the braces written here always pair with the
						// if(HasVideo){ line.
						if (HasMp4Url || (!HasWebMUrl && !HasOggUrl)) 
						{ 
							Script.Append("}else{" + HED.E);
							foreach (KeyValuePair<string, bool> Item in ScriptsUsed)
							{
								switch (Item.Key)
								{
									case "videosetvolume":
										// Here commands are sent as pipe-separated strings through
										// the element's JSMessage. Reads come from cached Volume,
										// Position and Duration fields on the Details object.
										Script.Append("B+=\"function VideoSetVolume(ScriptId,Volume){if(Volume>100){Volume=100;}if(Volume<0){Volume=0;}var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.JSMessage('SetVolume|'+Volume);}" + HED.ER + "\";" + HED.E); DoIds = true; break;
									case "videogetvolume":
										Script.Append("B+=\"function VideoGetVolume(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];return Details.Volume;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
									case "videosetposition":
										Script.Append("B+=\"function VideoSetPosition(ScriptId,Seconds){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.JSMessage('SetPosition|'+Seconds);}" + HED.ER + "\";" + HED.E); DoIds = true; break;
									case "videogetposition":
										Script.Append("B+=\"function VideoGetPosition(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];return Details.Position;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
									case "videogetduration":
										Script.Append("B+=\"function VideoGetDuration(ScriptId){var Id=" + GetFunctionName("FindScriptId", HED) + "(ScriptId);var Details=window[Id+\\\"Details\\\"];return Details.Duration;}" + HED.ER + "\";" + HED.E); DoIds = true; break;
									case "videoplay":
										Script.Append("B+=\"function VideoPlay(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.JSMessage('Play');}" + HED.ER + "\";" + HED.E); DoIds = true; break;
									case "videoresume":
										Script.Append("B+=\"function VideoResume(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.JSMessage('Resume');}" + HED.ER + "\";" + HED.E); DoIds = true; break;
									case "videopause":
										Script.Append("B+=\"function VideoPause(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.JSMessage('Pause');}" + HED.ER + "\";" + HED.E); DoIds = true; break;
									case "videostop":
										Script.Append("B+=\"function VideoStop(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.JSMessage('Stop');}" + HED.ER + "\";" + HED.E); DoIds = true; break;

									case "closevideo":
										Script.Append("B+=\"function CloseVideo(ScriptId){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.JSMessage('Close');}" + HED.ER + "\";" + HED.E); DoIds = true; break;
									case "openvideo":
										// Open sends url, loop, autoplay and controls in one
										// message joined by '|'.
										Script.Append("B+=\"function OpenVideo(ScriptId,MP4Url,Loop, AutoPlay,ShowControls){var Details=document.getElementById(" + GetFunctionName("FindScriptId", HED) + "(ScriptId));Details.JSMessage('Open|'+MP4Url+'|'+Loop+'|'+AutoPlay+'|'+ShowControls);}" + HED.ER + "\";" + HED.E); DoIds = true; break;
								}
							}
							// Closes the outer-script else block opened above.
							Script.Append("}" + HED.E);
						} 
					}
				}
				// SOUNDS
				if (HED.SoundsUsed.Count > 0)
				{
					// Sound helpers are emitted only when the movie uses sounds. The plugin
					// variant talks to Element methods that use milliseconds.
					if (HED.UsePlugins)
					{
						foreach (KeyValuePair<string, bool> Item in ScriptsUsed)
						{
							switch (Item.Key)
							{
								case "soundsetvolume":
									Script.Append("B+=\"function SoundSetVolume(Sound,Volume){if(Volume>100){Volume=100;}if(Volume<0){Volume=0;}var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Volume=Volume;Details.Element.setVolume(Volume*.01);}" + HED.ER + "\";" + HED.E); break;
								case "soundgetvolume":
									Script.Append("B+=\"function SoundGetVolume(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Volume;}" + HED.ER + "\";" + HED.E); break;
								case "soundsetposition":
									// Seconds are converted to milliseconds for seekTo.
									Script.Append("B+=\"function SoundSetPosition(Sound,Seconds){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Element.seekTo(Seconds*1000);}" + HED.ER + "\";" + HED.E); break;
								case "soundgetposition":
									// Derives the position from time elapsed since Start, reduced
									// by whole durations: 130 s elapsed with a 60 s sound reports
									// 10. A zero duration skips the reduction.
									Script.Append("B+=\"function SoundGetPosition(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);var End=new Date();var Pause=(End.getTime()-Details.Start.getTime())/1000;while(Pause>Details.Element.getDuration()&&Details.Element.getDuration()>0){Pause-=Details.Element.getDuration();}return Pause;}" + HED.ER + "\";" + HED.E); break;
								case "soundgetduration":
									Script.Append("B+=\"function SoundGetDuration(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Element.getDuration();}" + HED.ER + "\";" + HED.E); break;
							}
						}
					}
					else
					{
						// As with video, the if, else-if and else lines belong to the outer
						// script. They choose at runtime between Web Audio, media-element and
						// UseFlash implementations.
						Script.Append("if(HasWebAudio){" + HED.E);
						foreach (KeyValuePair<string, bool> Item in ScriptsUsed)
						{
							switch (Item.Key)
							{
								case "soundsetvolume":
									// Volume is applied through the Gain node's gain value on a
									// 0..1 scale, and read back scaled to 0..100.
									Script.Append("B+=\"function SoundSetVolume(Sound,Volume){if(Volume>100){Volume=100;}if(Volume<0){Volume=0;}var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Gain.gain.value=Volume*.01;}" + HED.ER + "\";" + HED.E); break;
								case "soundgetvolume":
									Script.Append("B+=\"function SoundGetVolume(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Gain.gain.value*100;}" + HED.ER + "\";" + HED.E); break;
								case "soundsetposition":
									// Stores the target in Pause and, if a source is active, calls
									// SoundResume so playback restarts from there; otherwise the
									// position waits for the next start.
									Script.Append("B+=\"function SoundSetPosition(Sound,Seconds){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Pause=Seconds;if(Details.Source!=null){SoundResume(Sound);}}" + HED.ER + "\";" + HED.E); break;
								case "soundgetposition":
									// Returns 0 when no source is playing. Otherwise it computes
									// elapsed time since Start, reduced by whole buffer durations
									// as in the plugin branch.
									Script.Append("B+=\"function SoundGetPosition(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Details.Source==null){return 0};var End=new Date();var Pause=(End.getTime()-Details.Start.getTime())/1000;while(Pause>Details.Buffer.duration&&Details.Buffer.duration>0){Pause-=Details.Buffer.duration;}return Pause;}" + HED.ER + "\";" + HED.E); break;
								case "soundgetduration":
									Script.Append("B+=\"function SoundGetDuration(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Buffer.duration;}" + HED.ER + "\";" + HED.E); break;
							}
						}
						// With UseFlash, the media-element set is chosen only when MP3 or Ogg
						// audio is supported, leaving a final else for the Flash messages. Without
						// it, media elements are the only fallback.
						if (HED.UseFlash)
						{
							Script.Append("}else if(HasMp3Audio||HasOggAudio){" + HED.E);
						} else {
							Script.Append("}else{" + HED.E);
						}
						foreach (KeyValuePair<string, bool> Item in ScriptsUsed)
						{
							switch (Item.Key)
							{
								case "soundsetvolume":
									// Media-element volume uses the element's 0..1 scale, clamped
									// from the 0..100 argument.
									Script.Append("B+=\"function SoundSetVolume(Sound,Volume){if(Volume>100){Volume=100;}if(Volume<0){Volume=0;}var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Element.volume=Volume*.01;}" + HED.ER + "\";" + HED.E); break;
								case "soundgetvolume":
									Script.Append("B+=\"function SoundGetVolume(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Element.volume*100;}" + HED.ER + "\";" + HED.E); break;
								case "soundsetposition":
									Script.Append("B+=\"function SoundSetPosition(Sound,Seconds){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Element.currentTime=Seconds;}" + HED.ER + "\";" + HED.E); break;
								case "soundgetposition":
									Script.Append("B+=\"function SoundGetPosition(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Element.currentTime;}" + HED.ER + "\";" + HED.E); break;
								case "soundgetduration":
									Script.Append("B+=\"function SoundGetDuration(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Element.duration;}" + HED.ER + "\";" + HED.E); break;
							}
						}
						if (HED.UseFlash)
						{
							// The last fallback drives the sound through JSMessage and reads
							// cached Volume, Position and Duration values.
							Script.Append("}else{" + HED.E);
							foreach (KeyValuePair<string, bool> Item in ScriptsUsed)
							{
								switch (Item.Key)
								{
									case "soundsetvolume":
										Script.Append("B+=\"function SoundSetVolume(Sound,Volume){if(Volume>100){Volume=100;}if(Volume<0){Volume=0;}var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Element.JSMessage('SetVolume|'+Volume);}" + HED.ER + "\";" + HED.E); break;
									case "soundgetvolume":
										Script.Append("B+=\"function SoundGetVolume(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Volume;}" + HED.ER + "\";" + HED.E); break;
									case "soundsetposition":
										Script.Append("B+=\"function SoundSetPosition(Sound,Seconds){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Element.JSMessage('SetPosition|'+Seconds);}" + HED.ER + "\";" + HED.E); break;
									case "soundgetposition":
										Script.Append("B+=\"function SoundGetPosition(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Position;}" + HED.ER + "\";" + HED.E); break;
									case "soundgetduration":
										Script.Append("B+=\"function SoundGetDuration(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);return Details.Duration;}" + HED.ER + "\";" + HED.E); break;
								}
							}
						}
						// Closes whichever runtime branch was opened last.
						Script.Append("}" + HED.E);
					}
				}
				if (DoXML)
				{
					// XMLs and XMLFs are parallel arrays of pending requests and their callbacks;
					// an index in one always matches the other.
					Script.Append("B+=\"var " + GetVariableName("XMLs") + "=new Array()," + GetVariableName("XMLFs") + "=new Array();" + HED.ER + "\";" + HED.E);
					Script.Append("B+=\"function OpenXMLMethodUrl(Url,Method,Data,Function){" + HED.ER + "\";" + HED.E);
					if (HED.ShowErrors)
					{
						// On pages loaded from file:, a request for any Url that is not http or
						// https triggers the localized warning. Single quotes in the message are
						// escaped for the alert string.
						Script.Append("B+=\"if(document.location.href.substring(0,5)=='file:'&&Url&&Url.length>6&&Url.substring(0,5)!='http:'&&Url.substring(0,6)!='https:'){alert('XML : " + Lang.Get("ErrorXMLSecurity").Replace("'", "\\\\'") + " '+Url);}" + HED.ER + "\";" + HED.E);
					}
					// Uses XMLHttpRequest when present and no ActiveXObject exists, otherwise
					// tries the two ActiveX progids in turn. XMLRequest stays false if all
					// attempts fail.
					Script.Append("B+=\"var XMLRequest=false;if(window.XMLHttpRequest && !(window.ActiveXObject)){try{XMLRequest=new XMLHttpRequest();}catch(e){XMLRequest=false;}}else if(window.ActiveXObject){try{XMLRequest = new ActiveXObject(\\\"Msxml2.XMLHTTP\\\");}catch(e){try{XMLRequest = new ActiveXObject(\\\"Microsoft.XMLHTTP\\\");}catch(e){XMLRequest=false;}}}" + HED.ER + "\";" + HED.E);
					if (HED.ShowErrors)
					{
						// Registers the request and callback at the same index before sending, so
						// ReceiveXML can pair them. A non-null Data is sent as form-urlencoded;
						// ShowErrors adds a try/catch that alerts on errors from open or send.
						Script.Append("B+=\"if(XMLRequest){" + GetVariableName("XMLs") + ".push(XMLRequest);" + GetVariableName("XMLFs") + ".push(Function);XMLRequest.onreadystatechange=" + GetFunctionName("ReceiveXML", HED) + ";try{XMLRequest.open(Method,Url,true);if(Data!=null){XMLRequest.setRequestHeader(\\\"Content-Type\\\", \\\"application/x-www-form-urlencoded\\\");XMLRequest.setRequestHeader(\\\"Content-Length\\\", Data.length);XMLRequest.setRequestHeader(\\\"Connection\\\", \\\"close\\\");XMLRequest.send(Data);}else{XMLRequest.send();}}catch(err){alert('XML : '+err.message);}}else{" + GetVariableName("XMLFs") + "[i].call(this," + GetFunctionName("CreateXML", HED) + "(-1,null));" + GetFunctionName("RemoveXML", HED) + "(" + GetVariableName("XMLs") + ".length-1);}" + HED.ER + "\";" + HED.E);
					}
					else
					{
						Script.Append("B+=\"if(XMLRequest){" + GetVariableName("XMLs") + ".push(XMLRequest);" + GetVariableName("XMLFs") + ".push(Function);XMLRequest.onreadystatechange=" + GetFunctionName("ReceiveXML", HED) + ";XMLRequest.open(Method,Url,true);if(Data!=null){XMLRequest.setRequestHeader(\\\"Content-Type\\\", \\\"application/x-www-form-urlencoded\\\");XMLRequest.setRequestHeader(\\\"Content-Length\\\", Data.length);XMLRequest.setRequestHeader(\\\"Connection\\\", \\\"close\\\");XMLRequest.send(Data);}else{XMLRequest.send();}}else{" + GetVariableName("XMLFs") + "[i].call(this," + GetFunctionName("CreateXML", HED) + "(-1,null));" + GetFunctionName("RemoveXML", HED) + "(" + GetVariableName("XMLs") + ".length-1);}" + HED.ER + "\";" + HED.E);
					}
					Script.Append("B+=\"}" + HED.ER + "\";" + HED.E);
					// Scans pending requests from the end, so removing index i does not shift any
					// index not yet visited. Each request in readyState 4 has its callback invoked
					// with a CreateXML wrapper and is then removed.
					Script.Append("B+=\"function " + GetFunctionName("ReceiveXML", HED) + "(){for(var i=" + GetVariableName("XMLs") + ".length-1;i>=0;i--){if(" + GetVariableName("XMLs") + "[i]!=null){if(" + GetVariableName("XMLs") + "[i].readyState==4){" + GetVariableName("XMLFs") + "[i].call(this," + GetFunctionName("CreateXML", HED) + "(" + GetVariableName("XMLs") + "[i].status," + GetVariableName("XMLs") + "[i]));" + GetFunctionName("RemoveXML", HED) + "(i);}}}}" + HED.ER + "\";" + HED.E);
					if (HED.ShowErrors)
					{
						// Wraps the status and the response's documentElement, or null, in a plain
						// object. The fixed status 12007 is reported as 0. The ShowErrors variant
						// also alerts when the status is 0.
						Script.Append("B+=\"function " + GetFunctionName("CreateXML", HED) + "(Status,Root){if(Status==0){alert('" + Lang.Get("ErrorXML").Replace("'", "\\\\'") + "');}var XML=new Object();if(Status==12007){Status=0;}XML.status=Status;if(Root!=null&&Root.responseXML!=null){XML.documentElement=Root.responseXML.documentElement;}else{XML.documentElement=null;};return XML;}" + HED.ER + "\";" + HED.E);
					}
					else
					{
						Script.Append("B+=\"function " + GetFunctionName("CreateXML", HED) + "(Status,Root){var XML=new Object();if(Status==12007){Status=0;}XML.status=Status;if(Root!=null&&Root.responseXML!=null){XML.documentElement=Root.responseXML.documentElement;}else{XML.documentElement=null;};return XML;}" + HED.ER + "\";" + HED.E);
					}
					// Rebuilds both arrays without Index, so the two stay aligned; for example,
					// removing 1 from three entries leaves the old 0 and 2.
					Script.Append("B+=\"function " + GetFunctionName("RemoveXML", HED) + "(Index){var NewXMLs=new Array(),NewXMLFs=new Array();for(var i=0;i<" + GetVariableName("XMLs") + ".length;i++){if(i!=Index){NewXMLs.push(" + GetVariableName("XMLs") + "[i]);NewXMLFs.push(" + GetVariableName("XMLFs") + "[i]);}}" + GetVariableName("XMLs") + "=NewXMLs;" + GetVariableName("XMLFs") + "=NewXMLFs;}" + HED.ER + "\";" + HED.E);
				}
				if (DoBoolToInt)
				{
					// Returns 1 for truthy and 0 for falsy values, used for the video URL flags.
					Script.Append("B+=\"function " + GetFunctionName("BoolToInt", HED) + "(Value){if(Value){return 1}else{return 0;}}" + HED.ER + "\";" + HED.E);
				}
				if (DoPlaceHolders)
				{
					// ClearPlaceHolders empties every input that is still showing its placeholder
					// text.
					Script.Append("B+=\"function " + GetVariableName("ClearPlaceHolders") + "(){" + HED.ER + "\";" + HED.E);
					// This if is an outer-script statement: the clearing lines are added to B only
					// when the page's HasPlaceHolders variable is false at runtime.
					Script.Append("if(!" + GetVariableName("HasPlaceHolders") + "){" + HED.E);
					{
						Scene CurScene;
						Sprite CurSprite;
						ILibraryItem Item;
						InputText IT;
						// Walks every scene, layer and sprite from the top layer down, looking for
						// input text items whose content is empty and whose placeholder is set.
						for (int SC = 0; SC < NewMovie.SceneCount; SC++)
						{
							CurScene = NewMovie[SC];
							for (int L = CurScene.LayerCount - 1; L >= 0; L--)
							{
								for (int S = CurScene[L].Count - 1; S >= 0; S--)
								{
									CurSprite = CurScene[L][S];
									// Only sprites with at least one entry and a name found in the
									// library are checked, which keeps the library lookup below
									// from failing.
									if (CurSprite.Count > 0 && !string.IsNullOrEmpty(CurSprite.ItemName) && NewMovie.Library.Contains(CurSprite.ItemName))
									{
										Item = NewMovie.Library[CurSprite.ItemName];
										if (Item.Type == LibraryItemTypes.InputText)
										{
											IT = (InputText)Item;
											if (string.IsNullOrEmpty(IT.GetContent()) && !string.IsNullOrEmpty(IT.PlaceHolder))
											{
												// Element names follow C<scene>L<layer>S<sprite>,
												// for example C0L2S1. A field is emptied only when
												// its value still equals its alt, meaning the user
												// has not typed anything.
												Script.Append("B+=\"if(C" + SC + "L" + L + "S" + S + ".alt==C" + SC + "L" + L + "S" + S + ".value){C" + SC + "L" + L + "S" + S + ".value='';}" + HED.ER + "\";" + HED.E);
											}
										}
									}
								}
							}
						}
					}
					Script.Append("}" + HED.E);
					// Closes ClearPlaceHolders inside B, after the outer if has been closed on the
					// line before.
					Script.Append("B+=\"}" + HED.ER + "\";" + HED.E);
				}
				if (DoIds)
				{
					// Emits the script-id table and then FindScriptId. FindScriptId turns dots
					// into underscores and reads window["ScriptId_"+id], so "Menu.Item" resolves
					// through window["ScriptId_Menu_Item"].
					Script.Append(ScriptIdList(NewMovie, HED));
					Script.Append("B+=\"function " + GetFunctionName("FindScriptId", HED) + "(Id){return window[\\\"ScriptId_\\\"+Id.toString().replace(/\\\\./g, \\\"_\\\")];}" + HED.ER + "\";" + HED.E);
				}

				if (HasCustomStyles)
				{
					// Maintains a ';name:value;' list in the cstyle attribute, replacing any
					// existing entry for the same name. Example: ";color:red;" with color blue
					// cuts the old entry to ";" and appends, giving ";color:blue;".
					Script.Append("B+=\"function " + GetFunctionName("SetCStyle", HED) + "(Details,Name,Value){var CStyle=Details.getAttribute('cstyle')||';';var Index=CStyle.indexOf(';'+Name+':');if(Index>-1){var End=CStyle.indexOf(';',Index+1);CStyle=CStyle.substring(0,Index+1)+CStyle.substring(End+1);}Details.setAttribute('cstyle',CStyle+Name+':'+Value+';');}" + HED.ER + "\";" + HED.E);
				}
			}
			// Audio support is appended whenever sounds are used, even if no script asked for any
			// function.
			if (HED.SoundsUsed.Count > 0)
			{
				Script.Append(GetAudioFunctions(HED));
			}
			return Script.ToString();
		}
	}
}
