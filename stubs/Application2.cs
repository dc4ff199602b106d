// Stand-in for OpenNETCF's Application2 (not served by any package registry): only StartupPath.
using System;

namespace OpenNETCF.Windows.Forms
{
    public static class Application2
    {
        /// <summary>
        /// The folder of the running program: the application base, which is the exe's folder
        /// (and the test folder under a test host, whose own exe lies elsewhere).
        /// </summary>
        public static string StartupPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
