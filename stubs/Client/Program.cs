/*
 * Stand-in for the client program that the launcher installs and starts (ELDANOR.IR.exe). The real
 * program is not rebuilt: this one writes a line to ran.log beside itself, to show that it ran and
 * with which arguments, then stays running for 30 seconds as a started program would.
 */
using System;
using System.IO;
using System.Threading;

static class Program
{
    static void Main(string[] args)
    {
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ran.log"),
            DateTime.Now.ToString("s") + " ran " + string.Join(" ", args) + Environment.NewLine);
        Thread.Sleep(30000);
    }
}
