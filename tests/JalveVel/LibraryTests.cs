/*
 * Drives a library viewer through the menus its rows open with the right button, then checks what
 * the library holds afterwards. Viewer hosts the viewer on a form of its own before setting the
 * library. RunMenu opens a row's menu, finds the wanted entry's row on screen and clicks it there.
 * One test opens and hides a text row's menu and then deletes a folder. The other reloads two
 * converted WAV sounds after breaking one source file, while a timer closes and counts the message
 * dialogs.
 */
using System.IO;
using System.Windows.Forms;
using JalveVel.Controls;
using QuataRex.Animation;
using QuataRex.Utilities;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;
using Xunit;
using MouseButtons = SolbeRia.MouseButtons;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class LibraryTests
		{
		/// <summary>A library viewer on a form of its own, showing the movie's library.</summary>
		static LibraryViewer Viewer(Movie Movie)
			{
			var Viewer = new LibraryViewer(false);
			// The viewer sits on a form before its library is set. The popup menus and
			// Controls.HostForm.HidePopups used by the tests are reached through that form.
			new HCForm(true, true).Controls.Add(Viewer);
			Viewer.Library = Movie.Library;
			return Viewer;
			}

		/// <summary>Opens the menu of a library row with the right button and clicks its entry Id.</summary>
		static void RunMenu(LibraryViewer Viewer, object Item, string Id)
			{
			Viewer.FindObject(Item).OnMouseUp(Mouse(5, 5, MouseButtons.Right));
			// The mouse up on the row leaves the row's menu as the active popup, and that popup is
			// read as a menu list.
			var List = (HCMenuList)Tools.ActivePopupControl;
			var Row = 0;
			// Hidden entries take no row on screen, so only visible entries before Id push the
			// target down. With A visible, B hidden and then Delete, Row ends at 1. Id must be in
			// the list, or the index runs past its end.
			for (var I = 0; List[I].Id != Id; I++)
				if (List[I].Visible)
					Row++;
			// The point is 10 px in and 2 px into the entry's row, so it falls inside that entry
			// rather than on a border.
			var At = Mouse(10, Row * ArtTools.MenuItemHeight + 2);
			// The pointer moves onto the entry before it is pressed and released, in the order a
			// real click produces.
			List.OnMouseMove(At);
			List.OnMouseDown(At);
			List.OnMouseUp(At);
			}

		[Fact]
		public void AFolderDeletedFromItsMenuAfterAnItemMenuIsTheItemTheLibraryReportsDeleted()
			{
			var Movie = new Movie();
			var Text = Movie.Library.AddText("Hi", out string Name);
			var Folder = Movie.Library.AddFolder();
			var Library = Viewer(Movie);
			object Deleted = null;
			Library.OnDelete += Value => Deleted = Value;
			// The text row's menu is opened and hidden first, so the folder delete that follows
			// comes after another row's menu. The assertions check that the delete acts on the
			// folder and not on the text.
			Library.FindObject(Text).OnMouseUp(Mouse(5, 5, MouseButtons.Right));
			Library.Controls.HostForm.HidePopups();
			RunMenu(Library, Folder, "Delete");
			Assert.Null(Movie.Library.GetFolder(Folder.Name));
			Assert.Same(Folder, Deleted);
			}

		[Fact]
		public void AWAVSoundThatNoLongerConvertsIsNotReloadedFromAnotherSoundsConversion()
			{
			var Movie = new Movie();
			var Sounds = new SoundItem[2];
			for (var S = 0; S < 2; S++)
				{
				// S + 1 tenths of a second of silence, imported as AnimatorForm.Import does.
				var Wav = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wav");
				using (var W = new BinaryWriter(File.Create(Wav)))
					{
					// Canonical PCM WAV header. The RIFF size is the 36 header bytes after it plus
					// the data. It is followed by a 16-byte fmt chunk, format 1 (PCM) and one
					// channel.
					W.Write("RIFF".ToCharArray()); W.Write(36 + 4410 * (S + 1)); W.Write("WAVEfmt ".ToCharArray()); W.Write(16); W.Write((short)1); W.Write((short)1);
					// 22050 samples per second at 16 bits mono give 44100 bytes per second and
					// 2-byte blocks. A 4410-byte data chunk is therefore one tenth of a second,
					// and for S = 1 it is 8820 bytes.
					W.Write(22050); W.Write(44100); W.Write((short)2); W.Write((short)16); W.Write("data".ToCharArray()); W.Write(4410 * (S + 1));
					W.Write(new byte[4410 * (S + 1)]);
					}
				var MP3 = Path.ChangeExtension(Wav, ".mp3");
				string Error = null;
				// Error carries the converter's message into the assertion if the conversion
				// fails.
				Assert.True(FFMPEG.WavToMp3(Wav, MP3, ref Error), Error);
				// The MP3 bytes become the sound's value, and the WAV path is passed along.
				// Sounds[0].Source is overwritten below.
				Sounds[S] = Movie.Library.AddSound("Sound" + S, HCIO.LoadBytes(MP3), Wav);
				}
			var Library = Viewer(Movie);
			// Reloading Sound1 first leaves another sound's conversion behind before Sound0 is
			// reloaded.
			RunMenu(Library, Sounds[1], "Reload");
			// The byte array is kept so the last assertion can check it is the very same object.
			var Bytes = Sounds[0].Value;
			File.WriteAllText(Sounds[0].Source, "not a sound");
			var Told = 0;
			// RunMenu only returns once the message dialog closes. A WinForms timer ticks inside
			// that dialog's message loop, closes the first MessageForm it finds and counts it.
			var Timer = new Timer { Interval = 300 };
			Timer.Tick += (S, E) =>
				{
				foreach (Form Open in Application.OpenForms)
					if (Open is MessageForm)
						{
						Told++;
						Open.Close();
						break;
						}
				};
			Timer.Start();
			RunMenu(Library, Sounds[0], "Reload");
			Timer.Stop();
			Assert.Equal(1, Told);
			// Sound0 keeps its old bytes and does not take Sound1's conversion.
			Assert.Same(Bytes, Movie.Library["Sound0"].Value);
			}
		}
	}
