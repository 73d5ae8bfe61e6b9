using System;
using System.Windows.Forms;

namespace JalveVel
	{
	/// <summary>Starts the studio.</summary>
	static class Program
		{
		/// <summary>Opens the main form on the file named on the command line, if any.</summary>
		[STAThread]
		static void Main(string[] Args)
			{
			Application.Run(new AnimatorForm(Args.Length > 0 ? Args[0] : null));
			}
		}
	}
