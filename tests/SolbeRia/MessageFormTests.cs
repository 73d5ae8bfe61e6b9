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
		public void ButtonsReplacedInADialogStopListeningForLanguageChanges()
			{
			var Form = MessageForm.Create("Save?", "Title", Icons.Info, MessageBoxButtons.YesNoCancel);
			var Before = ButtonsListening();
			MessageForm.Create("Saved", "Title", Icons.Info, MessageBoxButtons.OK);
			Assert.Equal(Before - 2, ButtonsListening());
			Form.Dispose();
			}

		}
	}
