using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using SolbeRia.Art;

namespace SolbeRia
{
	/// <summary>
	/// Shared helpers: focus, platform and version, text and number conversion, colours as text,
	/// angles, and the stand-ins for tracking, which send nothing.
	/// </summary>
	public static class Tools
	{
		private static HCControl MyActiveControl;
		private static Version MyVersion;
		private static bool? MyUseFloat;

		/// <summary>
		/// Occurs when ActiveControl changes.
		/// </summary>
		public static event VEmpty OnFocusChanged;

		/// <summary>
		/// Random numbers shared by the program.
		/// </summary>
		public static readonly Random Rnd = new Random();

		/// <summary>
		/// Video formats that the export can write, set by the export settings.
		/// </summary>
		public static string[] AVFormatList = new string[0];

		/// <summary>
		/// Control of a form that holds the focus.
		/// </summary>
		public static HCControl ActiveControl
		{
			get { return MyActiveControl; }
			set
			{
				if (MyActiveControl == value) return;
				HCControl Old = MyActiveControl;
				MyActiveControl = value;
				if (Old != null) Old.Blur();
				if (OnFocusChanged != null) OnFocusChanged();
			}
		}

		/// <summary>
		/// Control of a popup that holds the focus.
		/// </summary>
		public static HCControl ActivePopupControl { get; set; }

		#region Platform and version
		/// <summary>
		/// Version of the program, or of this library when no program assembly is known.
		/// </summary>
		public static Version Version
		{
			get
			{
				if (MyVersion == null)
				{
					Assembly Entry = Assembly.GetEntryAssembly() ?? typeof(Tools).Assembly;
					MyVersion = Entry.GetName().Version;
				}
				return MyVersion;
			}
		}

		public static bool IsVersion6
		{
			get { return Version.Major >= 6; }
		}

		/// <summary>
		/// True when the program's informational version names a beta.
		/// </summary>
		public static bool IsBeta
		{
			get
			{
				Assembly Entry = Assembly.GetEntryAssembly();
				if (Entry == null) return false;
				object[] Infos = Entry.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
				return Infos.Length > 0 && ((AssemblyInformationalVersionAttribute)Infos[0]).InformationalVersion.IndexOf("beta", StringComparison.OrdinalIgnoreCase) > -1;
			}
		}

		/// <summary>
		/// The developer machine that skips the checks is not part of this build, so no machine
		/// counts as one.
		/// </summary>
		public static bool IsDebugPC
		{
			get { return false; }
		}

		/// <summary>
		/// True while a designer hosts the controls, where the licence check must not end the
		/// process.
		/// </summary>
		public static bool DD
		{
			get { return System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime; }
		}

		/// <summary>
		/// True when this library still carries its own name.
		/// </summary>
		public static bool Namespace
		{
			get { return typeof(Tools).Assembly.GetName().Name == "SolbeRia"; }
		}

		/// <summary>
		/// True when SolbeRia.dll beside the program was written more than
		/// SystemInformation.BoobySeconds apart from the program, the same test HCForm makes;
		/// exports and library saves are then refused.
		/// </summary>
		public static bool UseFloat
		{
			get
			{
				if (MyUseFloat == null)
				{
					MyUseFloat = false;
					try
					{
						string Program = SystemInformation.ExecutablePath;
						string Library = Path.GetDirectoryName(Program) + Path.DirectorySeparatorChar + "SolbeRia.dll";
						if (!IsDebugPC)
							MyUseFloat = Math.Abs((new FileInfo(Program).LastWriteTime - new FileInfo(Library).LastWriteTime).TotalSeconds) > SystemInformation.BoobySeconds;
					}
					catch { }
				}
				return MyUseFloat.Value;
			}
		}

		public static bool IsRunningOnMac
		{
			get
			{
				if (Environment.OSVersion.Platform == PlatformID.MacOSX) return true;
				return Environment.OSVersion.Platform == PlatformID.Unix && Directory.Exists("/System/Library/CoreServices");
			}
		}

		/// <summary>
		/// The video player engine exists only on Windows.
		/// </summary>
		public static bool HasVideoPlayer
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
		}

		/// <summary>
		/// Prefix for tracking names that tells the platform.
		/// </summary>
		public static string PlatformCode
		{
			get { return IsRunningOnMac ? "Mac" : "Win"; }
		}

