// The start: launches the app's MainLauncher activity on the Android stand-in and reads the
// Device's commands from standard input, one per line, printing the screen after each.
//   EXTERNAL_STORAGE  the folder external storage stands for (default ./sdcard)
//   ANDROID_DATA      the folder of the app's private data (default ./data)
using System;
using System.IO;
using Android;

namespace Host
{
    static class Program
    {
        static void Main()
        {
            var device = new Device(
                Path.Combine(AppContext.BaseDirectory, "HauRueck.dll"),
                Environment.GetEnvironmentVariable("EXTERNAL_STORAGE") ?? "sdcard",
                Environment.GetEnvironmentVariable("ANDROID_DATA") ?? "data");
            device.Launch();
            Console.Write(device.Screen());
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                try
                {
                    var output = device.Run(line);
                    if (output != null) Console.WriteLine(output);
                }
                catch (Exception e)
                {
                    Console.WriteLine("! " + e.Message);
                }
                Console.Write(device.Screen());
            }
        }
    }
}
