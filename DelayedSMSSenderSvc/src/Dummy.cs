using System;
using System.Drawing;
using System.Windows.Forms;

namespace DelayedSMSSenderSvc
{
    /// <summary>
    /// The form that hosts the service: it keeps out of sight, so that it never covers the main
    /// window that starts it, and its timer hands a pickup pass to one SenderSVC once a minute.
    /// </summary>
    public class Dummy : Form
    {
        private SenderSVC svc = new SenderSVC();
        private Timer timer = new Timer();

        public Dummy()
        {
            ShowInTaskbar = false;
            WindowState = FormWindowState.Minimized;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(-10000, -10000);
            timer.Interval = 60000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Enabled = true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            svc.process();
        }
    }
}
