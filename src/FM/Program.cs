using System;
using System.Windows.Forms;

namespace FM
{
	/// <summary>
	/// Summary description for Program.
	/// </summary>
	#region program class
	static class Program
	{
		/// <summary>
		/// Windows Forms requires a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new Form1());
		}
	}
	#endregion program class
}
