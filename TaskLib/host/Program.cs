using System;
using log4net.Config;
using TaskLib;

namespace TaskHost
{
    /// <summary>
    /// Runs every plug-in of a folder on its schedule until a line or the end of input is read.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            BasicConfigurator.Configure();
            TaskPoller poller = args.Length > 0 ? new TaskPoller(args[0]) : new TaskPoller();
            poller.Start();
            Console.ReadLine();
            poller.Shutdown();
        }
    }
}
