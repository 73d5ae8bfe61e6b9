/*
 * Holds one sound library item in one of two modes, fixed when it is built: embedded audio bytes,
 * or a link that stores only MP3 and Ogg URLs. The byte constructor makes an embedded item; the
 * parameterless and XmlNode constructors make a link. Setters report real changes through
 * GlobalChange.ChangeValue. ToXml writes one element whose attributes skip default values. To draw
 * a waveform, Render calls GetImageData, which calls GetWaveFile. GetWaveFile writes the bytes to
 * a temporary MP3, converts it with FFMPEG to WAV and caches the results on the instance.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex.CustomValues;
using QuataRex.Controls;
using QuataRex.Utilities;

namespace QuataRex.Animation
{
    /// <summary>
    /// Each Requires entry names a boolean property of this class, some with a leading '!'. The
    /// Source, OggFile, MP3Url, OggUrl, ExportQuality and Mono editors use the same convention.
    /// </summary>
    [Editable(Requires = new string[] { "!IsLink" })]
    public class SoundItem : ILibraryItem, IEditableObject, IDisposable, IPropertyPreview
    {
       #region MyValues
        // Embedded audio bytes, null for links. GetWaveFile writes them out as an MP3 file, so the
        // decoding path expects MP3 data here.
        private byte[] MySound = null;
        private string MyFolder = null;
        private string MySource = null;
        private string MyMP3Url = "";
        private string MyOggUrl = "";
        // ToXml leaves out exportquality when the value equals "Hz16", so this default and the
        // comparison in ToXml must stay the same.
        private string MyExportQuality = "Hz16";
        // Name of a library Ogg item; Rename keeps it in step when that item is renamed.
        private string MyOgg = null;
        // ToXml writes the mono attribute only when this is false, so true must stay the default
        // the XmlNode constructor falls back to.
        private bool MyMono = true;
        private bool MyIsLink = false;
        private bool MyDrawn = false;
        private double MySeconds = 0;
        // MyWF and MyWaveData are caches filled lazily by GetWaveFile and GetImageData. Nothing in
        // this class clears them, so they keep showing the bytes present at first use.
        private WaveFile MyWF = null;
        private List<int> MyWaveData = null;
        // Raised only by the public Dispose, not by the explicit IDisposable.Dispose.
        public event VObject OnDisposed;
       #endregion //MyValues

       #region Constructors
        // Keeps the caller's array itself rather than a copy, so later changes to that array show
        // up here.
        public SoundItem(byte[] NewSound)
        {
            MySound = NewSound;
        }

        public SoundItem()
        {
            MyIsLink = true;
        }

        // Always marks the item as a link and reads only these five attributes; any missing
        // attribute keeps its field default. Convert.ToBoolean throws FormatException on a mono
        // value other than true or false (case-insensitive).
        public SoundItem(XmlNode N)
        {
            MyIsLink = true;
            if (N["mp3url"] != null)
                MyMP3Url = N["mp3url"].Value;
            if (N["oggurl"] != null)
                MyOggUrl = N["oggurl"].Value;
            if (N["ogg"] != null)
                MyOgg = N["ogg"].Value;
            if (N["exportquality"] != null)
                MyExportQuality = N["exportquality"].Value;
            if (N["mono"] != null)
                MyMono = Convert.ToBoolean(N["mono"].Value);
        }

        // A linked source copies only its two URLs. An embedded source needs non-null bytes,
        // because Value is cast and cloned without a check. Folder and Source are copied in both
        // modes.
        public SoundItem(SoundItem NewSound)
        {
            if (NewSound.IsLink)
            {
                MyIsLink = true;
                MyMP3Url = NewSound.MP3Url;
                MyOggUrl = NewSound.OggUrl;
            }
            else
            {
                // Clone gives a separate byte array, so the duplicate and the original never share
                // audio data.
                MySound = (byte[])((byte[])NewSound.Value).Clone();
                MyOgg = NewSound.OggFile;
                MyExportQuality = NewSound.ExportQuality;
                MyMono = NewSound.Mono;
            }
            MyFolder = NewSound.Folder;
            MySource = NewSound.Source;
        }
       #endregion //Constructors
        
       #region Properties
        public bool IsLink
        {
            get { return MyIsLink; }
        }

        private string CSSClass
        {
            get;
            set;
        }

        // True only when Source names a file that exists on disk at the moment of the call.
        public bool AllowReload
        {
            get { return !(string.IsNullOrEmpty(Source)) && System.IO.File.Exists(Source); }
        }

        public bool HasScriptId
        {
            get { return false; }
        }

        public bool HasVerticalText
        {
            get { return false; }
        }

        public bool HasWebPage
        {
            get { return false; }
        }

        public bool HasOuterBorder
        {
            get { return false; }
        }

        public int RotateDivision(ISceneHolder Movie)
        {
            return 0;
        }

        public bool AllowInTimeline
        {
            get { return true; }
        }

        public bool AllowRename
        {
            get { return true; }
        }

        public bool AllowSave
        {
            get { return true; }
        }

        public bool AllowInMovie
        {
            get { return true; }
        }

        public bool AllowConvertToImage
        {
            get { return false; }
        }

        public bool ContainsImages
        {
            get { return false; }
        }

        public bool ContainsImage(string Image)
        {
            return false;
        }

        public bool AllowFlip
        {
            get { return false; }
        }

        public bool AllowSkew
        {
            get { return false; }
        }

        public bool AllowEdit
        {
            get { return false; }
        }

        public string Folder
        {
            get { return MyFolder; }
            set { MyFolder = value; }
        }

        // The setter compares references, so assigning a different array with the same bytes still
        // raises a change.
        public byte[] Sound
        {
            get { return MySound; }
            set
            {
                if (MySound != value)
                {
                    MySound = value;
                    GlobalChange.ChangeValue(this, "Sound");
                }
            }
        }

        public bool SourceExists
        {
            get
            {
                return MySource != null && System.IO.File.Exists(MySource);
            }
        }

        [Editable(ReadOnly = true, Requires = new string[] { "SourceExists", "!IsLink" })]
        public string Source
        {
            get { return MySource; }
            set { MySource = value; }
        }

        // Keeps the OggFile reference pointing at a library item that has been renamed; other
        // names are ignored.
        public void Rename(string OldName, string NewName)
        {
            if (MyOgg == OldName)
                MyOgg = NewName;
        }

        [Editable(Choice = new string[] { "#LibraryOgg" },
            Requires = new string[] { "IsPro", "!IsLink" }, Help = "~OggFileHelp")]
        public string OggFile
        {
            get
            {
                return MyOgg;
            }
            set
            {
                if (MyOgg != value)
                {
                    MyOgg = value;
                    GlobalChange.ChangeValue(this, "Ogg");
                }
            }
        }

        [Editable(Requires = new string[] { "IsLink" }, Help = "~MP3UrlHelp")]
        public string MP3Url
        {
            get
            {
                return MyMP3Url;
            }
            set
            {
                if (MyMP3Url != value)
                {
                    MyMP3Url = value;
                    GlobalChange.ChangeValue(this, "MP3Url");
                }
            }
        }

        // Reports Keyboard.F5; the OggFile and OggUrl editors require it.
        public bool IsPro
        {
            get { return Keyboard.F5; }
        }

        [Editable(Requires = new string[] { "IsPro", "IsLink" }, Help = "~OggSoundUrlHelp")]
        public string OggUrl
        {
            get
            {
                return MyOggUrl;
            }
            set
            {
                if (MyOggUrl != value)
                {
                    MyOggUrl = value;
                    GlobalChange.ChangeValue(this, "OggUrl");
                }
            }
        }

        [Editable(Choice = new string[] { "~Hz8", "~Hz11.025", "~Hz12", "~Hz16", "~Hz22.05", "~Hz24", "~Hz32", "~Hz44.1", "~Hz48" }, Requires = new string[] { "!IsLink" }, Help = "~ExportQualityHelp")]
        public string ExportQuality
        {
            get
            {
                return MyExportQuality;
            }
            set
            {
                if (MyExportQuality != value)
                {
                    MyExportQuality = value;
                    GlobalChange.ChangeValue(this, "ExportQuality");
                }
            }
        }

        [Editable(Requires = new string[] { "!IsLink" }, Help = "~MonoHelp")]
        public bool Mono
        {
            get { return MyMono; }
            set
            {
                if (MyMono != value)
                {
                    MyMono = value;
                    GlobalChange.ChangeValue(this, "Mono");
                }
            }
        }

        public LibraryItemTypes Type
        {
            get
            {
                if (MyIsLink)
                    return LibraryItemTypes.SoundLink;
                return LibraryItemTypes.Sound;
            }
        }

        public ILibraryItem Duplicate()
        {
            return new SoundItem(this);
        }

        public HCSize DefaultSize
        {
            get { return new HCSize(100, 100); }
        }

        // Zero for links or when no bytes are held.
        public int ValueLength
        {
            get
            {
                if (MySound == null)
                    return 0;
                return MySound.Length;
            }
        }

        // Unlike Sound, this setter raises no change notification. A non-null value that is not a
        // byte[] throws InvalidCastException.
        public object Value
        {
            get
            {
                return MySound;
            }
            set
            {
                MySound = (byte[])value;
            }
        }

        // Drops the byte reference and raises OnDisposed. A call through an IDisposable reference,
        // such as a using block, runs the explicit implementation below instead, which does not
        // raise the event.
        public void Dispose()
        {
            if (MySound != null)
            {
                MySound = null;
            }
            if (OnDisposed != null)
                OnDisposed(this);
        }

        // The element name follows the mode: SoundLink for links, Sound otherwise. Each attribute
        // is written only when it is non-empty or differs from its default. For example, an
        // embedded item with no folder, source or ogg, at Hz16 and mono, writes only its name.
        public string ToXml(string Name)
        {
            HCStringBuilder B = new HCStringBuilder();

            if (IsLink)
                B.Append("\t\t<SoundLink name=\"" + Tools.AttEncode(Name) + "\"");
            else
                B.Append("\t\t<Sound name=\"" + Tools.AttEncode(Name) + "\"");

            if (!string.IsNullOrEmpty(MyFolder))
                B.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
            if (!string.IsNullOrEmpty(MySource))
                B.Append(" source=\"" + Tools.AttEncode(MySource) + "\"");

            if (!string.IsNullOrEmpty(MyMP3Url))
                B.Append(" mp3url=\"" + Tools.AttEncode(MyMP3Url) + "\"");
            if (!string.IsNullOrEmpty(OggUrl))
                B.Append(" oggurl=\"" + Tools.AttEncode(MyOggUrl) + "\"");
            if (!string.IsNullOrEmpty(OggFile))
                B.Append(" ogg=\"" + Tools.AttEncode(MyOgg) + "\"");

            if (ExportQuality != "Hz16")
                B.Append(" exportquality=\"" + Tools.AttEncode(MyExportQuality) + "\"");

            // ToString writes "False", which Convert.ToBoolean in the XmlNode constructor reads
            // back.
            if (!Mono)
                B.Append(" mono=\"" + MyMono.ToString() + "\"");

            B.Append(" />\r\n");

            return B.ToString();
        }
       #endregion //Properties

        #region IEditable

        public IDrawable GetEditorImage()
        {
            //------------------------------------------------------------------
            //      Pre:  None
            //     Post:  An IDrawable is returned
            //------------------------------------------------------------------
            if (IsLink) return new Drawable(Icons.SoundLink);
            return new Drawable(Icons.Sound);
        }

        public LangText GetEditorName()
        {
            //------------------------------------------------------------------
            //      Pre:  None
            //     Post:  The name of the editor is returned
            //------------------------------------------------------------------
            if (IsLink) return new LangText("~SoundLink");
            return new LangText("~Sound");
        }

        #endregion

        #region RenderPreview

        // Draws the icon in a square Box.Height wide at the left, then the script id in the rest
        // of the width after a 4-pixel gap. For example, a 200×20 box at left 0 puts the icon at
        // 0–20 and the text at x 24, width 172.
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            HCRectangle R = new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height);
            GetEditorImage().Draw(Canvas, R, ArtColors.DrawStyle());
            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush,
                new HCRectangle(R.Right + 4, Box.Top, Box.Right - 4 - R.Right, Box.Height));
        }

        #endregion //RenderPreview

        #region IDisposable

        void IDisposable.Dispose()
        {
            if (MySound != null)
            {
                MySound = null;
            }
        }

        #endregion //IDisposable

        #region IEditableObject

        private bool Drawn
        {
            get { return MyDrawn; }
            set { MyDrawn = value; }
        }

        public string SortName
        {
            get { return null; }
        }

        public double Seconds
        {
            get { return MySeconds; }
            set { MySeconds = value; }
        }

        public double GetEditorImageRatio()
        {
            return 1D;
        }

        // Returns null for links and the cached list on later calls. An empty list is stored
        // before decoding, so if decoding throws, the exception is swallowed and the empty list
        // stays cached; later calls return it without trying again.
        public List<int> GetImageData()
        {
            if (IsLink)
                return null;
            if (MyWaveData != null)
                return MyWaveData;
            MyWaveData = new List<int>();
            try
            {
                double Length = 0D;
                MyWaveData = GetWaveFile().GetDrawData600(ref Length);
            }
            catch
            {
            }
            return MyWaveData;
        }

        // The temp file names are fixed and shared by every SoundItem, so each first decode
        // overwrites the files of the one before. Once created, the WaveFile is reused.
        public WaveFile GetWaveFile()
        {
            if (MyWF == null)
            {
                string TempPath = SystemInformation.TempFolder + System.IO.Path.DirectorySeparatorChar.ToString();
                string MP3File = TempPath + "Temp.mp3";
                string WavFile = TempPath + "Temp.wav";
                HCIO.SaveBytes(MP3File, MySound);
                string Error = null;
                FFMPEG.MP3ToWav(MP3File, WavFile, ref Error);
                MyWF = new WaveFile(WavFile);
            }
            return MyWF;
        }

        #endregion //IEditableObject

        #region Render
        // Samples are taken to lie in 0–200, with 100 as the centre, which is where Last starts.
        // For example, a box 600 wide and 100 high with 600 samples gives XScale 1 and YScale 0.5,
        // so a sample of 200 lands on the box's bottom edge. The first segment starts one step
        // left of Box.Left.
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            MyWaveData = GetImageData();
            if (MyWaveData != null && MyWaveData.Count > 1)
            {
                int Last = 100;
                double XScale = (double)Box.Width / (double)MyWaveData.Count;
                double YScale = Box.Height / 200D;
                for (int i = 0; i < MyWaveData.Count; i++)
                {
                    Canvas.DrawLine(ArtColors.InputTextPen,
                        Box.Left + (int)Math.Round((i - 1) * XScale), Box.Top + (int)Math.Round(Last * YScale),
                        Box.Left + (int)Math.Round(i * XScale), Box.Top + (int)Math.Round(MyWaveData[i] * YScale));
                    Last = MyWaveData[i];
                }
            }
            // The red centre line is drawn after the waveform, and also when there is no data.
            Canvas.DrawLine(IconColors.RedPen, Box.Left, Box.Top + Box.Height / 2, Box.Right, Box.Top + Box.Height / 2);
        }
        #endregion //Render
    }

}
