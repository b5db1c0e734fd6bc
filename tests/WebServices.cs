/*
 * Runs a local Python web server for the life of a test class and points the default web proxy at
 * it. Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace PP.Tests
{
    /// <summary>
    /// Starts stubs/webservices.py on a free port and makes it the program's web proxy.
    /// </summary>
    public class WebServices : IDisposable
    {
        readonly Process server;

        public WebServices()
        {
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(DatabaseTest.Stubs, "webservices.py") + "\" --port 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Port 0 lets the server pick a free port, which it reports on its first output line
            // after a colon.
            string port = server.StandardOutput.ReadLine().Split(':')[1];
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            server.Kill();
        }
    }
}
