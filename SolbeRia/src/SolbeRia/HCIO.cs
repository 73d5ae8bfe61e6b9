using System.IO;
using System.Reflection;
using System.Text;

namespace SolbeRia
{
	/// <summary>
	/// File helpers; text is read and written as UTF-8.
	/// </summary>
	public static class HCIO
	{
		public static string Load(string FileName)
		{
			return File.ReadAllText(FileName, Encoding.UTF8);
		}

		public static byte[] LoadBytes(string FileName)
		{
			return File.ReadAllBytes(FileName);
		}

		public static void Save(string FileName, string Text)
		{
			File.WriteAllText(FileName, Text, new UTF8Encoding(false));
		}

		public static void SaveBytes(string FileName, byte[] Bytes)
		{
			File.WriteAllBytes(FileName, Bytes);
		}

		/// <summary>
		/// Writes the whole stream to a new file; a stream that can seek is read from its start
		/// and left where it was.
		/// </summary>
		public static void SaveStream(string FileName, Stream Source)
		{
			long Position = Source.CanSeek ? Source.Position : 0;
			if (Source.CanSeek) Source.Position = 0;
			using (FileStream Target = FileOpenWrite(FileName))
			{
				Source.CopyTo(Target);
			}
			if (Source.CanSeek) Source.Position = Position;
		}

		/// <summary>
		/// Creates the file, or empties an existing one, and opens it for writing.
		/// </summary>
		public static FileStream FileOpenWrite(string FileName)
		{
			return new FileStream(FileName, FileMode.Create, FileAccess.Write);
		}

		/// <summary>
		/// Writes an embedded resource of the program to a file; a missing resource writes nothing.
		/// </summary>
		public static void SaveResourceContent(string ResourceName, string FileName)
		{
			Assembly MyAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
			using (Stream MyStream = MyAssembly.GetManifestResourceStream(ResourceName))
			{
				if (MyStream != null) SaveStream(FileName, MyStream);
			}
		}
	}
}
