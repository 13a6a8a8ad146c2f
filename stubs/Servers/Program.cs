// Stand-in servers: NOT the real services. One console exe that hosts, on 127.0.0.1, plain
// stand-ins for the web services the programs call, so that the project's code can run here.
// Each module has its own ports; arguments name the modules to start (none: all of them).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace StandInServers
{
    static class Program
    {
        public static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        // module name -> start; a start opens its hosts and returns one call of its own to each
        static readonly Dictionary<string, Func<Action>> Modules = new Dictionary<string, Func<Action>>
        {
            { "dormenia", DormeniaStandIn.Start },
            { "configurator", ConfiguratorStandIn.Start },
        };

        static void Main(string[] args)
        {
            ThreadPool.SetMinThreads(64, 64);
            var names = args.Length > 0 ? args : Modules.Keys.ToArray();
            var checks = names.Select(name => Modules[name]()).ToList();
            foreach (var check in checks)
                check();
            Console.WriteLine("StandInServers ready: " + string.Join(" ", names));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
