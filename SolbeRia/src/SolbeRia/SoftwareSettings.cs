using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using SolbeRia.Art;

namespace SolbeRia
{
	/// <summary>
	/// Settings of the program, kept in a file in the user's application folder; global values
	/// are kept apart in a file in the folder shared by all users. Each line of a file holds one
	/// escaped name and value.
	/// </summary>
	public static class SoftwareSettings
	{
		private static Dictionary<string, string> MyValues = new Dictionary<string, string>();
		private static Dictionary<string, string> MyGlobalValues = new Dictionary<string, string>();
		private static string MySoftwareName;
		private static HCIcon MyIcon;

		/// <summary>
		/// Number of files kept in the list of recent files ("Recent1" is the newest).
		/// </summary>
		public const int RecentMax = 8;

		/// <summary>
		/// Occurs when StartPage is set to a new value.
		/// </summary>
		public static event VEmpty OnStartPageChanged;

		static SoftwareSettings()
		{
			Load(FileName, MyValues);
			Load(GlobalFileName, MyGlobalValues);
		}

		/// <summary>
		/// Name of the program, taken from the name of the program's assembly.
		/// </summary>
		public static string SoftwareName
		{
			get
			{
				if (MySoftwareName == null)
				{
					Assembly Entry = Assembly.GetEntryAssembly();
					if (Entry != null) MySoftwareName = Entry.GetName().Name;
				}
				return MySoftwareName;
			}
		}

		/// <summary>
		/// Product name of the program, or SoftwareName when the program names no product.
		/// </summary>
		public static string FullSoftwareName
		{
			get
			{
				Assembly Entry = Assembly.GetEntryAssembly();
				if (Entry != null)
				{
					object[] Products = Entry.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
					if (Products.Length > 0 && !string.IsNullOrEmpty(((AssemblyProductAttribute)Products[0]).Product))
						return ((AssemblyProductAttribute)Products[0]).Product;
				}
				return SoftwareName ?? "SolbeRia";
			}
		}

		/// <summary>
		/// Icon of the program file, or null when it cannot be read.
		/// </summary>
		public static HCIcon Icon
		{
			get
			{
				if (MyIcon == null)
				{
					try { MyIcon = new HCIcon(System.Drawing.Icon.ExtractAssociatedIcon(SystemInformation.ExecutablePath)); }
					catch { }
				}
				return MyIcon;
			}
		}

		/// <summary>
		/// Folder of the program's own files under the user's application folder, ending with a
		/// separator.
		/// </summary>
		public static string AppDirectory
		{
			get { return SystemInformation.AppFolder + Path.DirectorySeparatorChar + "Cyratro" + Path.DirectorySeparatorChar; }
		}

		private static string FileName
		{
			get { return AppDirectory + (SoftwareName ?? "SolbeRia") + ".settings"; }
		}

		/// <summary>
		/// In the folder shared by all users; where that folder cannot be found (the lookup calls
		/// Windows), the user's own folder holds the file.
		/// </summary>
		private static string GlobalFileName
		{
			get
			{
				string Folder;
				try { Folder = SystemInformation.GlobalAppFolder; }
				catch (Exception) { Folder = SystemInformation.AppFolder; }
				return Folder + Path.DirectorySeparatorChar + "Cyratro" + Path.DirectorySeparatorChar + (SoftwareName ?? "SolbeRia") + ".global";
			}
		}

		public static string Author
		{
			get { return GetString("Author", Environment.UserName); }
			set { SetString("Author", value); }
		}

		public static bool NewVersionWarning
		{
			get { return GetBoolean("NewVersionWarning", true); }
			set { SetBoolean("NewVersionWarning", value); }
		}

		public static StartPageTypes StartPage
		{
			get
			{
				try { return (StartPageTypes)Enum.Parse(typeof(StartPageTypes), GetString("StartPage", StartPageTypes.StartPage.ToString()), true); }
				catch { return StartPageTypes.StartPage; }
			}
			set
			{
				if (value == StartPage) return;
				SetString("StartPage", value.ToString());
				if (OnStartPageChanged != null) OnStartPageChanged();
			}
		}

		public static string GetString(string Name)
		{
			return GetString(Name, null);
		}

		public static string GetString(string Name, string Default)
		{
			string Value;
			return MyValues.TryGetValue(Name, out Value) ? Value : Default;
		}

		/// <summary>
		/// A null value removes the setting.
		/// </summary>
		public static void SetString(string Name, string Value)
		{
			if (Value == null) MyValues.Remove(Name);
			else MyValues[Name] = Value;
		}

		public static bool GetBoolean(string Name)
		{
			return GetBoolean(Name, false);
		}

