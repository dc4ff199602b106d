// Stand-in for the phone's contact store and its picker (Microsoft.WindowsMobile.Forms.ChooseContactDialog,
// Contact, ContactProperty): lists the contacts of contacts.txt beside the program, one
// "name;mobile number" a line, that have a mobile number.
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using OpenNETCF.Windows.Forms;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public enum ContactProperty
    {
        MobileTelephoneNumber
    }

    public class Contact
    {
        public string FileAs;
        public string MobileTelephoneNumber;

        public override string ToString()
        {
            return String.Format("{0} <{1}>", FileAs, MobileTelephoneNumber);
        }
    }
}

namespace Microsoft.WindowsMobile.Forms
{
    public class ChooseContactDialog : Form
    {
        /// <summary>
        /// These two fields are read nowhere in this stub, which lists the contacts.txt entries
        /// whatever they hold; the Windows Mobile dialog uses them to choose what it offers.
        /// </summary>
        public bool ChooseContactOnly;
        public ContactProperty[] RequiredProperties;
        private ListBox list_contacts = new ListBox();
        private Button button_ok = new Button();
        private Button button_cancel = new Button();

        public ChooseContactDialog()
        {
            list_contacts.Dock = DockStyle.Fill;
            list_contacts.SelectedIndexChanged += delegate { button_ok.Enabled = list_contacts.SelectedIndex >= 0; };
            button_ok.Text = "OK";
            button_ok.Enabled = false;
            button_ok.DialogResult = DialogResult.OK;
            button_ok.Dock = DockStyle.Bottom;
            button_cancel.Text = "Cancel";
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.Dock = DockStyle.Bottom;
            Controls.Add(list_contacts);
            Controls.Add(button_ok);
            Controls.Add(button_cancel);
            AcceptButton = button_ok;
            CancelButton = button_cancel;

            string file = Path.Combine(Application2.StartupPath, "contacts.txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split(';');
                    if (parts.Length > 1 && parts[1].Trim().Length > 0)
                    {
                        Contact c = new Contact();
                        c.FileAs = parts[0].Trim();
                        c.MobileTelephoneNumber = parts[1].Trim();
                        list_contacts.Items.Add(c);
                    }
                }
            }
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public Contact SelectedContact
        {
            get { return (Contact)list_contacts.SelectedItem; }
        }

        public string SelectedPropertyValue
        {
            get { return SelectedContact == null ? null : SelectedContact.MobileTelephoneNumber; }
        }
    }
}
