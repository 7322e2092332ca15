using System;
using System.Windows.Forms;

namespace HTMLQuickFormPilot
{
	static class Program
	{
		/// <summary>
		/// The first argument, when given, is the .xfrm file to open.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm(args.Length > 0 ? args[0] : string.Empty));
		}
	}
}
