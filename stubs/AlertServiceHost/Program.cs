// Stand-in for the scheduling platform (outside this program) that runs the services plug-ins on their
// alert schedules. It does the platform's part for one schedule: creates the plug-in by its ProgId (as
// CreateObject does: the class of that full name, from the assembly its namespace names), calls its
// Alert method with the schedule's request (an <AlertSchedule account year ConnString> element read
// from a file) and prints the alert XML the plug-in answers; a failure of the plug-in is printed too.
// Usage: AlertServiceHost <ProgId> <request file>
using System;
using System.IO;
using System.Reflection;

namespace AlertServiceHost
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: AlertServiceHost <ProgId> <request file>");
                return 2;
            }
            Type type = FindClass(args[0]);
            if (type == null)
            {
                Console.Error.WriteLine("no plug-in registered as " + args[0]);
                return 2;
            }
            string request = File.ReadAllText(args[1]);
            object plugin = Activator.CreateInstance(type);
            try
            {
                string alert = (string)type.GetMethod("Alert").Invoke(plugin, new object[] { request });
                Console.WriteLine(alert);
                return 0;
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("alert failed: " + e.InnerException.GetType().FullName + ": " + e.InnerException.Message);
                return 1;
            }
        }

        private static Type FindClass(string progId)
        {
            for (string name = progId; name.LastIndexOf('.') > 0; )
            {
                name = name.Substring(0, name.LastIndexOf('.'));
                try
                {
                    Type type = Assembly.Load(name).GetType(progId);
                    if (type != null) return type;
                }
                catch (FileNotFoundException)
                {
                }
            }
            return null;
        }
    }
}
