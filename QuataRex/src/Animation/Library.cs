/*
 * Keeps a named collection of library items and folders for a movie: it loads them from an XML
 * node plus side files, adds, renames and removes them, sorts them, and writes them back out as
 * XML, media files or a zipped package. The item dictionary and the ordered name list are kept in
 * step by every add, rename and remove. Entries shown to the user come from the list; lookups go
 * through the dictionary. Most adds insert at the front of the list and then call Sort, so the
 * final position depends on the sort setting. SaveTimeline and SaveItem collect the items that a
 * timeline or item refers to, write XML and media into a temporary folder, zip it, and copy the
 * zip to the target path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using ICSharpCode.SharpZipLib.Zip;
using QuataRex.VectorDrawing;

namespace QuataRex.Animation
{
	/// This is the standard ILibrary it can be shared with other classes
	public class Library:IUndoItemList,IUndoNamedItem, IUndoNamedFolder,ILibrary
	{
		/// <summary>
		/// Raised by RenameItem after it has moved the entry to the new key and told the listed
		/// item types about the new name. The arguments are the old name and then the new name.
		/// </summary>
		public event VStringString OnRename;
		/// <summary>
		/// Raised by both Remove overloads with the removed name. It is not raised by RemoveFolder,
		/// RemoveItem or Clear.
		/// </summary>
		public event VString OnDelete;
	
		/// <summary>
		/// Typed as ISceneHolder, but the constructors only accept a Movie. Import, AddTimeline and
		/// ToTimelineXml cast it back to Movie.
		/// </summary>
		private ISceneHolder MyMovie;
		/// <summary>
		/// Holds the display and save order of item names. Every name here is also a key of
		/// MyItems, and the indexer by int, ToXml and Sort all go through this list.
		/// </summary>
		private List<string> MyItemNames=new List<string>();
		/// <summary>
		/// Maps each item name to its item. Keys are exact, case-sensitive strings, so "Image1" and
		/// "image1" are separate entries.
		/// </summary>
		private Dictionary<string,ILibraryItem> MyItems=new Dictionary<string, ILibraryItem>();
		/// <summary>
		/// Folders are kept by name, and ContainsFolder stops Load and AddFolder from adding a
		/// duplicate name. An item belongs to a folder when its Folder string matches a folder's
		/// Name.
		/// </summary>
		private List<LibraryFolder> MyFolders=new List<LibraryFolder>();
		/// <summary>
		/// Lists names added by AddTempTimeline so that ClearTemp can remove them later. SaveMedia
		/// and SaveMediaItems call ClearTemp first.
		/// </summary>
		private List<string> MyTempNames=new List<string>();
		
		/// Constructor
		public Library(Movie NewParent)
		{
			MyMovie=NewParent;
		}

		/// <summary>
		/// Builds the library straight from a saved Library node. It passes a null owner, so any
		/// replace prompt or free-version warning has no owner control.
		/// </summary>
		public Library(Movie NewParent,XmlNode N,string NewFolder)
		{
			MyMovie=NewParent;
			Load(null,NewParent,N,NewFolder);
		}
		
		/// <summary>
		/// Merges items from another library node into this one. Name clashes are settled through
		/// AddItem's replace-or-rename prompt, which is shown over NewOwner.
		/// </summary>
		public void Import(HCControl NewOwner,XmlNode N,string NewFolder)
		{
			Load(NewOwner,(Movie)MyMovie,N,NewFolder);
		}
		
		/// <summary>
		/// Adds one loaded item and settles a name clash using the Overwrite state shared across
		/// one Load call. 0 means not asked yet, 1 means replace, and -1 means keep both. The user
		/// is asked at most once per Load, and the answer applies to every later clash in that
		/// load.
		/// </summary>
		private void AddItem(HCControl NewOwner,string Name,ILibraryItem BI,ref int Overwrite)
		{
			if (MyItems.ContainsKey(Name))
			{
				if (Overwrite==0)
				{
					if (MessageForm.Show(NewOwner,SolbeRia.Languages.Lang.Get("LibraryImportReplace")+"\r\n\r\n"+Name,SolbeRia.Languages.Lang.Get("Import"),Icons.Question,MessageBoxButtons.YesNo)==DialogResult.Yes)
						Overwrite=1;
					else
						Overwrite=-1;
				}
				// When replacing, the old entry is dropped from both collections before the new
				// one is added, so the key cannot be duplicated. The old item is not disposed
				// here.
				if (Overwrite==1)
				{
					MyItems.Remove(Name);
					MyItemNames.Remove(Name);
				}
				else
				{
					// Finds the first free suffix. For example, if "Logo" and "Logo (1)" exist, n
					// goes 1 then 2, and the item is stored as "Logo (2)".
					int n=0;
					do
					{
						n++;
					} while (MyItems.ContainsKey(Name+" ("+n+")"));
					
					Name+=" ("+n+")";
				}
			}
			
			// The name is appended at the end of the list, and Load sorts once after every element
			// has been read.
			MyItems.Add(Name,BI);
			MyItemNames.Add(Name);
		}
		
		/// <summary>
		/// Walks the child elements of N and builds one library item for each element it
		/// recognises. Elements with unknown names are ignored. Media content is read from files
		/// named NewFolder + name + extension, so NewFolder must end with a path separator for
		/// these paths to fall inside it.
		/// </summary>
		private void Load(HCControl NewOwner,Movie NewParent,XmlNode N,string NewFolder)
		{
			XmlNode N2=N.FirstChild;
			string Name=null;
			HCImage Img=null;
			int Overwrite=0;
			// Set when at least one element was skipped by the IsPro check, so that a single
			// warning can be shown after the loop instead of one per element.
			bool HadPro=false;
			
			for (;N2!=null;N2=N2.NextSibling)
			{
				// IsPro compares the element name case-sensitively, before the lowercasing below.
				// So only names spelled exactly as in IsPro are skipped, and the skip does not
				// happen when Keyboard.F5 is set.
				if (!Keyboard.F5 && IsPro(N2.Name))
				{
					HadPro=true;
					Console.WriteLine("Pro Control "+N2.Name);
					continue;
				}
				
				// The element name is lowercased before matching, so "Image", "IMAGE" and "image"
				// all take the same case.
				switch (Tools.StringToLower(N2.Name))
				{
				case "folder":
					// A folder needs a name attribute and is added only if no folder with that
					// name exists yet.
					if (N2["name"]!=null && !ContainsFolder(N2["name"].Value))
						MyFolders.Add(new LibraryFolder(N2));
					break;
				case "image":
				{
					// Inside this switch, continue moves on to the next sibling element, so a
					// nameless element is skipped without adding anything.
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					// The item is skipped when its png would resolve outside NewFolder, for
					// example through a name containing "..", or when the file is missing.
					if (!IsInFolder(NewFolder,NewFolder+Name+".png") || !File.Exists(NewFolder+Name+".png")){continue;}
					// Reset so the catch block below disposes only an image created for this
					// element.
					Img=null;
					try
					{
						Img=new HCImage(NewFolder+Name+".png");
						BitmapItem BI=new BitmapItem(Img,N2);
						AddItem(NewOwner,Name,BI,ref Overwrite);
					}
					catch
					{
						// If the image loads but the item constructor or AddItem throws, the
						// loaded image is disposed here and the element is dropped without any
						// message.
						if (Img!=null)
							Img.Dispose();
					}
					break;
				}
				case "gif":
				{
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					if (!IsInFolder(NewFolder,NewFolder+Name+".gif") || !File.Exists(NewFolder+Name+".gif")){continue;}
					try
					{
						// The raw gif bytes go to the item together with the node, and any failure
						// silently drops this element.
						GIFItem GI=new GIFItem(HCIO.LoadBytes(NewFolder+Name+".gif"),N2);
						AddItem(NewOwner,Name,GI,ref Overwrite);
					}
					catch{}
					break;
				}
				case "cursor":
				{
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					// Cursors default to the "cur" extension, and an extension attribute can
					// override it. The path check below uses whichever extension is chosen.
					string Ext="cur";
					if (N2["extension"]!=null)
						Ext=N2["extension"].Value;
					if (!IsInFolder(NewFolder,NewFolder+Name+"."+Ext) || !File.Exists(NewFolder+Name+"."+Ext)){continue;}
					try
					{
						CursorItem CI=new CursorItem(HCIO.LoadBytes(NewFolder+Name+"."+Ext),N2);
						AddItem(NewOwner,Name,CI,ref Overwrite);
					}
					catch{}
					break;
				}
				case "sound":
				{
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					// Unlike images, a sound item is still created when its mp3 is missing or
					// outside the folder, with null data.
					byte[] Data=null;
					if (IsInFolder(NewFolder,NewFolder+Name+".mp3") && File.Exists(NewFolder+Name+".mp3"))
					    Data=HCIO.LoadBytes(NewFolder+Name+".mp3");
					// The node's own attributes are copied onto the item one by one. Each
					// attribute is optional and left at the item's default when absent.
					SoundItem SI=new SoundItem(Data);
					if (N2["folder"]!=null){SI.Folder=N2["folder"].Value;}
					if (N2["source"]!=null){SI.Source=N2["source"].Value;}
					if (N2["ogg"]!=null){SI.OggFile=N2["ogg"].Value;}
					if (N2["exportquality"]!=null){SI.ExportQuality=N2["exportquality"].Value;}
					// Convert.ToBoolean accepts "True" or "False" in any letter case, and throws a
					// FormatException on any other text. That exception is not caught here.
					if (N2["mono"]!=null){SI.Mono=Convert.ToBoolean(N2["mono"].Value);}
					AddItem(NewOwner,Name,SI,ref Overwrite);
					break;
				}
				case "ogg":
				{
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					byte[] Data=null;
					if (IsInFolder(NewFolder,NewFolder+Name+".ogg") && File.Exists(NewFolder+Name+".ogg"))
					    Data=HCIO.LoadBytes(NewFolder+Name+".ogg");
					// The item is created with null data when the ogg file is missing, just like
					// sounds.
					OggItem OI=new OggItem(Data);
					if (N2["folder"]!=null){OI.Folder=N2["folder"].Value;}
					if (N2["source"]!=null){OI.Source=N2["source"].Value;}
					AddItem(NewOwner,Name,OI,ref Overwrite);
					break;
				}
				case "cssfile":
				{
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					// The CSS item is built even when the file is missing, with a null value. The
					// same holds for the xml and script cases below.
					string TheValue=null;
					if (IsInFolder(NewFolder,NewFolder+Name+".css") && File.Exists(NewFolder+Name+".css"))
						TheValue=HCIO.Load(NewFolder+Name+".css");
					CSSFile T=new CSSFile(N2,TheValue);
					AddItem(NewOwner,Name,T,ref Overwrite);
					break;
				}
				case "xmlfile":
				{
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					string TheValue=null;
					if (IsInFolder(NewFolder,NewFolder+Name+".xml") && File.Exists(NewFolder+Name+".xml"))
						TheValue=HCIO.Load(NewFolder+Name+".xml");
					XMLFile T=new XMLFile(N2,TheValue);
					AddItem(NewOwner,Name,T,ref Overwrite);
					break;
				}
				case "scriptfile":
				{
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					string TheValue=null;
					if (IsInFolder(NewFolder,NewFolder+Name+".js") && File.Exists(NewFolder+Name+".js"))
						TheValue=HCIO.Load(NewFolder+Name+".js");
					ScriptFile T=new ScriptFile(N2,TheValue);
					AddItem(NewOwner,Name,T,ref Overwrite);
					break;
				}
				// The remaining cases build their item entirely from the node, with no side file
				// to read.
				case "drawing":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Drawing(N2),ref Overwrite);
					break;
				case "timeline":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Timeline(NewParent,N2),ref Overwrite);
					break;
				case "soundlink":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SoundItem(N2),ref Overwrite);
					break;
				case "text":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Text(N2),ref Overwrite);
					break;
				case "textbox":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new TextBox(N2),ref Overwrite);
					break;
				case "inputcheckbox":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					// Checkboxes and options share the InputCheckbox class. The second argument is
					// false here and true for "inputoption".
					AddItem(NewOwner,Name,new InputCheckbox(N2,false),ref Overwrite);
					break;
				case "inputoption":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new InputCheckbox(N2,true),ref Overwrite);
					break;
				case "inputtext":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new InputText(N2),ref Overwrite);
					break;
				case "inputselect":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new InputSelect(N2),ref Overwrite);
					break;
				case "inputmultilinetext":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					// Multiline text and password elements are built with the same InputText(N2)
					// constructor as plain text. Any difference has to come from the node's own
					// content.
					AddItem(NewOwner,Name,new InputText(N2),ref Overwrite);
					break;
				case "inputpassword":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new InputText(N2),ref Overwrite);
					break;
				case "inputhidden":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new InputHidden(N2),ref Overwrite);
					break;
				case "shape":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2),ref Overwrite);
					break;
				case "box":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					// Several element names map onto SymbolShape with a fixed Symbols value.
					// "stamp" further down also maps to Symbols.Box.
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Box),ref Overwrite);
					break;
				case "roundbox":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.RoundBox),ref Overwrite);
					break;
				case "line":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Line(N2),ref Overwrite);
					break;
				case "circle":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Circle),ref Overwrite);
					break;
				case "hotspot":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new HotSpot(N2),ref Overwrite);
					break;
				case "canvas":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Canvas(N2),ref Overwrite);
					break;
				case "button":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Button(N2,false),ref Overwrite);
					break;
				case "togglebutton":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Button(N2,true),ref Overwrite);
					break;
				case "triangle":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Triangle),ref Overwrite);
					break;
				case "righttriangle":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.RightTriangle),ref Overwrite);
					break;
				case "star":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Star),ref Overwrite);
					break;
				case "segment":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Segment),ref Overwrite);
					break;
				case "donut":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Donut),ref Overwrite);
					break;
				case "donutsegment":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.DonutSegment),ref Overwrite);
					break;
				case "arrow":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Arrow),ref Overwrite);
					break;
				case "plus":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Plus),ref Overwrite);
					break;
				case "diamond":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Diamond),ref Overwrite);
					break;
				case "regularshape":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.RegularPolygon),ref Overwrite);
					break;
				case "tear":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Tear),ref Overwrite);
					break;
				case "regularborder":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.RegularPolygonSegment),ref Overwrite);
					break;
				case "stamp":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new SymbolShape(N2,Symbols.Box),ref Overwrite);
					break;
				case "youtube":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new YouTube(N2),ref Overwrite);
					break;
				case "vimeo":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Vimeo(N2),ref Overwrite);
					break;
				case "imageviewer":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new ImageViewer(N2),ref Overwrite);
					break;
				case "inputslider":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new InputSlider(N2),ref Overwrite);
					break;
				case "imagesequence":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new ImageSequence(N2),ref Overwrite);
					break;
				case "imagegrid":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new ImageGrid(N2),ref Overwrite);
					break;
				case "page":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Page(N2),ref Overwrite);
					break;
				case "html":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new HTMLItem(N2),ref Overwrite);
					break;
				case "video":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Video(N2),ref Overwrite);
					break;
				case "link":
					if (N2["name"]==null){continue;}
					Name=N2["name"].Value;
					AddItem(NewOwner,Name,new Link(N2),ref Overwrite);
					break;
				}
			}
			
			// Sorting once after the whole load is enough, because AddItem only appends.
			Sort();
			
			// The warning is shown only after everything else has loaded, so skipped items never
			// block the rest of the file.
			if (HadPro)
			{
				MessageForm.Show(NewOwner,SolbeRia.Languages.Lang.Get("ErrorFreeVersionItems"),SolbeRia.Languages.Lang.Get("Open"),Icons.Warning,MessageBoxButtons.OK);
			}
		}
		
		/// <summary>
		/// The check is case-sensitive and exact. A name not in this list, or written in another
		/// case, returns false.
		/// </summary>
		public static bool IsPro(string Name)
		{
			return Name=="Canvas" || 
				Name=="GIF" || 
				Name=="Video" || 
				Name=="ImageViewer" || 
				Name=="InputHidden" || 
				Name=="Vimeo" || 
				Name=="HTML" || 
				Name=="SoundLink" || 
				Name=="InputSelect" || 
				Name=="InputText" || 
				Name=="InputPassword" || 
				Name=="InputCheckbox" || 
				Name=="InputOption" || 
				Name=="InputMultilineText" || 
				Name=="Timeline" || 
				Name=="ImageGrid" || 
				Name=="ImageSequence" || 
				Name=="Page" || 
				Name=="ToggleButton" || 
				Name=="Cursor" || 
				Name=="Ogg" || 
				Name=="InputSlider";
		}
		
		/// <summary>
		/// Returns the parent that was passed to the constructor.
		/// </summary>
		public ISceneHolder Movie{get{return MyMovie;}}
		/// <summary>
		/// Always returns null, and assigning to it has no effect.
		/// </summary>
		public object ParentItem {get{return null;} set{}}
		
		/// Gets the Dictionary
		public Dictionary<string, ILibraryItem> Items{get{return MyItems;}}

		/// Gets an item by Index
		public string this[int Index]{get{return MyItemNames[Index];}}
		/// Gets the total number of items.
		public int Count{get{return MyItems.Count;}}
		/// <summary>
		/// Counts only the folders, not the items inside them.
		/// </summary>
		public int FolderCount{get{return MyFolders.Count;}}

		/// <summary>
		/// Removes every folder with this name and every item whose Folder equals the name. Both
		/// loops run backwards so that RemoveAt does not shift entries that have not been checked
		/// yet. OnDelete is not raised for the removed items.
		/// </summary>
		public void RemoveFolder(string Name)
		{
			for (int ix=MyFolders.Count-1;ix>=0;ix--)
				if (MyFolders[ix].Name==Name)
					MyFolders.RemoveAt(ix);

			// Items are found through the name list, so the dictionary and the list stay in step
			// as both are trimmed.
			for (int ix=MyItemNames.Count-1;ix>=0;ix--)
				if (MyItems[MyItemNames[ix]].Folder==Name)
				{
					MyItems.Remove(MyItemNames[ix]);	
					MyItemNames.RemoveAt(ix);
				}
		}
		
		/// <summary>
		/// Returns true as soon as any item reports that it contains the named image. The scan runs
		/// from the end of the list.
		/// </summary>
		public bool ImageInUse(string Image)
		{
			ILibraryItem T;
			for (int ix=MyItemNames.Count-1;ix>=0;ix--)
			{
				T=MyItems[MyItemNames[ix]];
				// ContainsImages is checked first, so ContainsImage is only called on items that
				// hold images.
				if (T.ContainsImages && T.ContainsImage(Image))
					return true;
			}
			
			return false;
		}
		
		/// True if this library has any sounds
		public bool HasAudio
		{
			// Both uploaded sounds and sound links count as audio.
			get
			{
				ILibraryItem T;
				for (int ix=MyItemNames.Count-1;ix>=0;ix--)
				{
					T=MyItems[MyItemNames[ix]];
					if (T.Type==LibraryItemTypes.Sound || T.Type==LibraryItemTypes.SoundLink)
						return true;
				}
				
				return false;
			}
		}
		
		/// Gets all the scriptfiles and their names.
		/// Only scriptfiles that have Link!=None are returned.
		public Dictionary<string,ScriptFile> GetScriptFiles()
		{
			Dictionary<string,ScriptFile> H=new Dictionary<string, ScriptFile>();
			
			// The scan goes over the dictionary, so the result follows dictionary order, not the
			// display order in MyItemNames.
			var Enu=MyItems.GetEnumerator();
			while (Enu.MoveNext())
				if (Enu.Current.Value.Type==LibraryItemTypes.ScriptFile)
					if ((Enu.Current.Value as ScriptFile).LinkFile!=LinkFileTypes.None)
						H.Add(Enu.Current.Key,(Enu.Current.Value as ScriptFile));
			
			return H;
		}
		
		/// Gets all the cssfiles and their names.
		/// Only stylesheets that have Link!=None are returned.
		public Dictionary<string,CSSFile> GetCSSFiles()
		{
			Dictionary<string,CSSFile> H=new Dictionary<string, CSSFile>();
			
			// Same filter as GetScriptFiles, but for stylesheets: only files whose LinkFile is not
			// None are returned.
			var Enu=MyItems.GetEnumerator();
			while (Enu.MoveNext())
				if (Enu.Current.Value.Type==LibraryItemTypes.CSSFile)
					if ((Enu.Current.Value as CSSFile).LinkFile!=LinkFileTypes.None)
						H.Add(Enu.Current.Key,(Enu.Current.Value as CSSFile));
			
			return H;
		}		
		
		/// Gets all the xml files and their names.
		/// Only xml's that have Link!=None are returned.
		public Dictionary<string,XMLFile> GetXMLFiles()
		{
			Dictionary<string,XMLFile> H=new Dictionary<string, XMLFile>();
			
			// XML files use the separate LinkOnlyFileTypes enum for their link setting, unlike
			// scripts and stylesheets.
			var Enu=MyItems.GetEnumerator();
			while (Enu.MoveNext())
				if (Enu.Current.Value.Type==LibraryItemTypes.XMLFile)
					if ((Enu.Current.Value as XMLFile).LinkFile!=LinkOnlyFileTypes.None)
						H.Add(Enu.Current.Key,(Enu.Current.Value as XMLFile));
			
			return H;
		}			

		#region GetFolder
		
		/// <summary>
		/// The index runs over MyFolders, from 0 to FolderCount minus 1. An index outside that
		/// range throws.
		/// </summary>
		public LibraryFolder GetFolder(int Index)
		{
			return MyFolders[Index];
		}
		
		/// <summary>
		/// Returns the first folder with exactly this name, or null if there is none.
		/// </summary>
		public LibraryFolder GetFolder(string Name)
		{
			for (int ix=0;ix<MyFolders.Count;ix++)
				if (MyFolders[ix].Name==Name)
					return MyFolders[ix];

			return null;
		}
		
		#endregion
		
		#region Rename

		/// Renames an Item inside the static Library. 
		/// Also updates all instances of the old name in the whole movie.
		public bool RenameItem(string OldName,string NewName)
		{
			// Returns false without changing anything when the target name is taken or the source
			// name is missing. This also covers renaming a name to itself.
			if (MyItems.ContainsKey(NewName) || !MyItems.ContainsKey(OldName)) {return false;}
			ILibraryItem o=MyItems[OldName];
			MyItems.Remove(OldName);
			MyItems.Add(NewName,o);
			for (int ix=0;ix<MyItemNames.Count;ix++)
				if (MyItemNames[ix]==OldName)
				{
					MyItemNames[ix]=NewName;
					break;
				}
				
			// Every item of the listed types is asked to rename its references from OldName to
			// NewName, including the renamed item itself. Item types not in this chain keep any
			// old references they hold.
			var Enu=MyItems.GetEnumerator();
			while (Enu.MoveNext())
			{
				if (Enu.Current.Value is Button)
					(Enu.Current.Value as Button).Rename(OldName,NewName);
				else if (Enu.Current.Value is InputSlider)
					(Enu.Current.Value as InputSlider).Rename(OldName,NewName);
				else if (Enu.Current.Value is HotSpot)
					(Enu.Current.Value as HotSpot).Rename(OldName,NewName);
				else if (Enu.Current.Value is BitmapItem)
					(Enu.Current.Value as BitmapItem).Rename(OldName,NewName);
				else if (Enu.Current.Value is GIFItem)
					(Enu.Current.Value as GIFItem).Rename(OldName,NewName);
				else if (Enu.Current.Value is Timeline)
					(Enu.Current.Value as Timeline).Rename(OldName,NewName);
				else if (Enu.Current.Value is Video)
					(Enu.Current.Value as Video).Rename(OldName,NewName);
				else if (Enu.Current.Value is SoundItem)
					(Enu.Current.Value as SoundItem).Rename(OldName,NewName);
				else if (Enu.Current.Value is Canvas)
					(Enu.Current.Value as Canvas).Rename(OldName,NewName);
			}
			// The event fires only after both collections and all references have been updated.
			if (OnRename!=null) {OnRename(OldName,NewName);}
			return true;
		}
		
		/// <summary>
		/// Renames the first folder called OldName and moves every item whose Folder is OldName to
		/// NewName. Returns false only when NewName is already a folder name.
		/// </summary>
		public bool RenameFolder(string OldName,string NewName)
		{
			if (ContainsFolder(NewName)) {return false;}
			
			ILibraryItem o;
			for (int ix=0;ix<MyFolders.Count;ix++)
				if (MyFolders[ix].Name==OldName)
				{
					MyFolders[ix].Name=NewName;
					break;
				}

			// Items are re-pointed even when no folder was called OldName.
			for (int ix=0;ix<MyItemNames.Count;ix++)
			{
				o=MyItems[MyItemNames[ix]];
				if (o.Folder==OldName)
					o.Folder=NewName;
			}
			return true;
		}

		#endregion
		
		#region Add

		/// Adds a new SoundItem directly from a file
		public SoundItem AddSound(string NewName,byte[] NewImage,string NewSource)
		{
			// A name that already exists is replaced, not suffixed. The old entry goes through
			// Remove(int), so OnDelete fires for it before the new item is stored. The same
			// pattern repeats in the other named Add methods.
			if (MyItems.ContainsKey(NewName))
			{
				for (int ix=0;ix<MyItemNames.Count;ix++)
					if (MyItemNames[ix]==NewName)
					{
						Remove(ix);
						break;
					}
			}
			
			SoundItem T=new SoundItem(NewImage);
			T.Source=NewSource;
			MyItems.Add(NewName,T);
			// Inserting at the front means that when the sort setting is "SortNone", the newest
			// item shows first.
			MyItemNames.Insert(0,NewName);
			Sort();
			return T;
		}
		
		/// Adds a new OggItem directly from a file
		public OggItem AddOgg(string NewName,byte[] NewImage,string NewSource)
		{
			if (MyItems.ContainsKey(NewName))
			{
				for (int ix=0;ix<MyItemNames.Count;ix++)
					if (MyItemNames[ix]==NewName)
					{
						Remove(ix);
						break;
					}
			}
			
			OggItem T=new OggItem(NewImage);
			T.Source=NewSource;
			MyItems.Add(NewName,T);
			MyItemNames.Insert(0,NewName);
			Sort();
			
			// A global change value is posted after adding an ogg. AddImage, AddGIF and AddCursor
			// post similar "#Library…" values.
			GlobalChange.ChangeValue("GlobalChoice","#LibraryOgg");
			
			return T;
		}

		/// Adds a new ScriptFile with NewName, Value and NewLinkFile.
		public ScriptFile AddScriptFile(string NewName,string Value,LinkFileTypes NewLinkFile,string NewSource)
		{
			if (MyItems.ContainsKey(NewName))
			{
				for (int ix=0;ix<MyItemNames.Count;ix++)
					if (MyItemNames[ix]==NewName)
					{
						Remove(ix);
						break;
					}
			}
			
			// The null first argument is the XML node that Load would pass. Here the item is built
			// only from Value.
			ScriptFile T=new ScriptFile(null,Value);
			T.Source=NewSource;
			T.LinkFile=NewLinkFile;
			MyItems.Add(NewName,T);
			MyItemNames.Insert(0,NewName);
			Sort();
			
			return T;
		}

		/// Adds a new CSSFile with NewName, Value and NewLinkFile.
		public CSSFile AddCSSFile(string NewName,string Value,LinkFileTypes NewLinkFile,string NewSource)
		{
			if (MyItems.ContainsKey(NewName))
			{
				for (int ix=0;ix<MyItemNames.Count;ix++)
					if (MyItemNames[ix]==NewName)
					{
						Remove(ix);
						break;
					}
			}
			
			CSSFile T=new CSSFile(null,Value);
			T.Source=NewSource;
			T.LinkFile=NewLinkFile;
			MyItems.Add(NewName,T);
			MyItemNames.Insert(0,NewName);
			Sort();
			
			return T;
		}
		
		/// Adds a new XMLFile with NewName, Value and NewLinkFile.
		/// Only a limited number of types can currently link.
		public XMLFile AddXMLFile(string NewName,string Value,LinkOnlyFileTypes NewLinkFile,string NewSource)
		{
			if (MyItems.ContainsKey(NewName))
			{
				for (int ix=0;ix<MyItemNames.Count;ix++)
					if (MyItemNames[ix]==NewName)
					{
						Remove(ix);
						break;
					}
			}
			
			XMLFile T=new XMLFile(null,Value);
			T.Source=NewSource;
			T.LinkFile=NewLinkFile;
			MyItems.Add(NewName,T);
			MyItemNames.Insert(0,NewName);
			Sort();
			
			return T;
		}

		/// Adds a new BitmapItem with NewName and NewImage.
		public BitmapItem AddImage(string NewName,HCImage NewImage,string NewSource)
		{
			if (MyItems.ContainsKey(NewName))
			{
				for (int ix=0;ix<MyItemNames.Count;ix++)
					if (MyItemNames[ix]==NewName)
					{
						Remove(ix);
						break;
					}
			}
			
			// The item wraps NewImage directly. The overload without a name makes its own copy
			// instead.
			BitmapItem T=new BitmapItem(NewImage);
			T.Source=NewSource;

			MyItems.Add(NewName,T);
			MyItemNames.Insert(0,NewName);
			Sort();
			
			GlobalChange.ChangeValue("GlobalChoice","#LibraryImage");
			
			return T;
		}
		
		/// Adds a new BitmapItem with a copy of NewImage.
		public BitmapItem AddImage(HCImage NewImage,string NewSource)
		{
			// Picks the lowest free number starting at 1. For example, if "Image1" and "Image2"
			// exist, the new name is "Image3".
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Image"+TnameId));
			// The copy has the same width and height and is drawn from NewImage. The library owns
			// the copy, while the caller keeps NewImage.
			HCImage NI=new HCImage(NewImage.Width,NewImage.Height);
			HCGraphics G=HCGraphics.FromImage(NI);
			G.Rough();
			G.DrawImage(NewImage,0,0,NI.Width,NI.Height);
			// The graphics object is disposed before the copy is stored.
			G.Dispose();
			BitmapItem B=new BitmapItem(NI);
			B.Source=NewSource;
			MyItems.Add("Image"+TnameId,B);
			MyItemNames.Insert(0,"Image"+TnameId);
			Sort();
			return B;
		}
		
		/// Adds a new GIFItem with NewName and NewData.
		public GIFItem AddGIF(string NewName,byte[] NewData,string NewSource)
		{
			if (MyItems.ContainsKey(NewName))
			{
				for (int ix=0;ix<MyItemNames.Count;ix++)
					if (MyItemNames[ix]==NewName)
					{
						Remove(ix);
						break;
					}
			}
			
			GIFItem T=new GIFItem(NewData);
			T.Source=NewSource;

			MyItems.Add(NewName,T);
			MyItemNames.Insert(0,NewName);
			Sort();
			
			GlobalChange.ChangeValue("GlobalChoice","#LibraryGIF");
			
			return T;
		}
		
		/// Adds a new GIFItem with NewData.
		public GIFItem AddGIF(byte[] NewData,string NewSource)
		{
			// The generated name counts up from "GIF1" in the same way as the image names. It does
			// not call GlobalChange, unlike the named AddGIF.
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("GIF"+TnameId));
			
			GIFItem G=new GIFItem(NewData);
			G.Source=NewSource;
			MyItems.Add("GIF"+TnameId,G);
			MyItemNames.Insert(0,"GIF"+TnameId);
			Sort();
			return G;
		}
		
		/// Adds a new CursorItem with NewName and NewData.
		public CursorItem AddCursor(string NewName,byte[] NewData,string NewSource)
		{
			if (MyItems.ContainsKey(NewName))
			{
				for (int ix=0;ix<MyItemNames.Count;ix++)
					if (MyItemNames[ix]==NewName)
					{
						Remove(ix);
						break;
					}
			}
			
			CursorItem T=new CursorItem(NewData);
			T.Source=NewSource;

			MyItems.Add(NewName,T);
			MyItemNames.Insert(0,NewName);
			Sort();
			
			GlobalChange.ChangeValue("GlobalChoice","#LibraryCursor");
			
			return T;
		}
		
		/// Adds a new CursorItem with NewData.
		public CursorItem AddCursor(byte[] NewData,string NewSource)
		{
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Cursor"+TnameId));
			
			CursorItem G=new CursorItem(NewData);
			G.Source=NewSource;
			MyItems.Add("Cursor"+TnameId,G);
			MyItemNames.Insert(0,"Cursor"+TnameId);
			Sort();
			return G;
		}
		
		/// Adds a new Text with NewText and returns the new Text object.
		public Text AddText(string NewText,out string NewName)
		{
			Text T=null;
			int TnameId=0;
			// The name is generated from the "Text" prefix and returned through NewName. The
			// generated Add methods below all follow this pattern, each with its own prefix.
			do{TnameId++;}while(MyItemNames.Contains("Text"+TnameId));
			T=new Text(NewText);
			MyItems.Add("Text"+TnameId,T);
			MyItemNames.Insert(0,"Text"+TnameId);
			NewName="Text"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new soundlink and returns the new Sound object.
		public SoundItem AddSoundLink(out string NewName)
		{
			SoundItem T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("SoundLink"+TnameId));
			T=new SoundItem();
			MyItems.Add("SoundLink"+TnameId,T);
			MyItemNames.Insert(0,"SoundLink"+TnameId);
			NewName="SoundLink"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new CSSFile and returns the new CSSFile object.
		public CSSFile AddCSSFile(out string NewName)
		{
			CSSFile T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("CSSFile"+TnameId));
			T=new CSSFile(null,"");
			MyItems.Add("CSSFile"+TnameId,T);
			MyItemNames.Insert(0,"CSSFile"+TnameId);
			NewName="CSSFile"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new XMLFile and returns the new XMLFile object.
		public XMLFile AddXMLFile(out string NewName)
		{
			XMLFile T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("XMLFile"+TnameId));
			// A new XML file starts with only the XML declaration as its content.
			T=new XMLFile(null,"<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
			MyItems.Add("XMLFile"+TnameId,T);
			MyItemNames.Insert(0,"XMLFile"+TnameId);
			NewName="XMLFile"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new ScriptFile and returns the new ScriptFile object.
		public ScriptFile AddScriptFile(out string NewName)
		{
			ScriptFile T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("ScriptFile"+TnameId));
			T=new ScriptFile(null,"");
			MyItems.Add("ScriptFile"+TnameId,T);
			MyItemNames.Insert(0,"ScriptFile"+TnameId);
			NewName="ScriptFile"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new textbox with NewText and returns the new TextBox object.
		public TextBox AddTextBox(string NewText,out string NewName)
		{
			TextBox T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("TextBox"+TnameId));
			T=new TextBox(NewText);
			MyItems.Add("TextBox"+TnameId,T);
			MyItemNames.Insert(0,"TextBox"+TnameId);
			NewName="TextBox"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new Checkbox with NewName and Value and returns the new Checkbox object.
		public InputCheckbox AddInputCheckbox(bool NewValue,out string NewName)
		{
			InputCheckbox T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("InputCheckbox"+TnameId));
			// Checkboxes and options differ only in the second constructor flag: false here, true
			// in AddInputOption.
			T=new InputCheckbox(NewValue,false);
			MyItems.Add("InputCheckbox"+TnameId,T);
			MyItemNames.Insert(0,"InputCheckbox"+TnameId);
			NewName="InputCheckbox"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new option with NewName and Value and returns the new Checkbox object.
		public InputCheckbox AddInputOption(bool NewValue,out string NewName)
		{
			InputCheckbox T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("InputOption"+TnameId));
			T=new InputCheckbox(NewValue,true);
			MyItems.Add("InputOption"+TnameId,T);
			MyItemNames.Insert(0,"InputOption"+TnameId);
			NewName="InputOption"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new InputText with NewName and Value and returns the new InputText object.
		public InputText AddInputText(string NewText,out string NewName)
		{
			InputText T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("InputText"+TnameId));
			// The two flags separate the three InputText kinds: (false,false) for text,
			// (false,true) for multiline text and (true,false) for password.
			T=new InputText(NewText,false,false);
			MyItems.Add("InputText"+TnameId,T);
			MyItemNames.Insert(0,"InputText"+TnameId);
			NewName="InputText"+TnameId;
			Sort();
			return T;
		}

		/// Adds a new InputSelect and returns the new InputSelect object.
		public InputSelect AddInputSelect(out string NewName)
		{
			InputSelect T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("InputSelect"+TnameId));
			T=new InputSelect();
			MyItems.Add("InputSelect"+TnameId,T);
			MyItemNames.Insert(0,"InputSelect"+TnameId);
			NewName="InputSelect"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new multiline InputText with NewName and Value and returns the new InputText object.
		public InputText AddInputMultilineText(string NewText,out string NewName)
		{
			InputText T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("InputMultilineText"+TnameId));
			T=new InputText(NewText,false,true);
			MyItems.Add("InputMultilineText"+TnameId,T);
			MyItemNames.Insert(0,"InputMultilineText"+TnameId);
			NewName="InputMultilineText"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new password InputText with NewName and Value and returns the new InputText object.
		public InputText AddInputPassword(string NewText,out string NewName)
		{
			InputText T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("InputPassword"+TnameId));
			T=new InputText(NewText,true,false);
			MyItems.Add("InputPassword"+TnameId,T);
			MyItemNames.Insert(0,"InputPassword"+TnameId);
			NewName="InputPassword"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new InputHidden with NewName and Value and returns the new InputHidden object.
		public InputHidden AddInputHidden(string NewText,out string NewName)
		{
			InputHidden T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("InputHidden"+TnameId));
			T=new InputHidden(NewText);
			MyItems.Add("InputHidden"+TnameId,T);
			MyItemNames.Insert(0,"InputHidden"+TnameId);
			NewName="InputHidden"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new Link and returns the new Link object.
		public Link AddLink(string NewLink,out string NewName)
		{
			Link T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Link"+TnameId));
			T=new Link(NewLink);
			MyItems.Add("Link"+TnameId,T);
			MyItemNames.Insert(0,"Link"+TnameId);
			NewName="Link"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new HotSpot and returns the new HotSpot object.
		public HotSpot AddHotSpot(out string NewName)
		{
			HotSpot T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("HotSpot"+TnameId));
			T=new HotSpot();
			MyItems.Add("HotSpot"+TnameId,T);
			MyItemNames.Insert(0,"HotSpot"+TnameId);
			NewName="HotSpot"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new Canvas and returns the new Canvas object.
		public Canvas AddCanvas(out string NewName)
		{
			Canvas T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Canvas"+TnameId));
			T=new Canvas();
			MyItems.Add("Canvas"+TnameId,T);
			MyItemNames.Insert(0,"Canvas"+TnameId);
			NewName="Canvas"+TnameId;
			Sort();
			return T;
		}

		/// Adds a new Button with NewText and returns the new Button object.
		public Button AddButton(string NewText,out string NewName)
		{
			Button T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Button"+TnameId));
			T=new Button(NewText,false);
			MyItems.Add("Button"+TnameId,T);
			MyItemNames.Insert(0,"Button"+TnameId);
			NewName="Button"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new toggle Button with NewText and returns the new Button object.
		public Button AddToggleButton(string NewText,out string NewName)
		{
			Button T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("ToggleButton"+TnameId));
			T=new Button(NewText,true);
			MyItems.Add("ToggleButton"+TnameId,T);
			MyItemNames.Insert(0,"ToggleButton"+TnameId);
			NewName="ToggleButton"+TnameId;
			Sort();
			return T;
		}

		/// Adds a new YouTube and returns the new YouTube object.
		public YouTube AddYouTube(out string NewName)
		{
			YouTube T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("YouTube"+TnameId));
			T=new YouTube();
			MyItems.Add("YouTube"+TnameId,T);
			MyItemNames.Insert(0,"YouTube"+TnameId);
			NewName="YouTube"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new Vimeo and returns the new Vimeo object.
		public Vimeo AddVimeo(out string NewName)
		{
			Vimeo T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Vimeo"+TnameId));
			T=new Vimeo();
			MyItems.Add("Vimeo"+TnameId,T);
			MyItemNames.Insert(0,"Vimeo"+TnameId);
			NewName="Vimeo"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new timeline
		public Timeline AddTimeline(ISceneHolder NewParent,out string NewName)
		{
			Timeline T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Timeline"+TnameId));
			// The parent is cast to Movie, so any other ISceneHolder implementation throws here.
			T=new Timeline((Movie)NewParent);
			MyItems.Add("Timeline"+TnameId,T);
			MyItemNames.Insert(0,"Timeline"+TnameId);
			NewName="Timeline"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new temp timeline
		public string AddTempTimeline(Timeline NewTimeline)
		{
			// Temporary timelines are named "TEMP1", "TEMP2" and so on. They are not sorted, so
			// each stays at the front of the list until ClearTemp removes it.
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("TEMP"+TnameId));
			MyItems.Add("TEMP"+TnameId,NewTimeline);
			MyItemNames.Insert(0,"TEMP"+TnameId);
			// Recorded so that ClearTemp can find it later. The Remove methods do not take names
			// out of this list.
			MyTempNames.Add("TEMP"+TnameId);
			return "TEMP"+TnameId;
		}

		/// Clear temp data
		public void ClearTemp()
		{
			// Each temporary name goes through Remove(string), which raises OnDelete even if the
			// name was already removed some other way.
			for (int ix=0;ix<MyTempNames.Count;ix++)
				Remove(MyTempNames[ix]);
			
			MyTempNames.Clear();
		}
		
		/// Adds a new ImageViewer and returns the new ImageViewer object.
		public ImageViewer AddImageViewer(out string NewName)
		{
			ImageViewer T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("ImageViewer"+TnameId));
			T=new ImageViewer();
			MyItems.Add("ImageViewer"+TnameId,T);
			MyItemNames.Insert(0,"ImageViewer"+TnameId);
			NewName="ImageViewer"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new InputSlider and returns the new InputSlider object.
		public InputSlider AddInputSlider(out string NewName)
		{
			InputSlider T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("InputSlider"+TnameId));
			T=new InputSlider();
			MyItems.Add("InputSlider"+TnameId,T);
			MyItemNames.Insert(0,"InputSlider"+TnameId);
			NewName="InputSlider"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new Image Sequence and returns the new ImageSequence object.
		public ImageSequence AddImageSequence(out string NewName)
		{
			ImageSequence T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("ImageSequence"+TnameId));
			T=new ImageSequence();
			MyItems.Add("ImageSequence"+TnameId,T);
			MyItemNames.Insert(0,"ImageSequence"+TnameId);
			NewName="ImageSequence"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new Image Grid and returns the new ImageGrid object.
		public ImageGrid AddImageGrid(out string NewName)
		{
			ImageGrid T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("ImageGrid"+TnameId));
			T=new ImageGrid();
			MyItems.Add("ImageGrid"+TnameId,T);
			MyItemNames.Insert(0,"ImageGrid"+TnameId);
			NewName="ImageGrid"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new Page and returns the new Page object.
		public Page AddPage(out string NewName)
		{
			Page T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Page"+TnameId));
			T=new Page();
			MyItems.Add("Page"+TnameId,T);
			MyItemNames.Insert(0,"Page"+TnameId);
			NewName="Page"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new HTML Item and returns the new HTML Item object.
		public HTMLItem AddHTML(out string NewName)
		{
			HTMLItem T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("HTML"+TnameId));
			T=new HTMLItem();
			MyItems.Add("HTML"+TnameId,T);
			MyItemNames.Insert(0,"HTML"+TnameId);
			NewName="HTML"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new Video and returns the new Video object.
		public Video AddVideo(out string NewName)
		{
			Video T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Video"+TnameId));
			T=new Video();
			MyItems.Add("Video"+TnameId,T);
			MyItemNames.Insert(0,"Video"+TnameId);
			NewName="Video"+TnameId;
			Sort();
			return T;
		}
		
		/// Adds a new Drawing with NewData and NewName and returns the new Drawing object.
		public Drawing AddDrawing(DrawingData NewData,string NewName)
		{
			if (MyItems.ContainsKey(NewName))
			{
				for (int ix=0;ix<MyItemNames.Count;ix++)
					if (MyItemNames[ix]==NewName)
					{
						Remove(ix);
						break;
					}
			}
			
			// The drawing is built empty and then given NewData. A name clash replaces the old
			// item, as in the other named adds.
			Drawing T=new Drawing();
			T.DrawingData=NewData;
			MyItems.Add(NewName,T);
			MyItemNames.Insert(0,NewName);
			Sort();
			return T;
		}
		
		/// Returns a new non-duplicate Drawing Name
		public string GetNewDrawingName()
		{
			// Only proposes a free name, from "Drawing1" upward, and adds nothing. If no item is
			// added before the next call, the same name is returned again.
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Drawing"+TnameId));
			return "Drawing"+TnameId;
		}
		
		public LibraryFolder AddFolder()
		{
			int TnameId=0;
			// Folder names come from the folder list, not the item names, so an item called
			// "Folder1" does not block a folder called "Folder1".
			do{TnameId++;}while(ContainsFolder("Folder"+TnameId));
			
			LibraryFolder New=new LibraryFolder("Folder"+TnameId);
			MyFolders.Insert(0,New);
			Sort();
			return New;
		}

		/// <summary>
		/// Matches names exactly and case-sensitively.
		/// </summary>
		private bool ContainsFolder(string Name)
		{
			for (int ix=0;ix<MyFolders.Count;ix++)
				if (MyFolders[ix].Name==Name)
					return true;

			return false;
		}
		
		/// Use AddScriptFile, AddCSSFile and AddXMLFile to add Files.
		public string AddItem(ILibraryItem NewItem)
		{
			// The name prefix is the item's Type as text followed by the first free number. For
			// example, an item of type Drawing becomes "Drawing1" when that name is free.
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains(NewItem.Type.ToString()+TnameId));
			MyItems.Add(NewItem.Type.ToString()+TnameId,NewItem);
			MyItemNames.Insert(0,NewItem.Type.ToString()+TnameId);
			Sort();
			return NewItem.Type.ToString()+TnameId;
		}
		
		public Line AddLine(out string NewName)
		{
			Line T=null;
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains("Line"+TnameId));
			T=new Line();
			MyItems.Add("Line"+TnameId,T);
			MyItemNames.Insert(0,"Line"+TnameId);
			NewName="Line"+TnameId;
			Sort();
			return T;
		}
		
		public SymbolShape AddSymbol(Symbols NewSymbol,out string NewName)
		{
			// The name comes from the new shape's Type as text, so it is created before its name
			// is chosen.
			SymbolShape T=new SymbolShape(NewSymbol);
			int TnameId=0;
			do{TnameId++;}while(MyItemNames.Contains(T.Type.ToString()+TnameId));
			MyItems.Add(T.Type.ToString()+TnameId,T);
			MyItemNames.Insert(0,T.Type.ToString()+TnameId);
			NewName=T.Type.ToString()+TnameId;
			Sort();
			return T;
		}
		#endregion
		
		#region Remove/Clear
		
		/// <summary>
		/// Removes by position. It throws for an index out of range, and fires OnDelete only after
		/// both collections are updated.
		/// </summary>
		public void Remove(int Index)
		{
			string NewName=MyItemNames[Index];
			MyItemNames.RemoveAt(Index);
			MyItems.Remove(NewName);
			if (OnDelete!=null) {OnDelete(NewName);}
		}
		/// Removes an item using its Name.
		public void Remove(string Name)
		{
			// The name list is searched so that the list and the dictionary are removed from
			// together.
			int Index=-1;
			for (int ix=0;ix<MyItemNames.Count;ix++)
				if (MyItemNames[ix]==Name)
				{
					Index=ix;
					break;
				}
			
			if (Index>-1)
			{
				MyItemNames.RemoveAt(Index);
				MyItems.Remove(Name);
			}
			// OnDelete fires whether or not a matching item was found.
			if (OnDelete!=null) {OnDelete(Name);}
		}
		
		public bool Contains(string Name){return MyItems.ContainsKey(Name);}
		
		/// Gets (and does not remove) an item.
		public ILibraryItem this[string Name]
		{
			get
			{
				// Unlike direct dictionary access, this returns null for a null or unknown name
				// instead of throwing.
				if (Name==null) {return null;}
				if (MyItems.ContainsKey(Name))
					return MyItems[Name];
				return null;
			}
		}
		
		/// <summary>
		/// Disposes every item before clearing. Anything else still holding an item reference then
		/// has a disposed object.
		/// </summary>
		public void Clear()
		{
			var Enu=MyItems.GetEnumerator();
			while (Enu.MoveNext())
				Enu.Current.Value.Dispose();
			
			MyItems.Clear();
			MyItemNames.Clear();
			// Folders are cleared too, but the temporary-name list is left as it is.
			MyFolders.Clear();
		}

		#endregion
		
		#region Sort
		
		/// <summary>
		/// Finds the key by reference equality with a linear scan. Returns null for anything that
		/// is not an ILibraryItem or is not stored here.
		/// </summary>
		public string FindId(object Obj)
		{
			if (Obj is ILibraryItem)
			{
				ILibraryItem I=(ILibraryItem)Obj;
			
				var Enu=MyItems.GetEnumerator();
				while (Enu.MoveNext())
					if (Enu.Current.Value==I)
						return Enu.Current.Key;
			}
			
			return null;
		}
		
		/// Given an Item, returns its name.
		public string GetName(ILibraryItem Item)
		{
			var Enu=MyItems.GetEnumerator();
			while (Enu.MoveNext())
				if (Enu.Current.Value==Item)
					return Enu.Current.Key;
			
			return null;
		}
		
		/// Given a TimelineData, returns the name of its Timeline.
		public string GetName(TimelineData Data)
		{
			// Checks only timeline items and compares their TimelineData by reference. Returns the
			// first match, or null.
			var Enu=MyItems.GetEnumerator();
			while (Enu.MoveNext())
				if (Enu.Current.Value.Type==LibraryItemTypes.Timeline)
					if ((Enu.Current.Value as Timeline).TimelineData==Data)
						return Enu.Current.Key;
			
			return null;
		}		
		
		/// <summary>
		/// Adds the timeline under Name, then visits every sprite on every layer of its current
		/// scene only, recursing through the ILibraryItem overload. Other scenes are not visited.
		/// </summary>
		private void FindTimelineItems(string Name,Timeline NewTimeline,Dictionary<string,ILibraryItem> TimelineItems)
		{
			if (NewTimeline!=null)
			{
				if (!TimelineItems.ContainsKey(Name))
					TimelineItems.Add(Name,NewTimeline);

				Scene S=NewTimeline.TimelineData.CurrentScene;
				if (S!=null)
				{
					Sprite T;
					ILibraryItem LI;
					for (int LayerIx=0;LayerIx<S.LayerCount;LayerIx++)
					{
						for (int SprixIx=0;SprixIx<S[LayerIx].Count;SprixIx++)
						{
							T=S[LayerIx][SprixIx];
							// Sprite item names are used as direct dictionary keys, so every
							// sprite must name an item stored in this library.
							LI=MyItems[T.ItemName];
							
							FindTimelineItems(T.ItemName,LI,TimelineItems);
						}
					}
				}
			}
		}
		/// <summary>
		/// Adds Item under Name and pulls in what it refers to. The ContainsKey check runs before
		/// recursion, so an item already collected is not walked again, and a timeline that
		/// contains itself stops there.
		/// </summary>
		private void FindTimelineItems(string Name,ILibraryItem Item,Dictionary<string,ILibraryItem> TimelineItems)
		{
			if (Item!=null)
			{
				ILibraryItem LI;
				PropertyInfo[] P=null;
				
				if (!TimelineItems.ContainsKey(Name))
				{
					TimelineItems.Add(Name,Item);
					// A timeline found here goes back through the Timeline overload, which skips
					// the add because Name is already present, and then walks its scene.
					if (Item.Type==LibraryItemTypes.Timeline)
						FindTimelineItems(Name,(Timeline)Item,TimelineItems);
					else
					{
						// Properties are found by reflection. Image lists are matched by the
						// type's simple name "ImageList".
						P=Item.GetType().GetProperties();
						for (int ix=0;ix<P.Length;ix++)
							if (P[ix].PropertyType.Name=="ImageList")
							{
								// Each image named in the list and stored in this library is
								// added, but the images themselves are not walked any further.
								ImageList M=(ImageList)P[ix].GetValue(Item,null);
								for (int i=0;i<M.Count;i++)
									if (!String.IsNullOrEmpty(M[i].Name) && MyItems.ContainsKey(M[i].Name))
									{
										LI=MyItems[M[i].Name];
										if (LI!=null && !TimelineItems.ContainsKey(M[i].Name))
											TimelineItems.Add(M[i].Name,LI);
									}
							}
							else
							{
								// Other properties count as item references only when their first
								// EditableAttribute has a first Choice starting with "#". The
								// global choice values posted by the Add methods also start with
								// "#".
								EditableAttribute[] EA = (EditableAttribute[])P[ix].GetCustomAttributes(typeof(EditableAttribute), true);
								if (EA.Length>0 && EA[0].Choice!=null && EA[0].Choice.Length>0 && EA[0].Choice[0].StartsWith("#"))
								{
									// The property value is taken as an item name. An empty name
									// or a name not in the library is skipped, and found items are
									// added without being walked further.
									string TheValue=(string)P[ix].GetValue(Item,null);
									if (!String.IsNullOrEmpty(TheValue) && MyItems.ContainsKey(TheValue))
									{
										LI=MyItems[TheValue];
										if (!TimelineItems.ContainsKey(TheValue))
											TimelineItems.Add(TheValue,LI);
									}
								}
							}
					}
				}
			}
		}		
		
		/// Saves an animation
		public void SaveTimeline(HCForm Owner,string Name,Timeline NewTimeline,string NewFilename)
		{
			// Both paths start as null, so the catch block can tell what was created before a
			// failure.
			string TempFolderFilename=null;
			string TempWorkingFolder=null;
			try
			{
				// Find all the Library items
				Dictionary<string,ILibraryItem> TimelineItems=new Dictionary<string, ILibraryItem>();
				// This call collects the timeline together with every item it refers to, directly
				// or through other items.
				FindTimelineItems(Name,NewTimeline,TimelineItems);
				
				string AppData=SystemInformation.TempFolder;
				string AppPath=AppData+Path.DirectorySeparatorChar;
				
				// Probes for a zip file name that is not in use. If "TempHani.hani" exists it
				// tries "TempHani1.hani", "TempHani2.hani" and so on.
				TempFolderFilename=AppData+"TempHani.hani";
				if (File.Exists(TempFolderFilename))
				{
					int ix=0;
					do
					{
						ix++;
						TempFolderFilename=SystemInformation.TempFolder+"TempHani"+ix+".hani";
					}while (File.Exists(TempFolderFilename));
				}		
				
				// The first choice of working folder is "CyratroAnimationSave". When it exists,
				// the probing switches to "CyratroAnimation1", "CyratroAnimation2" and so on.
				TempWorkingFolder=AppPath+"CyratroAnimationSave"+Path.DirectorySeparatorChar;
				if (Directory.Exists(TempWorkingFolder))
				{
					int ix=0;
					do
					{
						ix++;
						TempWorkingFolder=AppPath+"CyratroAnimation"+ix+Path.DirectorySeparatorChar;
					}while (Directory.Exists(TempWorkingFolder));
				}
				
				// Make the working folder
				Directory.CreateDirectory(TempWorkingFolder);

				// Save the xml
				HCIO.Save(TempWorkingFolder+"Animation.xml",ToTimelineXml(TimelineItems));
				
				// Save the media
				SaveMediaItems(TempWorkingFolder+"Images"+Path.DirectorySeparatorChar,TimelineItems);

				// Zip the folder
				FastZip FZ=new FastZip();
				
				// Zips the working folder recursively, and the null filter includes every file.
				FZ.CreateZip(TempFolderFilename,TempWorkingFolder,true,null);
				
				// Check if successful
				FileInfo f=new FileInfo(TempFolderFilename);
				// An empty zip file is treated as a failure, so the catch block cleans up and
				// reports it instead of copying it over the target.
				if (f.Length==0)
				{
					throw new Exception("File Zip Failed.");
				}
				
				// Copy it to the designated folder
				File.Copy(TempFolderFilename,NewFilename,true);
				
				// Clear the temp folder files
				if (File.Exists(TempFolderFilename))
					File.Delete(TempFolderFilename);
				
				if (Directory.Exists(TempWorkingFolder))
					Directory.Delete(TempWorkingFolder,true);
			}
			catch(Exception S)
			{
				// Clear the temp folder files incase of failure
				try{if (TempFolderFilename!=null && File.Exists(TempFolderFilename)) File.Delete(TempFolderFilename);}catch{}
				// Cleanup errors are ignored, so the original exception is the one that gets
				// logged and shown.
				try{if (TempWorkingFolder!=null && Directory.Exists(TempWorkingFolder)) Directory.Delete(TempWorkingFolder,true);}catch{}
				
				// The full exception is logged, but the user sees only its message, added after
				// the localised save-error text.
				Tools.TrackError("Save Timeline "+S.ToString());
				MessageForm.Show(Owner,SolbeRia.Languages.Lang.Get("ErrorSave")+"\r\n\r\n"+S.Message,SolbeRia.Languages.Lang.Get("Save"),Icons.Failed,MessageBoxButtons.OK);
			}
		}
		
		/// Saves one item
		public void SaveItem(HCForm Owner,string Name,ILibraryItem NewItem,string NewFilename)
		{
			// This method does the same work as SaveTimeline, but starts from any library item
			// rather than a timeline.
			string TempFolderFilename=null;
			string TempWorkingFolder=null;
			try
			{
				// Find all the Library items
				Dictionary<string,ILibraryItem> TimelineItems=new Dictionary<string, ILibraryItem>();
				// The ILibraryItem overload is used here, so a timeline passed in still goes
				// through the Timeline walk.
				FindTimelineItems(Name,NewItem,TimelineItems);
				
				string AppData=SystemInformation.TempFolder;
				string AppPath=AppData+Path.DirectorySeparatorChar;
				
				TempFolderFilename=AppData+"TempHani.hani";
				if (File.Exists(TempFolderFilename))
				{
					int ix=0;
					do
					{
						ix++;
						TempFolderFilename=SystemInformation.TempFolder+"TempHani"+ix+".hani";
					}while (File.Exists(TempFolderFilename));
				}		
				
				TempWorkingFolder=AppPath+"CyratroAnimationSave"+Path.DirectorySeparatorChar;
				if (Directory.Exists(TempWorkingFolder))
				{
					int ix=0;
					do
					{
						ix++;
						TempWorkingFolder=AppPath+"CyratroAnimation"+ix+Path.DirectorySeparatorChar;
					}while (Directory.Exists(TempWorkingFolder));
				}
				
				// Make the working folder
				Directory.CreateDirectory(TempWorkingFolder);

				// Save the xml
				HCIO.Save(TempWorkingFolder+"Animation.xml",ToTimelineXml(TimelineItems));
				
				// Save the media
				SaveMediaItems(TempWorkingFolder+"Images"+Path.DirectorySeparatorChar,TimelineItems);

				// Zip the folder
				FastZip FZ=new FastZip();
				
				FZ.CreateZip(TempFolderFilename,TempWorkingFolder,true,null);
				
				// Check if successful
				FileInfo f=new FileInfo(TempFolderFilename);
				if (f.Length==0)
				{
					throw new Exception("File Zip Failed.");
				}
				
				// Copy it to the designated folder
				File.Copy(TempFolderFilename,NewFilename,true);
				
				// Clear the temp folder files
				if (File.Exists(TempFolderFilename))
					File.Delete(TempFolderFilename);
				
				if (Directory.Exists(TempWorkingFolder))
					Directory.Delete(TempWorkingFolder,true);
			}
			catch(Exception S)
			{
				// Clear the temp folder files incase of failure
				try{if (TempFolderFilename!=null && File.Exists(TempFolderFilename)) File.Delete(TempFolderFilename);}catch{}
				// If the working folder or zip was not created yet, the null checks skip deleting
				// it.
				try{if (TempWorkingFolder!=null && Directory.Exists(TempWorkingFolder)) Directory.Delete(TempWorkingFolder,true);}catch{}
				
				Tools.TrackError("Save Timeline "+S.ToString());
				MessageForm.Show(Owner,SolbeRia.Languages.Lang.Get("ErrorSave")+"\r\n\r\n"+S.Message,SolbeRia.Languages.Lang.Get("Save"),Icons.Failed,MessageBoxButtons.OK);
			}			
		}
		
		/// Builds the animation XML
		public string ToTimelineXml(Dictionary<string,ILibraryItem> TimelineItems)
		{
			// Builds a Movie document holding just the given items, so the package can be reloaded
			// through the same Library node format.
			HCStringBuilder Str=new HCStringBuilder();

			Str.Append("<Movie version=\""+Tools.Version+"\" ");
			// Author, website and email are written only when ChangeName is None, and only when
			// they are not empty. Attribute values are encoded with Tools.AttEncode.
			if (MyMovie.ChangeName==ISceneNames.None)
			{
				Movie ThisMovie=(Movie)MyMovie;
				
				if (!String.IsNullOrEmpty(ThisMovie.Author))
					Str.Append(" author=\""+Tools.AttEncode(ThisMovie.Author)+"\"");
				if (!String.IsNullOrEmpty(ThisMovie.Website))
					Str.Append(" website=\""+Tools.AttEncode(ThisMovie.Website)+"\"");
				if (!String.IsNullOrEmpty(ThisMovie.EMail))
					Str.Append(" email=\""+Tools.AttEncode(ThisMovie.EMail)+"\"");
			}
			Str.Append(" >\r\n");
			
			// When Tools.UseFloat is set, the Library element is left out entirely and only the
			// empty Movie wrapper is written.
			if (!Tools.UseFloat)
			{
				Str.Append("\t<Library>\r\n");

				// If Folders are used - find only those that are used
				var Enu=TimelineItems.GetEnumerator();
				// Each folder used by an item is written once, before any items, so a reload
				// creates the folders first. A folder name with no matching LibraryFolder is
				// skipped.
				Dictionary<string, bool> UsedFolders=new Dictionary<string, bool>();
				while (Enu.MoveNext())
					if (!string.IsNullOrEmpty(Enu.Current.Value.Folder))
						if (!UsedFolders.ContainsKey(Enu.Current.Value.Folder))
						{
							UsedFolders.Add(Enu.Current.Value.Folder,true);
							
							LibraryFolder LF = GetFolder(Enu.Current.Value.Folder);
							if (LF!=null)
								Str.Append(LF.ToXml());
						}
				
				// Save the other items
				Enu=TimelineItems.GetEnumerator();
				// Items are written in the collected dictionary's enumeration order, each under
				// its collected name.
				while (Enu.MoveNext())
					Str.Append(Enu.Current.Value.ToXml(Enu.Current.Key));
				
				Str.Append("\t</Library>\r\n");
			}
			
			Str.Append("</Movie>\r\n");
			return Str.ToString();
		}
		
		public void SaveMediaItems(string Folder, Dictionary<string,ILibraryItem> TimelineItems)
		{
			// Temporary timelines are removed before the export. This fires OnDelete for each of
			// them.
			ClearTemp();
			if (!Directory.Exists(Folder))
				Directory.CreateDirectory(Folder);

			ILibraryItem LI;
			var Enu=TimelineItems.GetEnumerator();
			while (Enu.MoveNext())
			{
				LI=Enu.Current.Value;
				SaveMediaItem(Enu.Current.Key,LI,Folder);
			}
		}
		
		public void SaveMedia(string Folder)
		{
			// Exports the media for every item in the library, not just a subset. Temporary items
			// are cleared first, as in SaveMediaItems.
			ClearTemp();
			if (!Directory.Exists(Folder))
				Directory.CreateDirectory(Folder);

			ILibraryItem LI;
			var Enu=MyItems.GetEnumerator();
			while (Enu.MoveNext())
			{
				LI=Enu.Current.Value;
				SaveMediaItem(Enu.Current.Key,LI,Folder);
			}
		}
		
		/// Saves a single media item
		private void SaveMediaItem(string Name,ILibraryItem Item, string NewFolder)
		{
			// Kept outside the try block so the error message can name the file that failed.
			string Filename=null;
			try
			{
				// Each file type is written as name plus the extension that Load reads back. Types
				// with no case here, such as drawings and shapes, write nothing.
				switch (Item.Type)
				{
					case LibraryItemTypes.Image:
						Filename=NewFolder+Name+".png";
						// CheckInFolder throws an IOException if the name would resolve outside
						// NewFolder. The catch below reports it, and the item is not written.
						CheckInFolder(NewFolder,Filename);
						((HCImage)Item.Value).Save(NewFolder+Name+".png"); 
						break;
					case LibraryItemTypes.GIF:
						GIFItem GI=(GIFItem) Item;
						int count=0;
						Filename=NewFolder+Name+".gif";
						CheckInFolder(NewFolder,Filename);
						FileStream fs2 = HCIO.FileOpenWrite(NewFolder+Name+".gif");
						byte[] b2 = new byte[1024];
						// The stream is rewound so the whole GIF is written, even after an earlier
						// read.
						GI.Data.Position = 0;
						while (true) 
						{
							// Copies in 1024-byte blocks. The final read returns 0, so a
							// zero-length write happens before the loop ends.
							count = GI.Data.Read (b2, 0,1024);
							fs2.Write (b2, 0, count);
							// if the stream got to the end break
							if (count <= 0) 
							{
								break;
							}
						}
						fs2.Close();
						break;
					case LibraryItemTypes.Cursor:
						CursorItem CI=(CursorItem) Item;
						int countC=0;
						Filename=NewFolder+Name+".cur";
						CheckInFolder(NewFolder,Filename);
						FileStream fsC = HCIO.FileOpenWrite(NewFolder+Name+".cur");
						byte[] bC = new byte[1024];
						CI.Data.Position = 0;
						while (true) 
						{
							countC = CI.Data.Read (bC, 0,1024);
							fsC.Write (bC, 0, countC);
							// if the stream got to the end break
							if (countC <= 0) 
							{
								break;
							}
						}
						fsC.Close();
						break;
					case LibraryItemTypes.Sound:
						SoundItem SI=(SoundItem)Item;
						Filename=NewFolder+Name+".mp3";
						CheckInFolder(NewFolder,Filename);
						// The item's Value is cast to a byte array and written as is.
						HCIO.SaveBytes(NewFolder+Name+".mp3",(byte[])SI.Value);
						break;
					case LibraryItemTypes.Ogg:
						OggItem OI=(OggItem)Item;
						Filename=NewFolder+Name+".ogg";
						CheckInFolder(NewFolder,Filename);
						HCIO.SaveBytes(NewFolder+Name+".ogg",(byte[])OI.Value);
						break;
					case LibraryItemTypes.CSSFile:
						CSSFile CF=(CSSFile)Item; 
						Filename=NewFolder+Name+".css";
						CheckInFolder(NewFolder,Filename);
						// The value is cast to CSS and then to string, which relies on CSS
						// converting to string. The XML and script cases use XMLSource and Script
						// the same way.
						HCIO.Save(NewFolder+Name+".css",(string)(CSS)CF.Value); 
						break;					
					case LibraryItemTypes.XMLFile:
						XMLFile XF=(XMLFile)Item; 
						Filename=NewFolder+Name+".xml";
						CheckInFolder(NewFolder,Filename);
						HCIO.Save(NewFolder+Name+".xml",(string)(XMLSource)XF.Value); 
						break;
					case LibraryItemTypes.ScriptFile:
						ScriptFile SF=(ScriptFile)Item; 
						Filename=NewFolder+Name+".js";
						CheckInFolder(NewFolder,Filename);
						HCIO.Save(NewFolder+Name+".js",(string)(Script)SF.Value); 
						break;
					// These types keep everything they need in the XML, so they have no media file
					// to write.
					case LibraryItemTypes.Video:
					case LibraryItemTypes.SoundLink:
					case LibraryItemTypes.HotSpot:
					case LibraryItemTypes.Canvas:
					case LibraryItemTypes.Timeline:
						break;

				}
			}
			catch(Exception S)
			{
				// Errors are reported one item at a time, so a failing item does not stop the rest
				// of the export. The message shows the file name without its extension, and its
				// folder.
				Tools.TrackError("Save Media "+S.ToString()+" "+Filename);
				MessageForm.Show((HCControl)null,SolbeRia.Languages.Lang.Get("ErrorSaveMedia",Path.GetFileNameWithoutExtension(Filename),Path.GetDirectoryName(Filename))+"\r\n\r\n"+S.Message,SolbeRia.Languages.Lang.Get("Save"),Icons.Failed,MessageBoxButtons.OK);
			}
		}

		
		/// Returns true if an item sorted
		public bool Sort()
		{
			// The sort mode comes from the "LibarySort" setting, key spelled as written, with
			// "SortNone" as the default. Any value other than "SortNone" or "SortType" sorts by
			// name.
			string ST=SoftwareSettings.GetString("LibarySort","SortNone");
			bool DidSwap=false;
			bool AnySort=false;
			if (ST!="SortNone")
			{
				int Typ=0; // 0 is by name, 1 is by type
				if (ST=="SortType") {Typ=1;}
				
				string A=null;
				string B=null;
				string AA=null;
				string AB=null;
				do
				{
					DidSwap=false;
					// A bubble sort: passes repeat until one makes no swap, so it runs in
					// quadratic time on the number of items.
					for (int ix=0;ix<MyItemNames.Count-1;ix++)
					{
						A=MyItemNames[ix];
						B=MyItemNames[ix+1];
						if (Typ==1)
						{
							// Swaps when the first item's Type is lower, so higher Type values
							// come first. Items of equal type keep their existing relative order.
							if (MyItems[A].Type<MyItems[B].Type)
							{
								MyItemNames[ix]=B;
								MyItemNames[ix+1]=A;
								DidSwap=true;
								AnySort=true;
							}
						}
						else if (Typ==0)
						{
							// SortName is used when set, otherwise the key. The comparison ignores
							// case, so for example "b" and "A" are swapped to give "A", "b".
							AA=MyItems[A].SortName;
							if (AA==null) {AA=A;}
							AB=MyItems[B].SortName;
							if (AB==null) {AB=B;}
							if (String.Compare(AA,AB,true)>0)
							{
								MyItemNames[ix]=B;
								MyItemNames[ix+1]=A;
								DidSwap=true;
								AnySort=true;
							}
						}
					}
				}while (DidSwap);
			
				// Folders are reordered only in name mode, ascending and ignoring case. Type mode
				// leaves the folder order unchanged.
				if (Typ==0)
				{
					LibraryFolder C=null;
					do
					{
						DidSwap=false;
						for (int ix=0;ix<MyFolders.Count-1;ix++)
						{
							if (String.Compare(MyFolders[ix].Name,MyFolders[ix+1].Name,true)>0)
							{
								C=MyFolders[ix];
								MyFolders[ix]=MyFolders[ix+1];
								MyFolders[ix+1]=C;
								DidSwap=true;
								AnySort=true;
							}
						}
					}while (DidSwap);
				}
			}

			// Returns true if any item or folder moved during this call.
			return AnySort;
		}

		
		/// Saves the library out as XML.
		public string ToXml()
		{
			// Writes the full library in display order, folders first and then items, so Load
			// recreates folders before the items that point at them.
			HCStringBuilder Str=new HCStringBuilder();

			// Write elements
			Str.Append("\t<Library>\r\n");

			for (int ix=0;ix<MyFolders.Count;ix++)
			{
				Str.Append(MyFolders[ix].ToXml());
			}
			ILibraryItem LI;
			// Each item writes itself under its list name, so the key in the saved XML matches the
			// dictionary key.
			for (int ix=0;ix<MyItemNames.Count;ix++)
			{
				LI=MyItems[MyItemNames[ix]];
				Str.Append(LI.ToXml(MyItemNames[ix]));
			}

			Str.Append("\t</Library>\r\n");
					
			return Str.ToString();
		}
		#endregion
		
		#region Helpers
		/// <summary>
		/// Returns false for a null or unknown name, without throwing. IsSound and IsTimeline below
		/// behave the same way.
		/// </summary>
		public bool AllowSkew(string Name)
		{
			return Name!=null && MyItems.ContainsKey(Name) && MyItems[Name].AllowSkew;
		}
		
		/// Returns true if the item is either a SoundItem or a SoundLink
		public bool IsSound(string Name)
		{
			if (Name!=null && MyItems.ContainsKey(Name))
			{
				ILibraryItem LI=MyItems[Name];
				return LI.Type==LibraryItemTypes.Sound || LI.Type==LibraryItemTypes.SoundLink;
			}
			
			return false;
		}
		
		/// Returns true if the item is a Timeline
		public bool IsTimeline(string Name)
		{
			return Name!=null && MyItems.ContainsKey(Name) && MyItems[Name].Type==LibraryItemTypes.Timeline;
		}
		
		/// Returns true if Filename lies within the folder that Folder names
		private static bool IsInFolder(string Folder,string Filename)
		{
			// Adding "_" and then taking the directory makes Folder's full path end up as the
			// base, whether or not Folder ends in a separator. For example, "C:\lib\" becomes
			// "C:\lib\_", then "C:\lib", then "C:\lib\" once the separator is added back.
			try
			{
				string Base=Path.GetDirectoryName(Path.GetFullPath(Folder+"_"));
				if (!Base.EndsWith(Path.DirectorySeparatorChar.ToString()))
					Base+=Path.DirectorySeparatorChar;
				// Filename is fully resolved before the prefix check, ignoring case.
				// "C:\lib\..\x.png" resolves to "C:\x.png", which does not start with "C:\lib\",
				// so the result is false.
				return Path.GetFullPath(Filename).StartsWith(Base,StringComparison.OrdinalIgnoreCase);
			}
			catch
			{
				// Any error while building a path, such as illegal characters, counts as outside
				// the folder.
				return false;
			}
		}
		
		/// <summary>
		/// Turns a failed IsInFolder check into an IOException that names the file, so
		/// SaveMediaItem can report it like any other write error.
		/// </summary>
		private static void CheckInFolder(string Folder,string Filename)
		{
			if (!IsInFolder(Folder,Filename))
				throw new IOException("Invalid file name: "+Filename);
		}
		#endregion

		/// <summary>
		/// Used for undo. The argument must be an UndoNameObject, and the item is inserted back at
		/// its old index. The Sort call that follows may still move it.
		/// </summary>
		public void AddItem(int Index, object NewItem)
		{
			UndoNameObject N=(UndoNameObject) NewItem;
			// The dictionary Add throws if the name is already in use, and that happens after the
			// list insert above.
			MyItemNames.Insert(Index,N.Name);
			MyItems.Add(N.Name,(ILibraryItem)N.Object);
			Sort();
		}
		/// <summary>
		/// The undo counterpart of AddItem(int, object). It removes the name from both collections,
		/// does not fire OnDelete and does not dispose the item.
		/// </summary>
		public void RemoveItem(object NewItem)
		{
			UndoNameObject N=(UndoNameObject) NewItem;
			MyItemNames.Remove(N.Name);
			MyItems.Remove(N.Name);
		}

		
		/// <summary>
		/// Maps a movie cursor to an editor cursor. Wait and Progress both map to WaitCursor, and
		/// any value without a case here, including CursorCustom, falls back to Default.
		/// </summary>
		public static HCCursor GetHCCursor(MovieCursors Cursor)
		{
			switch (Cursor)
			{
				case MovieCursors.CursorCrosshair: return HCCursor.Cross;
				case MovieCursors.CursorPointer: return HCCursor.Arrow;
				
				case MovieCursors.CursorMove: return HCCursor.SizeAll;
				case MovieCursors.CursorNSResize: return HCCursor.SizeNS;
				case MovieCursors.CursorEWResize: return HCCursor.SizeWE;
				case MovieCursors.CursorNESWResize: return HCCursor.SizeNESW;
				case MovieCursors.CursorNWSEResize: return HCCursor.SizeNWSE;
				
				case MovieCursors.CursorText: return HCCursor.IBeam;

				case MovieCursors.CursorWait: return HCCursor.WaitCursor;
				case MovieCursors.CursorHelping: return HCCursor.Help;
				case MovieCursors.CursorProgress: return HCCursor.WaitCursor;
				case MovieCursors.CursorNone: return HCCursor.None;
			}
			
			return HCCursor.Default;
		}
		
		/// <summary>
		/// Maps a movie cursor to CSS cursor text. Any value without a case here, or a custom
		/// cursor with an empty name, returns "default".
		/// </summary>
		public static string GetCSSCursor(MovieCursors Cursor,string CustomCursor)
		{
			switch (Cursor)
			{
				case MovieCursors.CursorCrosshair: return "crosshair";
				case MovieCursors.CursorPointer: return "pointer";
				case MovieCursors.CursorMove: return "move";
				
				case MovieCursors.CursorNSResize: return "n-resize";
				case MovieCursors.CursorEWResize: return"e-resize";
				case MovieCursors.CursorNESWResize: return"ne-resize";
				case MovieCursors.CursorNWSEResize: return "nw-resize";
				
				case MovieCursors.CursorText: return "text";

				case MovieCursors.CursorWait: return "wait";
				case MovieCursors.CursorHelping: return "help";
				case MovieCursors.CursorProgress: return "progress";
				
				// The returned text contains the quote characters and MF exactly as written here.
				// Callers must insert it as is.
				case MovieCursors.CursorNone: return "url('\"+MF+\"CursorNone.png'),url('\"+MF+\"CursorNone.cur'),pointer";
				case MovieCursors.CursorCustom: 
					// Double quotes and spaces are removed from the custom name before it is
					// placed between the fixed fragments, ahead of the ".cur" entry and the
					// pointer fallback.
					if (!String.IsNullOrEmpty(CustomCursor))
						return "url('\"+MF+\""+CustomCursor.Replace("\"","").Replace(" ","")+".cur'),pointer";
					break;
			}
			
			return "default";
		}
	}
}
