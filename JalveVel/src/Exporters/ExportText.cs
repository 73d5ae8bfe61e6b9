using System.Text;

namespace JalveVel.Exporters
{
	/// <summary>
	/// Text helpers of the exporters.
	/// </summary>
	internal static class ExportText
	{
		/// <summary>
		/// Makes a name safe to put inside a quoted string of the generated script, however deep
		/// the quoting: quotes, backslashes and line breaks are left out.
		/// </summary>
		public static string Parse(this string Text)
		{
			if (string.IsNullOrEmpty(Text)) return "";
			StringBuilder Result = new StringBuilder(Text.Length);
			foreach (char C in Text)
			{
				if (C != '"' && C != '\'' && C != '\\' && C != '\r' && C != '\n') Result.Append(C);
			}
			return Result.ToString();
		}
	}
}
