/*
 * Shows message dialogs through MessageForm.Create or Show and checks their height, language
 * listeners and nesting. ButtonsListening reads the private static OnLanguageChanged delegate of
 * CyratroSettings by reflection and counts the handlers whose target is a button. Show blocks, so
 * the last test uses a WinForms timer that ticks inside the open dialog and shows a second message
 * from there.
 */
using System;
using System.Linq;
using System.Reflection;
using SolbeRia;
using SolbeRia.Art;
using Xunit;

namespace Studio.Tests.SolbeRia
	{
	public class MessageFormTests
		{
		/// <summary>The buttons that the language-changed event still calls.</summary>
		static int ButtonsListening()
			{
			var Handlers = (Delegate)typeof(CyratroSettings).GetField("OnLanguageChanged", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			return Handlers == null ? 0 : Handlers.GetInvocationList().Count(D => D.Target is HCButton);
			}

		[Fact]
		public void AQuestionAfterATextPromptIsAsTallAsOneWithoutIt()
			{
			var Fresh = MessageForm.Create("Sure?", "Title", Icons.Info, MessageBoxButtons.YesNo);
			var Height = Fresh.Height;
			Fresh.Dispose();
			// A text-prompt dialog comes between the two questions, so the second question follows
			// it.
			MessageForm.Create("Name?", "Title", Icons.Info, MessageBoxButtons.OKCancelText);
			var Question = MessageForm.Create("Sure?", "Title", Icons.Info, MessageBoxButtons.YesNo);
			Assert.Equal(Height, Question.Height);
			Question.Dispose();
			}

		[Fact]
		public void ButtonsReplacedInADialogStopListeningForLanguageChanges()
			{
			var Form = MessageForm.Create("Save?", "Title", Icons.Info, MessageBoxButtons.YesNoCancel);
			var Before = ButtonsListening();
			MessageForm.Create("Saved", "Title", Icons.Info, MessageBoxButtons.OK);
			// Going from three buttons to one removes two buttons from the handlers.
			Assert.Equal(Before - 2, ButtonsListening());
			Form.Dispose();
			}

		[Fact]
		public void AMessageShownWhileOneIsOpenLeavesTheOpenOneAsItIs()
			{
			string Seen = null;
			var Second = DialogResult.None;
			var Timer = new System.Windows.Forms.Timer { Interval = 500 };
			Timer.Tick += (S, E) =>
				{
				// The timer stops at once, so only one tick shows the second message.
				Timer.Stop();
				foreach (System.Windows.Forms.Form Open in System.Windows.Forms.Application.OpenForms)
					if (Open is MessageForm)
						{
						Second = MessageForm.Show("Second", "Second title", Icons.Info, MessageBoxButtons.OK);
						Seen = Open.Text;
						Open.Close();
						break;
						}
				};
			Timer.Start();
			MessageForm.Show("First", "First title", Icons.Info, MessageBoxButtons.YesNo);
			// The second message returns Cancel while the first is open, and the first keeps its
			// own title.
			Assert.Equal(DialogResult.Cancel, Second);
			Assert.Equal("First title", Seen);
			}
		}
	}
