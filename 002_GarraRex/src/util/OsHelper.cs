/*
 * Returns the machine's NetBIOS name through Environment.MachineName.
 */
using System;

namespace GarraRex.util
{
    public static class OsHelper
    {
        public static string getDeviceName()
        {
            return Environment.MachineName;
        }
    }
}
