// Starts the ONVIF camera stand-in (Camera.cs) alone: dotnet run --project stubs/OnvifCamera -- PORT [USER PASSWORD]
using System;
using System.Threading;

namespace OnvifCamera
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: OnvifCamera PORT [USER PASSWORD]");
                Environment.Exit(2);
                return;
            }
            using (var camera = args.Length >= 3 ? new Camera(port, args[1], args[2]) : new Camera(port))
            {
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                camera.Start();
                Console.WriteLine($"ONVIF camera stand-in at {camera.DeviceServiceUrl}, user '{camera.User}', password '{camera.Password}'; Ctrl+C stops it");
                stop.WaitOne();
            }
        }
    }
}
