using System;
using System.Diagnostics;
using System.IO;
using SolbeRia;

namespace QuataRex.Utilities
{
    /// <summary>
    /// Class Lame realise MP3 compression 
    /// </summary>
public class Lame
{
	private static string MyFilename;
        
    /// <summary>
    /// Get the full name for plugin
    /// </summary>
	private static string Filename {
		get {
			// The setting "LamePath" comes first.
			string Setting = SoftwareSettings.GetString("LamePath");
			if (!string.IsNullOrEmpty(Setting)) return Setting;
			// The path is built once and cached, and is expected to sit next to the running
			// executable; without it there, "lame" is looked for on the PATH.
			if (MyFilename == null) {
				string Path = System.IO.Path.GetDirectoryName(SystemInformation.ExecutablePath);
				char Sep = System.IO.Path.DirectorySeparatorChar;
				
				MyFilename = Path + Sep + "Lame.exe";
				if (!File.Exists(MyFilename)) MyFilename = "lame";
			}


			return MyFilename;
		}
	}

    /// <summary>
    /// Wrap a file name in quotes for the command line
    /// </summary>
    private static string Quote(string value)
    {
        // Wraps the value in double quotes and escapes any embedded quotes, so paths with spaces
        // stay one argument. Null becomes an empty quoted argument.
        return "\"" + (value ?? "").Replace("\"", "\\\"") + "\"";
    }

    /// <summary>
    /// Compress a mp3 file
    /// </summary>
    /// <param name="MP3">Filename to compress</param>
    /// <param name="MP3Compress">New filename</param>
    /// <param name="Settings">bitrate and other settings</param>
    public static void CompressMP3(string MP3,string MP3Compress,string Settings) {
        System.Console.WriteLine("Compress " + MP3);
        System.Console.WriteLine("lame " + Filename);

        // Settings loses its first two characters before being used as the --resample value, so it
        // needs at least two characters.
        ProcessStartInfo i = new ProcessStartInfo(Filename,"-V9 -a -q0 --mp3input --resample " + Settings.Substring(2) + " -B32 --verbose  " + Quote(MP3) + " " + Quote(MP3Compress));
        i.WindowStyle = ProcessWindowStyle.Hidden;
        
        Process p = new Process();
        p.StartInfo = i;
        
        // Blocks the caller until the encoder exits. The exit code is not checked.
        p.Start();

        p.WaitForExit();
    }

    /// <summary>
    /// Compress a mp3 file
    /// </summary>
    /// <param name="MP3">Filename to compress</param>
    /// <param name="MP3Compress">New filename</param>
    public static void CompressMP3(string MP3,string MP3Compress)
    {
        System.Console.WriteLine("Compress " + MP3);
        // Same as the other CompressMP3 overload, but the resample value is always 16.
        ProcessStartInfo i = new ProcessStartInfo(Filename,"-V9 -a -q0 --mp3input --resample 16 -B32 --verbose  " + Quote(MP3) + " " + Quote(MP3Compress));
        i.WindowStyle = ProcessWindowStyle.Hidden;
        
        Process p = new Process();
        p.StartInfo = i;
        
        p.Start();

        p.WaitForExit();
    }

    /// <summary>
    /// Convert an mp3 file to wav
    /// </summary>
    /// <param name="MP3">Filename to convert</param>
    /// <param name="Wav">New filename</param>
    public static void MP3ToWav(string MP3, string Wav)
    {
        ProcessStartInfo i = new ProcessStartInfo(Filename, "--decode --mp3input " + Quote(MP3) + " " + Quote(Wav));
        i.WindowStyle = ProcessWindowStyle.Hidden;

        Process p = new Process();
        p.StartInfo = i;

        p.Start();

        p.WaitForExit();

    }

    /// <summary>
    /// Convert a wav file to mp3
    /// </summary>
    /// <param name="Wav">Filename to convert</param>
    /// <param name="MP3">New filename</param>
    public static void WavToMp3(string Wav, string MP3)
    {
        // With no options, the encoder runs with its default settings on a WAV input.
        ProcessStartInfo i = new ProcessStartInfo(Filename, Quote(Wav) + " " + Quote(MP3));
        i.WindowStyle = ProcessWindowStyle.Hidden;

        Process p = new Process();
        p.StartInfo = i;

        p.Start();

        p.WaitForExit();

    }
}
}
