// Stand-in for the phone's SMS radio (Microsoft.WindowsMobile.PocketOutlook.SmsMessage): Send records
// the message in sent.txt beside the program instead of sending it.
using System.IO;
using OpenNETCF.Windows.Forms;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class SmsMessage
    {
        private string m_to;
        private string m_body;

        public SmsMessage(string to, string body)
        {
            m_to = to;
            m_body = body;
        }

        public void Send()
        {
            using (StreamWriter sw = File.AppendText(Path.Combine(Application2.StartupPath, "sent.txt")))
            {
                sw.WriteLine("{0}: {1}", m_to, m_body.TrimEnd('\r', '\n'));
            }
        }
    }
}
