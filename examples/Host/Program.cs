// The host example: it plays AutoCAD's part for the plug-in, on the AutoCAD stand-in (stubs/).
// It is neither AutoCAD nor part of the plug-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;

namespace Host
{
    internal static class Program
    {
        /// <summary>
        /// Loads BelneNor.dll, calls Initialize() of its IExtensionApplication, opens the drawings
        /// named on the command line, then runs the commands typed at "Command: " until QUIT.
        /// CLICK-TRAY clicks the status bar tray items, as a user would.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            Assembly plugin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BelneNor.dll"));
            foreach (Type type in plugin.GetTypes().Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract))
                ((IExtensionApplication)Activator.CreateInstance(type)).Initialize();

            foreach (string path in args)
            {
                try
                {
                    Console.WriteLine("Opening " + path);
                    Application.DocumentManager.Open(path);
                }
                catch (Autodesk.AutoCAD.Runtime.Exception ex)
                {
                    Console.WriteLine("Can't open {0}: {1}", path, ex.Message);
                }
            }

            Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (MethodInfo method in plugin.GetTypes().SelectMany(t => t.GetMethods()))
                foreach (CommandMethodAttribute command in method.GetCustomAttributes<CommandMethodAttribute>())
                    commands[command.GlobalName] = method;

            while (true)
            {
                Console.Write("\nCommand: ");
                string line = Console.ReadLine();
                if (line == null || line.Trim().Equals("QUIT", StringComparison.OrdinalIgnoreCase))
                    return 0;
                line = line.Trim();
                MethodInfo run;
                if (line.Equals("CLICK-TRAY", StringComparison.OrdinalIgnoreCase))
                    Application.StatusBar.TrayItems.ToList().ForEach(item => item.Click());
                else if (commands.TryGetValue(line, out run))
                {
                    try
                    {
                        run.Invoke(run.IsStatic ? null : Activator.CreateInstance(run.DeclaringType), null);
                    }
                    catch (TargetInvocationException ex)
                    {
                        Console.WriteLine("Error in {0}: {1}", line, ex.InnerException);
                    }
                }
                else if (line.Length > 0)
                    Console.WriteLine("Unknown command \"{0}\".", line);
            }
        }
    }
}
