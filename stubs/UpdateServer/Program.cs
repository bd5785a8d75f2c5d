/*
 * Starts the update server stand-in: UpdateServer.exe PORT [CONTENT_FOLDER]. The content folder
 * defaults to the sample content beside the program.
 */
using System;
using System.IO;

namespace UpdateServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            var root = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "content");
            Console.WriteLine($"Update server stand-in on http://127.0.0.1:{args[0]}/ serving {root}");
            new Server(root, int.Parse(args[0])).Run();
        }
    }
}
