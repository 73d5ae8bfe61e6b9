namespace QuataRex.ZipLib.Zip {

	/// <summary>
	/// Zips and unzips whole folders; the work is done by SharpZipLib's FastZip.
	/// </summary>
	public class FastZip : ICSharpCode.SharpZipLib.Zip.FastZip {
	}
}