		public static int VScrollWidth
		{
			get { return SystemInformation.VerticalScrollBarWidth; }
		}

		public static int HScrollHeight
		{
			get { return SystemInformation.HorizontalScrollBarHeight; }
		}

		public static void Restart()
		{
			System.Windows.Forms.Application.Restart();
		}
		#endregion

		#region Licence
		/// <summary>
		/// Returns its argument unchanged: the hidden strings stay hidden.
		/// </summary>
		public static string F102(string Hidden)
		{
			return Hidden;
		}

		/// <summary>
		/// Describes this machine for error reports.
		/// </summary>
		public static string F11()
		{
			try { return Environment.MachineName + " " + Reg.ReadMacAddress(); }
			catch { return Environment.MachineName; }
		}

		/// <summary>
		/// True when a trial has been started and its days have run out, or the clock now stands
		/// before its start.
		/// </summary>
		public static bool FindNextDate()
		{
			string Value = SoftwareSettings.GetGlobalString(MouseCache.E23);
			if (string.IsNullOrEmpty(Value)) return false;
			DateTime Start = StringToDateTime(Value);
			DateTime Now = DateTime.Now;
			return Now < Start || Now > Start.AddDays(Keyboard.F14);
		}

		/// <summary>
		/// Shows the licence prompt when a form becomes active after the trial has run out
		/// without a key.
		/// </summary>
		public static void F24(HCForm Form)
		{
			if (FindNextDate() && (Keyboard.F7 == null || Keyboard.F7.Length != 12))
			{
				TrackError("SmileActivate " + F11());
				Keyboard.F24();
			}
		}

		/// <summary>
		/// Opens the buy page when saving is refused after the trial.
		/// </summary>
		public static void FindPrevious()
		{
			OpenWebBrowser(new Uri("http://www.vendor.example?S=" + SoftwareSettings.SoftwareName + "Price&Language=" + CyratroSettings.Language));
		}
		#endregion

		#region Tracking and web stand-ins
		/// <summary>
		/// Stand-in for analytics: writes the name to the console and sends nothing.
		/// </summary>
		public static void Track(string Name)
		{
			WriteLine("Track " + Name);
		}

		public static void TSTrack(string Name)
		{
			Track(Name);
		}

		public static void TrackError(string Text)
		{
			WriteLine("Error " + Text);
		}

		public static string GetConversionState(string Name)
		{
			return PlatformCode + Name + (FindNextDate() ? "Trial" : "");
		}

		public static void TrackAddConversion(string State)
		{
			Track("Conversion " + State);
		}

		/// <summary>
		/// Stand-in for sending feedback to the vendor: writes it to the console and sends nothing.
		/// </summary>
		public static void Feedback(HCForm Parent, string Subject, string Body)
		{
			WriteLine("Feedback " + Subject + "\r\n" + Body);
		}

		/// <summary>
		/// Stand-in for a web browser: local files open with the program the system picks, other
		/// addresses are only written to the console.
		/// </summary>
		public static void OpenWebBrowser(Uri Url)
		{
			if (Url.IsFile)
			{
				try { System.Diagnostics.Process.Start(Url.LocalPath); }
				catch (Exception E) { WriteLine(E); }
			}
			else
			{
				WriteLine("Open web browser " + Url);
			}
		}

		/// <summary>
		/// Requests go to the server named by the setting "Server" (this machine by default),
		/// keeping the path and query of the address asked for.
		/// </summary>
		public static WebRequest CreateWebRequest(string Url)
		{
			Uri Asked = new Uri(Url);
			Uri Server = new Uri(SoftwareSettings.GetString("Server", "http://127.0.0.1:8086/"));
			return WebRequest.Create(new Uri(Server, Asked.PathAndQuery));
		}

		public static string DownloadText(string Url)
		{
			int Status = 200;
			return DownloadText(Url, "GET", null, ref Status);
		}

