// Stand-in for InTheHand's Registry and RegistryKey (not served by any package registry):
// handed on to Microsoft.Win32's registry, which Mono keeps under $HOME/.mono/registry.
namespace InTheHand.Win32
{
    public static class Registry
    {
        public static readonly RegistryKey CurrentUser = new RegistryKey(Microsoft.Win32.Registry.CurrentUser);
    }

    public enum RegistryValueKind
    {
        String = 1
    }

    public class RegistryKey
    {
        private Microsoft.Win32.RegistryKey m_key;

        internal RegistryKey(Microsoft.Win32.RegistryKey key)
        {
            m_key = key;
        }

        /// <summary>
        /// Opens a sub key for reading; null when it does not exist.
        /// </summary>
        public RegistryKey OpenSubKey(string name)
        {
            Microsoft.Win32.RegistryKey key = m_key.OpenSubKey(name);
            return key == null ? null : new RegistryKey(key);
        }

        public RegistryKey CreateSubKey(string name)
        {
            return new RegistryKey(m_key.CreateSubKey(name));
        }

        public object GetValue(string name)
        {
            return m_key.GetValue(name);
        }

        public void SetValue(string name, object value, RegistryValueKind valueKind)
        {
            m_key.SetValue(name, value, (Microsoft.Win32.RegistryValueKind)valueKind);
        }

        public void Close()
        {
            m_key.Close();
        }
    }
}
