/*
 * Reads and writes string settings under HKEY_CURRENT_USER\Software\GarraRex. Helpers parse stored
 * values as ints or bools, and a pair of methods stores secrets as Base64 of DPAPI-encrypted UTF-8
 * bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace GarraRex.util
{
    //本机设置, 存于 HKEY_CURRENT_USER\Software\GarraRex
    public static class RegistryWork
    {
        private const string KEY = "Software\\GarraRex";

        public static object getdata(string name, string def)
        {
            // CreateSubKey opens the key or creates it, so a read before any write finds an empty
            // key and returns def.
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

        //加密存放 (本机当前用户的 DPAPI), 如登录密码
        public static void putsecret(string name, string value)
        {
            // CurrentUser scope means only the same Windows user can decrypt the value.
            putdata(name, Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser)));
        }

        //读不出 (空, 或不是加密存放的) 时为空
        public static string getsecret(string name)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(getdata(name, "").ToString()), null, DataProtectionScope.CurrentUser));
            }
            catch
            {
                return "";
            }
        }

        public static int getint(string name, int def)
        {
            int value;
            // The default is passed as text and parsed back: a stored "42" gives 42, while "abc"
            // or a missing value gives def.
            return int.TryParse(getdata(name, def.ToString()).ToString(), out value) ? value : def;
        }

        public static bool getbool(string name, bool def)
        {
            bool value;
            return bool.TryParse(getdata(name, def.ToString()).ToString(), out value) ? value : def;
        }
    }
}