		/// <summary>
		/// Status receives the HTTP status, or 0 when no answer came.
		/// </summary>
		public static string DownloadText(string Url, string Method, string Data, ref int Status)
		{
			try
			{
				HttpWebRequest Request = (HttpWebRequest)CreateWebRequest(Url);
				Request.Method = string.IsNullOrEmpty(Method) ? "GET" : Method.ToUpperInvariant();
				if (!string.IsNullOrEmpty(Data) && Request.Method != "GET")
				{
					byte[] Bytes = Encoding.UTF8.GetBytes(Data);
					Request.ContentType = "application/x-www-form-urlencoded";
					using (Stream Body = Request.GetRequestStream()) Body.Write(Bytes, 0, Bytes.Length);
				}
				using (HttpWebResponse Response = (HttpWebResponse)Request.GetResponse())
				using (StreamReader Reader = new StreamReader(Response.GetResponseStream()))
				{
					Status = (int)Response.StatusCode;
					return Reader.ReadToEnd();
				}
			}
			catch (WebException E)
			{
				HttpWebResponse Response = E.Response as HttpWebResponse;
				Status = Response != null ? (int)Response.StatusCode : 0;
				return null;
			}
		}

		public static void WriteLine(object Value)
		{
			Console.WriteLine(Value);
		}
		#endregion

		#region Text
		/// <summary>
		/// Lower case that ignores the user's culture.
		/// </summary>
		public static string StringToLower(this string Text)
		{
			return Text == null ? null : Text.ToLowerInvariant();
		}

		public static string StringToUpper(string Text)
		{
			return Text == null ? null : Text.ToUpperInvariant();
		}

		/// <summary>
		/// Encodes text for an XML or HTML attribute value.
		/// </summary>
		public static string AttEncode(this string Text)
		{
			if (string.IsNullOrEmpty(Text)) return "";
			return XmlEncode(Text).Replace("\"", "&quot;").Replace("'", "&#39;").Replace("\r", "&#13;").Replace("\n", "&#10;");
		}

