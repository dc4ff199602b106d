/*
 * Lists the message files in the pickup folder given by the caller and lets the user delete them
 * one at a time. Each file's first line, second line and remainder become the three columns. The
 * file path is stored in the item's Tag so Delete knows which file to remove. The list is rebuilt
 * after each delete and whenever the form loads or is activated.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.IO;

#endregion

namespace DelayedSMSSender
{

    /// <summary>
    /// Summary description for Pending.
    /// </summary>
    public partial class Pending : System.Windows.Forms.Form
    {


        private void menuItem_Done_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Folder passed in by MainForm; draw reads it again on every refresh.
        /// </summary>
        private string m_pickuppath = "";
        public Pending(string pickup)
        {
            InitializeComponent();
            m_pickuppath = pickup;
            // Mono raises Activated only under a window manager that reports the active window,
            // so the list is drawn on load as well.
            Load += new EventHandler(Pending_Activated);
        }

        private void draw()
        {
            // Clearing also drops the sample row that the designer adds.
            list_pending.Items.Clear();
            list_pending.Width = this.Width;
            list_pending.Height = this.Height;
            string[] entries = Directory.GetFiles(m_pickuppath);
            if (entries.Length == 0)
            {
                // The placeholder row has no Tag, which is why Delete is disabled while it is
                // shown.
                list_pending.Items.Add(new ListViewItem("no SMSs pending"));
                menuItem_Delete.Enabled = false;
                return;
            }

            menuItem_Delete.Enabled = true;
            foreach (string file in entries)
            {
                using (TextReader tr = new StreamReader(file))
                {
                    string s1 = tr.ReadLine();
                    string s2 = tr.ReadLine();
                    string s3 = tr.ReadToEnd();
                    string[] substrings = { s1, s2, s3 };
                    ListViewItem lvi = new ListViewItem(substrings);
                    lvi.Tag = file;
                    list_pending.Items.Add(lvi);
                }
            }
        }

        private void Pending_Activated(object sender, EventArgs e)
        {
            draw();
        }

        private void menuItem_Delete_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (list_pending.SelectedIndices.Count == 0)
            {
                return;
            }

            // Only the first selected item is deleted, even when more are selected.
            foreach (int x in list_pending.SelectedIndices)
            {
                i = x;
                break;
            }
            File.Delete((string)list_pending.Items[i].Tag);
            draw();
        }

    }
}
