using System;
using System.Threading;
using System.Windows.Forms;
using JalveVel.Forms;
using SolbeRia.Languages;

namespace JalveVel
	{
	/// <summary>Starts the studio.</summary>
	static class Program
		{
		/// <summary>Opens the main form on the file named on the command line, if any.</summary>
		[STAThread]
		static void Main(string[] Args)
			{
			// Errors nothing else catches are reported by ErrorForm, which then lets the main form
			// offer to save.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += Application_ThreadException;
			// The words of the user interface: src/Languages/*.xml, embedded as JalveVel.Languages.<Name>.xml.
			Lang.Load("JalveVel.Languages");
			Application.Run(new AnimatorForm(Args.Length > 0 ? Args[0] : null));
			// Words changed in the language editor go to the user's Languages folder, read back at the next start.
			Lang.SaveTempAndSend();
			}

		static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
			{
			ErrorForm.ShowError(e.Exception);
			}
		}
	}
