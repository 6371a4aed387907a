using Microsoft.Win32;

namespace GarraRex.util
{
    //本机设置, 存于 HKEY_CURRENT_USER\Software\GarraRex
    public static class RegistryWork
    {
        private const string KEY = "Software\\GarraRex";

        public static object getdata(string name, string def)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
            {
                return key.GetValue(name, def) ?? def;
            }
        }

        public static void putdata(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
            {
                key.SetValue(name, value);
            }
        }

        public static int getint(string name, int def)
        {
            int value;
            return int.TryParse(getdata(name, def.ToString()).ToString(), out value) ? value : def;
        }

        public static bool getbool(string name, bool def)
        {
            bool value;
            return bool.TryParse(getdata(name, def.ToString()).ToString(), out value) ? value : def;
        }
    }
}
