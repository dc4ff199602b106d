// Stand-in for InTheHand's Process and ProcessStartInfo (not served by any package registry):
// handed on to System.Diagnostics.Process. Mono starts a managed .exe by itself.
namespace InTheHand.Diagnostics
{
    public class ProcessStartInfo
    {
        public string FileName;
    }

    public class Process
    {
        public static void Start(ProcessStartInfo startInfo)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(startInfo.FileName);
            psi.UseShellExecute = false;
            System.Diagnostics.Process.Start(psi);
        }
    }
}
