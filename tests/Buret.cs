/*
 * Starts the BuretStub program under mono as a child process at one address, with master firmware
 * 1.23 and slave 4.56, and collects each line it prints so tests can wait for it. The constructor
 * returns only once the "Listening on" line appears, so a test never connects before port 4000 is
 * open. Dispose kills the process if it is still running.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using Xunit.Sdk;

namespace BuretAdministrator.Tests
{
    //Runs the buret stand-in from stubs/ at one loopback address, with firmware 1.23 and 4.56
    sealed class Buret : IDisposable
    {
        readonly Process process;
        /// <summary>
        /// Filled on the thread that raises OutputDataReceived and drained by waitFor on the test
        /// thread; BlockingCollection makes that handover thread-safe.
        /// </summary>
        readonly BlockingCollection<string> printed = new BlockingCollection<string>();

        public Buret(string address)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BuretStub.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + address + " 1.23 4.56")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) printed.Add(e.Data); };
            process.BeginOutputReadLine();
            waitFor("Listening on " + address);
        }

        //Wait until the stand-in prints this line, passing over the ones before it
        public void waitFor(string line)
        {
            string got;
            // The 5-second limit applies to each line, not to the whole wait. Lines that do not
            // match are taken and lost, so successive waitFor calls must name lines in the order
            // the program prints them.
            while (printed.TryTake(out got, 5000))
                if (got == line)
                    return;
            throw new XunitException("The buret stand-in did not print: " + line);
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }
}
