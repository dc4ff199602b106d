/*
 * Keeps the trial and licence state as one DateTime tick count, stored as text in the value "key"
 * under HKCU\Software\<name>. TrialKey stores the time of first start, and RegisterKey stores the
 * registration time with its seconds cleared. IsRegistered reads the seconds to tell the two
 * apart, giving licensed, trial for five days, or expired. The form checks an entered key against
 * m_basekey and, if it passes, saves the licence through RegisterKey.
 */
#region Using directives

using System;
using System.Windows.Forms;
using InTheHand.Win32;

#endregion

namespace DelayedSMSSender
{
    /// <summary>
    /// Summary description for Register.
    /// </summary>
    public partial class Register : System.Windows.Forms.Form
    {
        /// <summary>
        /// Seed offset for key checks, set by the caller before the dialog is shown.
        /// </summary>
        public int m_basekey = 0;
        public string m_shop = "";
        /// <summary>
        /// Trial length in whole days, used by both IsRegistered and DaysLeft.
        /// </summary>
        const int maxtrial = 5;

        public Register()
        {
            InitializeComponent();
            label2.Width = this.Width - 5;

        }


        private void menuItem_register_Click(object sender, EventArgs e)
        {
            if (testkey(m_basekey, text_regkey.Text))
            {
                System.Windows.Forms.MessageBox.Show("Thank you for registering Pririro's DelayedSMSSender!", "DelayedSMSSender", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                RegisterKey("DelayedSMSSender");
                Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Key not valid!", "Register", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            }

        }


        private void menuItem_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        public enum KeyStatus
        {
            Licensed,
            TrialPeriod,
            Expired
        }

        /// <summary>
        /// Reads the ticks as a time. A year before 2005 means expired and a whole minute means
        /// licensed; otherwise the trial runs while fewer than five whole days have passed. For
        /// example a start at 10:15:37 three days and two hours ago gives elapsed.Days 3, so the
        /// result is TrialPeriod.
        /// </summary>
        public static KeyStatus IsRegistered(long regkey)
        {
            DateTime rd = new DateTime(regkey);

            if (rd.Year < 2005)
            {
                return KeyStatus.Expired;
            }

            if (rd.Second == 0)
            {
                return KeyStatus.Licensed;
            }

            DateTime now = System.DateTime.Now;
            TimeSpan elapsed = now - rd;
            if (elapsed.Days < maxtrial)
            {
                return KeyStatus.TrialPeriod;
            }
            return KeyStatus.Expired;
        }


        /// <summary>
        /// Five minus the whole days elapsed: three days in gives 2, and the result reaches zero or
        /// goes negative once the trial is over.
        /// </summary>
        static public int DaysLeft(long regkey)
        {
            DateTime dt = new DateTime(regkey);
            DateTime now = System.DateTime.Now;
            TimeSpan elapsed = now - dt;
            return maxtrial - elapsed.Days;
        }


        /// <summary>
        /// Writes the current ticks only when the key or its "key" value is missing, so the trial
        /// start is set once and later starts leave it alone.
        /// </summary>
        static public void TrialKey(string path)
        {
            string keyname = "Software\\" + path;
            DateTime now = System.DateTime.Now;
            RegistryKey sk1 = Registry.CurrentUser.OpenSubKey(keyname);

            if (sk1 == null)
            {
                // the key isn't there. create it now!
                RegistryKey sk2 = Registry.CurrentUser.CreateSubKey(keyname);
                sk2.SetValue("key", now.Ticks.ToString(), RegistryValueKind.String);
                sk2.Close();
                return;
            }
            RegistryKey sk3 = Registry.CurrentUser.CreateSubKey(keyname);
            string o = (string)sk3.GetValue("key");
            if (o == null)
            {
                sk3.SetValue("key", now.Ticks.ToString(), RegistryValueKind.String);
                sk3.Close();
            }
            sk3.Close();
            sk1.Close();
        }


        /// <summary>
        /// Accepts exactly six characters. The first four, parsed and added to basekey, seed a
        /// Random, and its Next(99) draw (0 to 98) must equal the last two. For "123407", 1234 plus
        /// basekey seeds the generator and the draw must be 7. A parse error or any other length
        /// returns false.
        /// </summary>
        static private bool testkey(int basekey, string lic)
        {
            try
            {
                if (lic.Length == 6)
                {
                    String firstpart = lic.Substring(0, 4);
                    String secondpart = lic.Substring(4);
                    int i1 = Int32.Parse(firstpart);
                    int i2 = Int32.Parse(secondpart);
                    int seed = i1 + basekey;
                    Random r2 = new Random(seed);
                    int test_i2 = r2.Next(99);
                    if (test_i2 == i2)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

            return false;

        }


        /// <summary>
        /// The stored time overwrites any trial start, and its cleared seconds make IsRegistered
        /// report Licensed.
        /// </summary>
        static public void RegisterKey(string path)
        {
            string keyname = "Software\\" + path;
            DateTime rd = System.DateTime.Now;
            rd = rd.AddSeconds(-rd.Second); // unregistered look ;)
            RegistryKey sk1 = Registry.CurrentUser.CreateSubKey(keyname);
            sk1.SetValue("key", rd.Ticks.ToString(), RegistryValueKind.String);
            sk1.Close();
        }

        /// <summary>
        /// Returns the stored ticks, or the fixed default when the value is missing or not a
        /// number, since Int64.Parse throws on null and on bad text.
        /// </summary>
        static public long LoadRegKey(string path)
        {
            // default
            long regkeyvalue = 111111111110000000;
            try
            {
                string keyname = "Software\\" + path;
                // CreateSubKey opens the key and creates it if absent, so a missing key does not
                // make the read fail.
                RegistryKey sk1 = Registry.CurrentUser.CreateSubKey(keyname);
                string s = (string)sk1.GetValue("key");
                sk1.Close();

                regkeyvalue = Int64.Parse(s);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            return regkeyvalue;
        }

        /// <summary>
        /// Returns the "shop" registry value when one is set, otherwise the built-in default text.
        /// </summary>
        static public string LoadShop(string regkeypath)
        {
            string shop = "Pririro.com";
            try
            {
                string keyname = "Software\\" + regkeypath;
                RegistryKey sk1 = Registry.CurrentUser.CreateSubKey(keyname);
                string s = (string)sk1.GetValue("shop");
                if (s != null)
                {
                    shop = s;
                }
                sk1.Close();
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            return shop;
        }

        private void Register_Load(object sender, EventArgs e)
        {
            // Uses m_shop as set by the caller, which happens before ShowDialog raises Load.
            label2.Text = String.Format("Please register Pririro's DelayedSMSSender at {0}!", m_shop);
        }
    }
}
