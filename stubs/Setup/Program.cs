// Stand-in for the GarraRex installer that the cloud serves as the update file and kudu starts:
// it installs nothing, says so and exits.
using System;

namespace Setup
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("GarraRexSetup: installer stand-in, nothing to install");
        }
    }
}
