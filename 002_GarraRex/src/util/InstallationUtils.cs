/*
 * Returns a per-user installation id from the registry; when none is stored it creates a
 * 32-hex-digit GUID (format "N", no dashes), saves it and returns it.
 */
using System;

namespace GarraRex.util
{
    //本机安装标识, 首次使用时生成
    public static class InstallationUtils
    {
        public static string Id()
        {
            string id = RegistryWork.getdata("installation_id", "").ToString();
            if (id.Length == 0)
            {
                id = Guid.NewGuid().ToString("N");
                RegistryWork.putdata("installation_id", id);
            }
            return id;
        }
    }
}
