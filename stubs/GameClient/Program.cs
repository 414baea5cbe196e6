// Stand-in for the game client (SFrame.exe / SFrame_AR.exe), which can't be had here: it writes its
// own file name and the arguments it was started with to launched.txt beside itself and prints them.
using System;
using System.IO;
using System.Reflection;

namespace GameClient
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string self = Assembly.GetEntryAssembly().Location;
            string line = Path.GetFileName(self) + " " + string.Join(" ", args);
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(self), "launched.txt"), line + Environment.NewLine);
            Console.WriteLine(line);
        }
    }
}
