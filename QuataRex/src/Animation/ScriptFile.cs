/*
 * Holds a script as a library item that can be renamed and saved, but its flags keep it out of
 * movies and timelines and rule out flipping, skewing, in-place editing and conversion to an
 * image. It is built either from a library XML node plus the script text, or by copying another
 * instance through Duplicate. ToXml writes the folder, source, link type, URL and player flag as
 * attributes, which the XML constructor reads back.
 */
using System;
using System.IO;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex.CustomValues;

namespace QuataRex.Animation
{
	public class ScriptFile : ILibraryItem, IEditableObject
	{
		private	Script		MyScriptFile;
		private string		MyFolder;
		private string		CSSClass { get; set; }
		/// <summary>
		/// Reload is offered only when a source path is set and a file exists at that path at the
		/// moment of the call.
		/// </summary>
		public bool			AllowReload		{ get { return !string.IsNullOrEmpty(Source) && File.Exists(Source); } }
		public bool			HasScriptId		{ get { return false; } }
		public bool			HasVerticalText	{ get { return false; } }
		public bool			HasWebPage		{ get { return false; } }
		public bool			HasOuterBorder	{ get { return false; } }
		public int			RotateDivision(ISceneHolder Movie) { return 0; }
		public bool			AllowInTimeline	{ get { return false; } }
		public bool			AllowRename		{ get { return true; } }
		public bool			AllowSave		{ get { return true; } }
		public bool			AllowInMovie	{ get { return false; } }
		public bool			AllowConvertToImage	{ get { return false; } }
		public bool			ContainsImages	{ get { return false; } }
		public bool			ContainsImage(string Image) { return false; }
		public bool			AllowFlip		{ get { return false; } }
		public bool			AllowSkew		{ get { return false; } }
		public bool			AllowEdit		{ get { return false; } }
		public ScriptFile(XmlNode N, string NewScriptFile)
		{
			// The script text comes from the caller rather than from the node, and is set even
			// when N is null, in which case all other fields keep their defaults.
			MyScriptFile = new Script(NewScriptFile);
			if (N != null)
			{
				if (N["folder"] != null) MyFolder = N["folder"].Value;
				if (N["source"] != null) MySource = N["source"].Value;
				if (N["url"] != null) MyUrl = N["url"].Value;
				// Convert.ToBoolean accepts only True or False, ignoring case, and throws
				// FormatException for anything else; this parse is outside the try below.
				if (N["useinplayer"] != null) MyUseInPlayer = Convert.ToBoolean(N["useinplayer"].Value);
				if (N["linkfile"] != null)
				{
					try
					{
						// Parsing ignores case, and an unrecognised value is swallowed, leaving
						// the External default from the field initializer.
						MyLinkFile = (LinkFileTypes)Enum.Parse(typeof(LinkFileTypes), N["linkfile"].Value, true);
					}
					catch
					{
					}
				}
			}
		}
		/// <summary>
		/// Copy constructor used by Duplicate; it copies the Script value from Value.
		/// </summary>
		public ScriptFile(ScriptFile NewScriptFile)
		{
			MyScriptFile = (Script)NewScriptFile.Value;
			MyFolder = NewScriptFile.Folder;
			MySource = NewScriptFile.Source;
			MyLinkFile = NewScriptFile.LinkFile;
			MyUrl = NewScriptFile.Url;
			MyUseInPlayer = NewScriptFile.UseInPlayer;
		}
		public  string		Folder
		{
			get
			{
				return MyFolder;
			}
			set
			{
				MyFolder = value;
			}
		}
		/// <summary>
		/// Script is tied to !IsUrl, while Url and UseInPlayer are tied to IsUrl, so the two groups
		/// are keyed on opposite results of the same LinkFile test.
		/// </summary>
		[Editable(Help="~EditScriptHelp", Requires=new string[] { "!IsUrl" })]
		public  Script		Script
		{
			get
			{
				return MyScriptFile;
			}
			set
			{
				if (MyScriptFile != value)
				{
					MyScriptFile = value;
					GlobalChange.ChangeValue(this, "Script");
				}
			}
		}
		private string		MyUrl;
		[Editable(Help="~ScriptUrlHelp", Requires=new string[] { "IsUrl" })]
		public string Url
		{
			get
			{
				return MyUrl;
			}
			set
			{
				if (MyUrl != value)
				{
					MyUrl = value;
					GlobalChange.ChangeValue(this, "Url");
				}
			}
		}
		/// <summary>
		/// ToXml omits the linkfile attribute for External, so a reloaded item gets External back
		/// through this default.
		/// </summary>
		private LinkFileTypes MyLinkFile = LinkFileTypes.External;
		public bool IsUrl { get { return MyLinkFile == LinkFileTypes.Url; } }
		public bool SourceExists { get { return MySource != null && File.Exists(MySource); } }
		[Editable(Help="~LinkFileHelp")]
		public LinkFileTypes LinkFile
		{
			get
			{
				return MyLinkFile;
			}
			// Unlike Script, Url and UseInPlayer, this setter and the Source setter do not call
			// GlobalChange, and IsUrl follows the new value at once.
			set
			{
				MyLinkFile = value;
			}
		}
		bool MyUseInPlayer;
		[Editable(Help="~UseInPlayerHelp", Requires=new string[] { "IsUrl" })]
		public bool UseInPlayer
		{
			get
			{
				return MyUseInPlayer;
			}
			set
			{
				if (MyUseInPlayer != value)
				{
					MyUseInPlayer = value;
					GlobalChange.ChangeValue(this, "UseInPlayer");
				}
			}
		}
		private string MySource;
		[Editable(ReadOnly = true, Requires = new string[] { "SourceExists" })]
		public string Source
		{
			get
			{
				return MySource;
			}
			set
			{
				MySource = value;
			}
		}
		public LibraryItemTypes Type { get { return LibraryItemTypes.ScriptFile; } }
		public ILibraryItem Duplicate()
		{
			return new ScriptFile(this);
		}
		public const int DEFAULT_SCRIPT_SIZE = 100;
		public HCSize DefaultSize { get { return new HCSize(DEFAULT_SCRIPT_SIZE, DEFAULT_SCRIPT_SIZE); } }
		public object Value
		{
			get
			{
				return MyScriptFile;
			}
			set
			{
				MyScriptFile = (Script)value;
			}
		}
		public void Dispose()
		{
		}
		/// <summary>
		/// Writes one self-closing element that leaves out empty or default attributes. The script
		/// text is not part of it, matching the XML constructor, which takes that text as a
		/// separate argument.
		/// </summary>
		public string ToXml(string Name)
		{
			HCStringBuilder XmlStr = new HCStringBuilder();
			XmlStr.Append("\t\t<ScriptFile name=\"" + Tools.AttEncode(Name) + "\"");
			if (!string.IsNullOrEmpty(MyFolder))
			{
				XmlStr.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
			}
			if (!string.IsNullOrEmpty(MySource))
			{
				XmlStr.Append(" source=\"" + Tools.AttEncode(MySource) + "\"");
			}
			if (LinkFile != LinkFileTypes.External)
			{
				XmlStr.Append(" linkfile=\"" + MyLinkFile.ToString() + "\"");
			}
			if (!string.IsNullOrEmpty(MyUrl))
			{
				XmlStr.Append(" url=\"" + Tools.AttEncode(MyUrl) + "\"");
			}
			// Written only when true, as "True" from bool.ToString, which Convert.ToBoolean reads
			// back.
			if (UseInPlayer)
			{
				XmlStr.Append(" useinplayer=\"" + MyUseInPlayer.ToString() + "\"");
			}
			XmlStr.Append(" />\r\n");
			return XmlStr.ToString();
		}
		public double GetEditorImageRatio()
		{
			return 1;
		}
		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.script);
		}
		public LangText GetEditorName()
		{
			return new LangText("~" + GetType().Name);
		}
		/// <summary>
		/// Draws the icon as a square of side Box.Height at the left and the name in the rest,
		/// starting 4 units after the icon and ending 4 units before the right edge. With Left 10,
		/// Width 200 and Height 20, the icon spans 10 to 30 and the text area starts at 34 with
		/// width 210 - 4 - 30 = 176.
		/// </summary>
		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
			HCRectangle Image = new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height);
			GetEditorImage().Draw(Canvas, Image, ArtColors.DrawStyle());
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Image.Right + 4, Box.Top, Box.Right - 4 - Image.Right, Box.Height));
		}

		public string SortName { get { return null; } }
	}
}
