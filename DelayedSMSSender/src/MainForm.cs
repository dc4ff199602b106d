/*
 * Schedules text messages by writing each one as a file into a pickup folder next to the
 * executable, and starts a separate service executable when the form loads. The form keeps a
 * registration value read from the registry in m_regkey. It re-checks that value through Register
 * before sending, on quitting, and when drawing the title and menu. Picking a contact fills
 * recipient_number and choosing a delay fills the date picker. Send combines both with the message
 * text into one queued file. The Pending menu hands the same folder path to the Pending form,
 * which lists and deletes queued files.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.WindowsMobile.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using OpenNETCF.Windows.Forms;
using InTheHand.Diagnostics;
#endregion

namespace DelayedSMSSender
{
    /// <summary>
    /// Entry point; Application.Run returns once Application.Exit is called from the Done menu.
    /// </summary>
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }


    /// <summary>
    /// Main front-end form for DelayedSMS.
    /// </summary>
    public partial class MainForm : Form
    {
        private string ApplicationTitle = "Delayed SMS Sender";
        /// <summary>
        /// Mobile number chosen in the contact dialog; it stays empty until one is picked, and Send
        /// refuses to queue while it is empty.
        /// </summary>
        private string recipient_number = "";

        // keys..........
        private const string RegVal = "key";
        /// <summary>
        /// Registration value as DateTime ticks, reloaded from the registry at start-up and again
        /// after the Register dialog closes.
        /// </summary>
        long m_regkey = 0;
        /// <summary>
        /// Text shown in register prompts; the constructor replaces it with a registry override
        /// when one is stored.
        /// </summary>
        private string shop = "Pririro.com";

        // application work space
        private string PickupPath = "";

        // Constructor
        public MainForm()
        {
            InitializeComponent();
            // TrialKey must run before LoadRegKey, so that on a first start it writes the trial
            // start time that LoadRegKey then reads.
            shop = Register.LoadShop("DelayedSMSSender");
            Register.TrialKey("DelayedSMSSender");
            m_regkey = Register.LoadRegKey("DelayedSMSSender");
            // The pickup folder is created here so Pending and queueSMS find it even before the
            // first message is queued.
            validatePickupDir();
            UIAccordingtoLic();
        }

        
        private void MainForm_Load(object sender, EventArgs e)
        {
            shop = Register.LoadShop("DelayedSMSSender");
            Register.TrialKey("DelayedSMSSender");
            m_regkey = Register.LoadRegKey("DelayedSMSSender");
            // The service executable is started on every load, not only when it is not yet
            // running.
            validateService();
            UIAccordingtoLic();
        }

        /// <summary>
        /// Resizes the inputs to the form width less a fixed margin, then sets the title and menu
        /// from the current registration state. It is called again after registering so the changes
        /// show at once.
        /// </summary>
        private void UIAccordingtoLic()
        {
            updateTitle();
            int w = this.Width - 17;
            recipient.Width = w;
            dateTimePicker.Width = w;
            deltaChoice.Width = w;
            smsmessage.Width = w;

            Register.KeyStatus k = Register.IsRegistered(m_regkey);

            if (k == Register.KeyStatus.Licensed)
            {
                menuItem_register.Text = "licensed :)";
                // Once licensed, the separator and the Register item are removed from Options,
                // leaving Pending and Done.
                menuItem_options.MenuItems.Remove(menuItem_sep);
                menuItem_options.MenuItems.Remove(menuItem_register);
            }
            if (k != Register.KeyStatus.Expired)
            {
                // Selecting index 2 fires deltaChoice_SelectedIndexChanged, which sets the picker
                // to 15 minutes from now; an expired state leaves the list unselected.
                deltaChoice.SelectedIndex = 2;
            }

        }

        /// <summary>
        /// Sets the caption: the plain title when licensed, a countdown only in the last three
        /// trial days, and an expired note. For example daysleft 3 gives "Delayed SMS Sender - 3
        /// days left", and for daysleft 1 the singular form overwrites it. With 4 or more days left
        /// the caption is not touched.
        /// </summary>
        private void updateTitle()
        {
            Register.KeyStatus k = Register.IsRegistered(m_regkey);

            if (k == Register.KeyStatus.Licensed)
            {
                int daysleft = Register.DaysLeft(m_regkey);
                this.Text = ApplicationTitle;
            }

            if (k == Register.KeyStatus.TrialPeriod)
            {
                int daysleft = Register.DaysLeft(m_regkey);
                if (daysleft < 4)
                {
                    this.Text = String.Format("{0} - {1} days left", ApplicationTitle, daysleft);
                }
                if (daysleft == 1)
                {
                    this.Text = String.Format("{0} - {1} day left", ApplicationTitle, daysleft);
                }
            }

            if (k == Register.KeyStatus.Expired)
            {
                int daysleft = Register.DaysLeft(m_regkey);
                this.Text = String.Format("{0} - Expired!", ApplicationTitle);
            }
        }

        /// <summary>
        /// Turns the chosen delay into an absolute time in the picker, counted from the moment of
        /// selection, so it does not move while the form stays open. Indexes follow the order of
        /// the designer's list items; only custom (9) enables the picker and keeps its previous
        /// value.
        /// </summary>
        private void deltaChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            dateTimePicker.Enabled = false;
            DateTime n = DateTime.Now;
            switch (deltaChoice.SelectedIndex)
            {
                case 0:
                    dateTimePicker.Value = n.AddMinutes(5);
                    break;
                case 1:
                    dateTimePicker.Value = n.AddMinutes(10);
                    break;
                case 2:
                    dateTimePicker.Value = n.AddMinutes(15);
                    break;
                case 3:
                    dateTimePicker.Value = n.AddMinutes(30);
                    break;
                case 4:
                    dateTimePicker.Value = n.AddHours(1);
                    break;
                case 5:
                    dateTimePicker.Value = n.AddHours(2);
                    break;
                case 6:
                    dateTimePicker.Value = n.AddHours(5);
                    break;
                case 7:
                    dateTimePicker.Value = n.AddHours(10);
                    break;
                case 8:
                    dateTimePicker.Value = n.AddHours(24);
                    break;
                case 9:
                    dateTimePicker.Enabled = true;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// The recipient box is read-only, so any key press opens the contact chooser instead of
        /// typing, and only contacts with a mobile number can be chosen.
        /// </summary>
        private void recipient_KeyPress(object sender, KeyPressEventArgs e)
        {
            ChooseContactDialog ccd = new ChooseContactDialog();
            ccd.Title = "Choose a Contact below:";
            ccd.ChooseContactOnly = true;
            ccd.RequiredProperties = new ContactProperty[] { ContactProperty.MobileTelephoneNumber };  // get mobile#
            DialogResult result = ccd.ShowDialog();

            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                // do something with the selected value
                recipient_number = ccd.SelectedPropertyValue;
                // The box shows "name <number>" while recipient_number keeps the bare number used
                // for queuing; a cancelled dialog leaves both unchanged.
                recipient.Text = String.Format("{0} <{1}>", ccd.SelectedContact.FileAs, ccd.SelectedPropertyValue);
            }
            ccd.Dispose();
        }

        private void menuItem_register_Click(object sender, EventArgs e)
        {
            Register.KeyStatus k = Register.IsRegistered(m_regkey);

            if (k == Register.KeyStatus.Licensed)
            {
                System.Windows.Forms.MessageBox.Show("Thank you for registering DelayedSMSSender!", ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The dialog checks the entered key against m_basekey and writes the result to the
                // registry itself, so both fields must be set before ShowDialog.
                Register r = new Register();
                r.m_basekey = 5678;
                r.m_shop = shop;
                r.ShowDialog();
                r.Dispose();

                // The key is reread because the dialog saves it to the registry rather than
                // returning it.
                m_regkey = Register.LoadRegKey("DelayedSMSSender");
                k = Register.IsRegistered(m_regkey);
                if (k == Register.KeyStatus.Licensed)
                {
                    menuItem_register.Text = "licensed :)";
                    menuItem_options.MenuItems.Remove(menuItem_sep);
                    menuItem_options.MenuItems.Remove(menuItem_register);

                }
            }
            UIAccordingtoLic();
        }



        private void menuItem_quit_Click(object sender, EventArgs e)
        {
            Register.KeyStatus k = Register.IsRegistered(m_regkey);
            if (k != Register.KeyStatus.Licensed)
            {
                // Shown to trial and expired users only; licensed users quit without a message.
                System.Windows.Forms.MessageBox.Show(String.Format("Thank you for trying out DelayedSMSSender!\n\nDon't forget to register DelayedSMSSender at {0}", shop), "Quit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            Application.Exit();
        }

        private void menuItem_Send_Click(object sender, EventArgs e)
        {
            Register.KeyStatus k = Register.IsRegistered(m_regkey);
            if (k == Register.KeyStatus.Expired)
            {
                System.Windows.Forms.MessageBox.Show(String.Format("Please register DelayedSMSSender at {0}!", shop), ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // An empty message body is allowed; only an expired state or a missing recipient stops
            // queuing.
            if (recipient_number.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("No recipient selected!", ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The queued time is whatever the picker holds, fixed when the delay was chosen or set
            // by hand under custom.
            queueSMS(dateTimePicker.Value, recipient_number, smsmessage.Text);
            System.Windows.Forms.MessageBox.Show("Message has been queued", ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

        }


        private void validatePickupDir()
        {
            // Application2.StartupPath is the folder of the running executable, supplied by
            // OpenNETCF.
            PickupPath = Path.Combine(Application2.StartupPath, "pickup");
            if (!Directory.Exists(PickupPath))
            {
                Directory.CreateDirectory(PickupPath);
            }

        }

        // Start the background service
        private void validateService()
        {
            InTheHand.Diagnostics.ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = Path.Combine(Application2.StartupPath, "DelayedSMSSenderSvc.exe");
            InTheHand.Diagnostics.Process.Start(psi);
        }

        /// <summary>
        /// Writes one file per message, named from the current file time and the recipient, such as
        /// "&lt;filetime&gt;_5551234". Its lines are the scheduled time as text, the number, then
        /// the body. A body containing line breaks is still read back whole by Pending, which takes
        /// everything after the second line.
        /// </summary>
        private void queueSMS(DateTime dt, string recip, string body)
        {
            validatePickupDir();
            DateTime now = DateTime.Now;
            using (TextWriter tw = new StreamWriter(Path.Combine(PickupPath, String.Format("{0}_{1}", now.ToFileTime(), recip))))
            {
                tw.WriteLine(dt.ToString());
                tw.WriteLine(recip);
                tw.WriteLine(body);
            }
        }

        /// <summary>
        /// The folder is checked first because Pending lists it with Directory.GetFiles, which
        /// throws on a missing folder.
        /// </summary>
        private void menuItem_Pending_Click(object sender, EventArgs e)
        {
            validatePickupDir();
            Pending p = new Pending(PickupPath);
            p.ShowDialog();
            p.Dispose();

        }
    }
}