		public static string XmlEncode(this string Text)
		{
			if (string.IsNullOrEmpty(Text)) return "";
			return Text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		public static string HtmlEncode(string Text)
		{
			if (string.IsNullOrEmpty(Text)) return "";
			return WebUtility.HtmlEncode(Text);
		}

		public static string UrlEncode(string Text)
		{
			return Uri.EscapeDataString(Text ?? "");
		}

		/// <summary>
		/// Makes a script variable name: letters, digits and underscores, not starting with a digit.
		/// </summary>
		public static string FixScriptVarName(string Name)
		{
			StringBuilder Result = new StringBuilder();
			foreach (char C in Name ?? "")
				Result.Append(char.IsLetterOrDigit(C) || C == '_' || C == '$' ? C : '_');
			if (Result.Length == 0 || char.IsDigit(Result[0])) Result.Insert(0, '_');
			return Result.ToString();
		}

		/// <summary>
		/// Adds the lower-case words of a search query to Words, each once.
		/// </summary>
		public static void ParseQuery(string Query, List<string> Words)
		{
			foreach (string Word in StringToLower(Query ?? "").Split(new char[] { ' ', '\t', '\r', '\n', ',', '.', ';', ':', '"', '(', ')', '?', '!' }, StringSplitOptions.RemoveEmptyEntries))
				if (!Words.Contains(Word)) Words.Add(Word);
		}

		/// <summary>
		/// Returns a sorted copy; the order ignores the user's culture.
		/// </summary>
		public static string[] Sort(string[] Values)
		{
			string[] Result = (string[])Values.Clone();
			Array.Sort(Result, StringComparer.OrdinalIgnoreCase);
			return Result;
		}

		public static void DeleteDirectory(string Folder)
		{
			if (!Directory.Exists(Folder)) return;
			foreach (string F in Directory.GetFiles(Folder, "*", SearchOption.AllDirectories))
				File.SetAttributes(F, FileAttributes.Normal);
			Directory.Delete(Folder, true);
		}

		/// <summary>
		/// Protects text with a key made from the user and machine names; null stays null.
		/// </summary>
		public static string Encrypt(string Text)
		{
			if (Text == null) return null;
			using (Aes Cipher = MakeCipher())
			using (ICryptoTransform T = Cipher.CreateEncryptor())
			{
				byte[] Bytes = Encoding.UTF8.GetBytes(Text);
				return Convert.ToBase64String(T.TransformFinalBlock(Bytes, 0, Bytes.Length));
			}
		}

		/// <summary>
		/// Reverses Encrypt; text that was not made by it gives null.
		/// </summary>
		public static string Decrypt(string Text)
		{
			if (string.IsNullOrEmpty(Text)) return Text;
			try
			{
				using (Aes Cipher = MakeCipher())
				using (ICryptoTransform T = Cipher.CreateDecryptor())
				{
					byte[] Bytes = Convert.FromBase64String(Text);
					return Encoding.UTF8.GetString(T.TransformFinalBlock(Bytes, 0, Bytes.Length));
				}
			}
			catch { return null; }
		}

		private static Aes MakeCipher()
		{
			Aes Cipher = Aes.Create();
			using (SHA256 Hash = SHA256.Create())
			{
				byte[] Key = Hash.ComputeHash(Encoding.UTF8.GetBytes(Environment.UserName + "@" + Environment.MachineName));
				Cipher.Key = Key;
				byte[] IV = new byte[16];
				Array.Copy(Key, 16, IV, 0, 16);
				Cipher.IV = IV;
			}
			return Cipher;
		}
		#endregion

		#region Numbers and dates
		/// <summary>
		/// Rounds halves away from zero.
		/// </summary>
		public static int RoundDouble(double Value)
		{
			return (int)Math.Round(Value, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Reads an integer written in any culture; a decimal is rounded and text that is no
		/// number gives 0.
		/// </summary>
		public static int ToInt(this string Text)
		{
			int Value;
			if (int.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out Value)) return Value;
			return RoundDouble(ToDouble(Text));
		}

		/// <summary>
		/// Reads a number with a dot or a comma as the decimal separator; a number followed by a
		/// unit, as the property rows write it ("30°", "50%", "12px", "12.°"), gives the number.
		/// Text that starts with no number gives 0.
		/// </summary>
		public static double ToDouble(this string Text)
		{
			if (string.IsNullOrEmpty(Text)) return 0;
			double Value;
			Text = Text.Trim().Replace(',', '.');
			if (double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Value)) return Value;
			int End = Text.Length > 0 && (Text[0] == '-' || Text[0] == '+') ? 1 : 0;
			while (End < Text.Length && (char.IsDigit(Text[End]) || Text[End] == '.')) End++;
			if (double.TryParse(Text.Substring(0, End), NumberStyles.Float, CultureInfo.InvariantCulture, out Value)) return Value;
			return 0;
		}

		/// <summary>
		/// Writes a whole number without decimals and any other number with a dot.
		/// </summary>
		public static string ToDoubleOrInt(this double Value)
		{
			if (Value == Math.Floor(Value) && Math.Abs(Value) < int.MaxValue) return ((long)Value).ToString(CultureInfo.InvariantCulture);
			return Value.ToString("R", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Two decimals with a dot, e.g. 3.456 gives "3.46".
		/// </summary>
		public static string ToMoney(double Value)
		{
			return ArtHelper.ToMoney(Value);
		}

		/// <summary>
		/// Scales a value to a colour channel and keeps it within 0 to 255, e.g. an opacity of 50
		/// with the factor 2.55 gives 128.
		/// </summary>
		public static int GetArgbPart(double Value, double Factor)
		{
			return Math.Max(0, Math.Min(255, RoundDouble(Value * Factor)));
		}

		public static string DateToString(DateTime Value)
		{
			return Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The text holds no dash, so two of them can be joined by one.
		/// </summary>
		public static string DateTimeToString(DateTime Value)
		{
			return Value.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads the forms DateToString and DateTimeToString write, then any invariant form; other
		/// text gives DateTime.MinValue.
		/// </summary>
		public static DateTime StringToDateTime(string Text)
		{
			DateTime Value;
			if (DateTime.TryParseExact(Text, new string[] { "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out Value)) return Value;
			if (DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out Value)) return Value;
			return DateTime.MinValue;
		}
		#endregion

		#region Angles
		/// <summary>
		/// Angle of the line from the first point to the second in radians, 0 to 2 pi; equal
		/// points give 0.
		/// </summary>
		public static double GetAngleRad(double X1, double Y1, double X2, double Y2)
		{
			return ArtHelper.GetAngleRad(X1, Y1, X2, Y2);
		}

		/// <summary>
		/// GetAngleRad in degrees.
		/// </summary>
		public static double GetAngle(double X1, double Y1, double X2, double Y2)
		{
			return GetAngleRad(X1, Y1, X2, Y2) * 180 / Math.PI;
		}

		/// <summary>
		/// First angle less the second, both in radians, brought within -pi to pi.
		/// </summary>
		public static double AngleDifference(double A, double B)
		{
			double D = A - B;
			while (D < -Math.PI) D += Math.PI * 2;
			while (D > Math.PI) D -= Math.PI * 2;
			return D;
		}

		/// <summary>
		/// Turns a point about the origin by an angle in degrees.
		/// </summary>
		public static void RotatePoint(ref float X, ref float Y, double Angle)
		{
			double R = Angle * Math.PI / 180;
			double NX = X * Math.Cos(R) - Y * Math.Sin(R);
			double NY = X * Math.Sin(R) + Y * Math.Cos(R);
			X = (float)NX;
			Y = (float)NY;
		}

		/// <summary>
		/// Distance from a point to the segment from A to B.
		/// </summary>
		public static double GetDistToLine(double X, double Y, HCPointD A, HCPointD B)
		{
			double DX = B.X - A.X;
			double DY = B.Y - A.Y;
			double Length2 = DX * DX + DY * DY;
			double T = Length2 == 0 ? 0 : ((X - A.X) * DX + (Y - A.Y) * DY) / Length2;
			T = Math.Max(0, Math.Min(1, T));
			double PX = A.X + T * DX - X;
			double PY = A.Y + T * DY - Y;
			return Math.Sqrt(PX * PX + PY * PY);
		}

		/// <summary>
		/// Resize cursor that best matches a direction in degrees (0 points right).
		/// </summary>
		public static HCCursor GetAngleCursor(double Angle)
		{
			double A = ((Angle % 180) + 180) % 180;
			if (A < 22.5 || A >= 157.5) return HCCursor.SizeWE;
			if (A < 67.5) return HCCursor.SizeNWSE;
			if (A < 112.5) return HCCursor.SizeNS;
			return HCCursor.SizeNESW;
		}
		#endregion

		#region Colours as text
		/// <summary>
		/// CSS colour text: "#rrggbb" when opaque, otherwise "rgba(r,g,b,a)".
		/// </summary>
		public static string FromColor(HCColor Color)
		{
			if (Color.A == 255) return FromSolidColor(Color);
			return ToRGBAColor(Color);
		}

		/// <summary>
		/// "#rrggbb", leaving out the alpha.
		/// </summary>
		public static string FromSolidColor(HCColor Color)
		{
			return "#" + ((int)Color.R).ToString("x2") + ((int)Color.G).ToString("x2") + ((int)Color.B).ToString("x2");
		}

		public static string ToRGBAColor(HCColor Color)
		{
			return "rgba(" + (int)Color.R + "," + (int)Color.G + "," + (int)Color.B + "," + ToMoney(Color.A / 255.0) + ")";
		}

		/// <summary>
		/// Reads "#rgb", "#rrggbb", "#aarrggbb", "rgb(...)", "rgba(...)" or a colour name; other
		/// text gives Default.
		/// </summary>
		public static HCColor ToColor(this string Text, HCColor Default)
		{
			if (string.IsNullOrEmpty(Text)) return Default;
			string T = Text.Trim().ToLowerInvariant();
			try
			{
				if (T.StartsWith("#"))
				{
					string H = T.Substring(1);
					if (H.Length == 3) H = "" + H[0] + H[0] + H[1] + H[1] + H[2] + H[2];
					if (H.Length == 6) H = "ff" + H;
					if (H.Length != 8) return Default;
					uint V = uint.Parse(H, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
					return new HCColor((int)(V >> 24), (int)((V >> 16) & 255), (int)((V >> 8) & 255), (int)(V & 255));
				}
				if (T.StartsWith("rgb"))
				{
					string[] Parts = T.Substring(T.IndexOf('(') + 1).TrimEnd(')', ' ').Split(',');
					int A = Parts.Length > 3 ? GetArgbPart(ToDouble(Parts[3]), 255) : 255;
					return new HCColor(A, ToInt(Parts[0]), ToInt(Parts[1]), ToInt(Parts[2]));
				}
				System.Drawing.Color Named = System.Drawing.Color.FromName(Text.Trim());
				if (Named.IsKnownColor) return new HCColor(Named.A, Named.R, Named.G, Named.B);
			}
			catch { }
			return Default;
		}

		/// <summary>
		/// Reads a colour as a web page writes it; see ToColor.
		/// </summary>
		public static HCColor ToWebColor(string Text, HCColor Default)
		{
			return ToColor(Text, Default);
		}
		#endregion
	}
}
