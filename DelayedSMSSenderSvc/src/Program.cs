/*
 * Runs a Windows Forms message loop on a new Dummy form, on an MTA thread.
 */
using System;
using System.Windows.Forms;

namespace DelayedSMSSenderSvc
{
	internal static class Program
	{
		[MTAThread]
		private static void Main()
		{
			Application.Run(new Dummy());
		}
	}
}
