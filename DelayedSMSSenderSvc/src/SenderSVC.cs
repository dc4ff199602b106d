/*
 * Sends queued SMS messages from text files in a pickup folder beside the application. Each
 * process call creates the folder if needed, then reads every file as a time line, a recipient
 * line and a body. A message whose time lies within the last ten minutes is sent and its file
 * deleted; other files are left in place.
 */
using System;
using OpenNETCF.Windows.Forms;
using System.IO;
using Microsoft.WindowsMobile.PocketOutlook;

namespace DelayedSMSSenderSvc
{
    class SenderSVC
    {
        /// <summary>
        /// Set by validatePickupDir and stays empty until process has called it.
        /// </summary>
        string PickupPath = "";
        
        public SenderSVC()
        {
        }

        void validatePickupDir()
        {
            PickupPath = Path.Combine(Application2.StartupPath, "pickup");
            if (!Directory.Exists(PickupPath))
            {
                Directory.CreateDirectory(PickupPath);
            }
        }

        public void process()
        {
            // A file that cannot be read or sent stays for the next call, and the pass goes on
            // with the files after it.
            try
            {
                validatePickupDir();
                string[] files = Directory.GetFiles(PickupPath);
                foreach (string file in files)
                {
                    try
                    {
                        bool processed = false;
                        using (TextReader fp = new StreamReader(file))
                        {
                            string dateString = fp.ReadLine();
                            string recipient = fp.ReadLine();
                            string messageString = fp.ReadToEnd();

                            DateTime dateTime = DateTime.Parse(dateString);
                            TimeSpan diff = DateTime.Now - dateTime;
                            // For example, a file dated 10:00 is sent by a pass at 10:05, but not
                            // at 9:58 (negative difference) or at 10:12.
                            if (diff.TotalMinutes > 0 && diff.TotalMinutes < 10)
                            {
                                SmsMessage msg = new SmsMessage(recipient, messageString);
                                msg.Send();
                                processed = true;
                            }
                        }
                        // The delete waits until the using block has closed the reader, so the
                        // file is no longer held open.
                        if (processed)
                        {
                            File.Delete(file);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {                
            }
        }
    }
}
