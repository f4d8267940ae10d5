using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using BelneNor.Other;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelneNor.Tests
{
    /// <summary>
    /// Loads the plug-in once per run as the host does: a fresh profile that points at a copy of
    /// the shipped settings folder, then Initialize(). Each test works on copies of the sample
    /// drawings in a folder of its own.
    /// </summary>
    internal static class TestEnvironment
    {
        private static readonly object gate = new object();
        private static bool started;

        public static string Root { get; } = Path.Combine(Path.GetTempPath(), "BelneNorTests-" + Guid.NewGuid().ToString("N"));
        public static string SettingsFolder { get { return Path.Combine(Root, PurgeSettings.strFolderName); } }

        public static void Start()
        {
            lock (gate)
            {
                if (started)
                    return;
                Environment.SetEnvironmentVariable("ACAD_STANDIN_PROFILE", Path.Combine(Root, "Profile.xml"));
                CopyFolder(PurgeSettings.LocateDefaultFolder(), SettingsFolder);
                PurgeSettings.UpdateRegistry(PurgeSettings.strJALROZAStngsFolder, SettingsFolder + "\\");
                PurgeSettings.UpdateRegistry(PurgeSettings.strJALROZALangFileName, "English");
                new PurgeOnOpeningClass().Initialize();
                started = true;
            }
        }

        public static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            foreach (string dir in Directory.GetDirectories(from))
                CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir.TrimEnd('\\', '/'))));
        }

        /// <summary>
        /// A new folder holding copies of the named sample drawings.
        /// </summary>
        public static string Drawings(params string[] names)
        {
            string dir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in names)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "drawings", name), Path.Combine(dir, name));
            return dir;
        }

        /// <summary>
        /// Opens a drawing as the user does in the host, and returns what the command line got.
        /// </summary>
        public static string Open(string path)
        {
            return Capture(() => AcadApp.DocumentManager.Open(path));
        }

        public static string Capture(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return output.ToString();
        }

        /// <summary>
        /// Runs the window's messages until the condition holds, so background work can report back.
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Sets one value of the drawing purge settings file.
        /// </summary>
        public static void SetDwgOption(string key, bool value)
        {
            XMLFunctions.setValue(key, value.ToString(), false);
        }
    }
}