		public static bool GetBoolean(string Name, bool Default)
		{
			bool Value;
			return bool.TryParse(GetString(Name), out Value) ? Value : Default;
		}

		public static void SetBoolean(string Name, bool Value)
		{
			SetString(Name, Value.ToString());
		}

		public static int GetInteger(string Name)
		{
			return GetInteger(Name, 0);
		}

		public static int GetInteger(string Name, int Default)
		{
			string Value = GetString(Name);
			return string.IsNullOrEmpty(Value) ? Default : Tools.ToInt(Value);
		}

		public static void SetInteger(string Name, int Value)
		{
			SetString(Name, Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public static double GetDouble(string Name)
		{
			return GetDouble(Name, 0);
		}

		public static double GetDouble(string Name, double Default)
		{
			string Value = GetString(Name);
			return string.IsNullOrEmpty(Value) ? Default : Tools.ToDouble(Value);
		}

		public static void SetDouble(string Name, double Value)
		{
			SetString(Name, Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
		}

		public static HCColor GetColor(string Name, HCColor Default)
		{
			string Value = GetString(Name);
			return string.IsNullOrEmpty(Value) ? Default : Tools.ToColor(Value, Default);
		}

		public static void SetColor(string Name, HCColor Value)
		{
			SetString(Name, Tools.FromColor(Value));
		}

		/// <summary>
		/// Puts a file at the top of the recent files, removing an older entry of the same file and
		/// dropping the oldest beyond RecentMax.
		/// </summary>
		public static void AddRecent(string File)
		{
			List<string> Files = new List<string>();
			Files.Add(File);
			for (int i = 1; i <= RecentMax; i++)
			{
				string Old = GetString("Recent" + i);
				if (!string.IsNullOrEmpty(Old) && !string.Equals(Old, File, StringComparison.OrdinalIgnoreCase))
					Files.Add(Old);
			}
			for (int i = 1; i <= RecentMax; i++)
				SetString("Recent" + i, i <= Files.Count ? Files[i - 1] : null);
		}

		/// <summary>
		/// Folder of the newest recent file, or the documents folder when there is none.
		/// </summary>
		public static string GetRecentDirectory()
		{
			string Recent = GetString("Recent1");
			try
			{
				if (!string.IsNullOrEmpty(Recent))
				{
					string Folder = Path.GetDirectoryName(Recent);
					if (Directory.Exists(Folder)) return Folder;
				}
			}
			catch { }
			return SystemInformation.MyDocumentsFolder;
		}

		public static string GetGlobalString(string Name)
		{
			string Value;
			return MyGlobalValues.TryGetValue(Name, out Value) ? Value : null;
		}

		public static void SetGlobalString(string Name, string Value)
		{
			if (Value == null) MyGlobalValues.Remove(Name);
			else MyGlobalValues[Name] = Value;
		}

		public static void Save()
		{
			Save(FileName, MyValues);
		}

		public static void SaveGlobal()
		{
			Save(GlobalFileName, MyGlobalValues);
		}

		private static void Load(string File, Dictionary<string, string> Values)
		{
			try
			{
				if (!System.IO.File.Exists(File)) return;
				foreach (string Line in HCIO.Load(File).Split('\n'))
				{
					int Split = Line.IndexOf('=');
					if (Split > 0) Values[Unescape(Line.Substring(0, Split))] = Unescape(Line.Substring(Split + 1).TrimEnd('\r'));
				}
			}
			catch (Exception E)
			{
				Tools.TrackError("Load Settings " + E.Message);
			}
		}

		private static void Save(string File, Dictionary<string, string> Values)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(File));
				StringBuilder Text = new StringBuilder();
				foreach (KeyValuePair<string, string> Item in Values)
					Text.Append(Escape(Item.Key)).Append('=').Append(Escape(Item.Value)).Append('\n');
				HCIO.Save(File, Text.ToString());
			}
			catch (Exception E)
			{
				Tools.TrackError("Save Settings " + E.Message);
			}
		}

		private static string Escape(string Text)
		{
			return Text.Replace("\\", "\\\\").Replace("=", "\\e").Replace("\r", "\\r").Replace("\n", "\\n");
		}

		private static string Unescape(string Text)
		{
			StringBuilder Result = new StringBuilder(Text.Length);
			for (int i = 0; i < Text.Length; i++)
			{
				if (Text[i] == '\\' && i + 1 < Text.Length)
				{
					i++;
					switch (Text[i])
					{
						case 'e': Result.Append('='); break;
						case 'r': Result.Append('\r'); break;
						case 'n': Result.Append('\n'); break;
						default: Result.Append(Text[i]); break;
					}
				}
				else Result.Append(Text[i]);
			}
			return Result.ToString();
		}
	}
}
