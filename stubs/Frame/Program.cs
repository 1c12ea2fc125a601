// Stand-in for the FDT frame application: the start. Registers the DTM assembly, creates the DTM by its ProgId
// and shows the frame window. Options: --device "<name>" creates an instance of that device type;
// --unregister removes the registration and exits.
using System;
using System.Windows.Forms;

namespace Frame
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			string device = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--device" && i + 1 < args.Length) device = args[++i];
				else if (args[i] == "--unregister")
				{
					FrameHost.Unregister();
					return 0;
				}
			}
			Application.EnableVisualStyles();
			using (FrameHost host = new FrameHost())
			{
				Application.Run(new FrameForm(host, device));
			}
			return 0;
		}
	}
}
