// Stand-in for the updater upgradeX\MAutoUpdate.exe that LoginView starts with the program's name
// and version ("NoticeApp" "0"). It downloads and installs nothing: it prints what it was asked to
// update and exits 0.
using System;

namespace MAutoUpdate
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string program = args.Length > 0 ? args[0] : "";
            string version = args.Length > 1 ? args[1] : "";
            Console.WriteLine("MAutoUpdate: update " + program + " from version " + version);
            return 0;
        }
    }
}
