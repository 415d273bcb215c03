// Starts the stand-in server (StubServer) until it is stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace SpaceKitty.Server
{
    static class Program
    {
        /// <summary>
        /// Arguments: [--port N] [--ca FILE] [--videos DIR] [--coupons FILE] [CODE=COINS ...].
        /// The coupon table is the CODE=COINS arguments and the lines of each --coupons file; with
        /// neither, the coupons.txt shipped beside the server. Port 0 takes any free port.
        /// </summary>
        static void Main(string[] args)
        {
            var port = 8580;
            var authorityFile = Path.Combine(Path.GetTempPath(), "spacekitty-server-ca.pem");
            string videoFolder = null;
            var couponLines = new List<string>();
            var couponFiles = new List<string>();
            for (var i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = Convert.ToInt32(args[++i]); break;
                    case "--ca": authorityFile = args[++i]; break;
                    case "--videos": videoFolder = args[++i]; break;
                    case "--coupons": couponFiles.Add(args[++i]); break;
                    default: couponLines.Add(args[i]); break;
                }
            }
            if (couponLines.Count == 0 && couponFiles.Count == 0)
            {
                couponFiles.Add(Path.Combine(AppContext.BaseDirectory, "coupons.txt"));
            }
            foreach (var file in couponFiles)
            {
                couponLines.AddRange(File.ReadAllLines(file));
            }

            var coupons = new Dictionary<string, int>();
            foreach (var line in couponLines)
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                var parts = line.Split('=');
                coupons[parts[0].Trim()] = Convert.ToInt32(parts[1].Trim());
            }

            var server = new StubServer(coupons, port, videoFolder);
            server.Start();
            File.WriteAllText(authorityFile, server.AuthorityPem);
            Console.WriteLine("listening on 127.0.0.1:" + server.Port + ", certificate authority in " + authorityFile);
            Console.WriteLine("coupons: " + string.Join(", ", coupons.Select(c => c.Key + "=" + c.Value)));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
