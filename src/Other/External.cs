using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BelneNor.Views;

namespace BelneNor.Other
{
    /// <summary>
    /// Helpers for drawing files on disk.
    /// </summary>
    public static class External
    {
        /// <summary>
        /// AutoCAD release for each version code a drawing file starts with.
        /// </summary>
        private static readonly Dictionary<string, string> dwgVersions = new Dictionary<string, string>
        {
            { "AC1009", "AutoCAD R11/R12" }, { "AC1012", "AutoCAD R13" }, { "AC1014", "AutoCAD R14" },
            { "AC1015", "AutoCAD 2000" }, { "AC1018", "AutoCAD 2004" }, { "AC1021", "AutoCAD 2007" },
            { "AC1024", "AutoCAD 2010" }, { "AC1027", "AutoCAD 2013" }, { "AC1032", "AutoCAD 2018" }
        };

        /// <summary>
        /// A file size as text, such as "12.3 KB".
        /// </summary>
        public static string BytesToString(long byteCount)
        {
            string[] suffixes = { "B", "KB", "MB", "GB", "TB" };
            if (byteCount == 0)
                return "0 " + suffixes[0];
            int place = Math.Min(suffixes.Length - 1, (int)Math.Floor(Math.Log(Math.Abs(byteCount), 1024)));
            double number = Math.Round(Math.Abs(byteCount) / Math.Pow(1024, place), 1);
            return (Math.Sign(byteCount) * number) + " " + suffixes[place];
        }

        /// <summary>
        /// The release that the 6-byte version code at the start of the file names; an unknown code
        /// is returned as it is.
        /// </summary>
        public static string GetDwgVersion(string path)
        {
            byte[] code = new byte[6];
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                fs.Read(code, 0, code.Length);
            string text = Encoding.ASCII.GetString(code);
            string release;
            return dwgVersions.TryGetValue(text, out release) ? release : text;
        }

        /// <summary>
        /// Copies files for the backup before a drawing is replaced.
        /// </summary>
        public static class BackUp
        {
            /// <summary>
            /// Raised with the percentage copied so far.
            /// </summary>
            public static event UpdateProgressHandler FileCopyProgress;

            public static void CopyFileWithProgress(string source, string destination)
            {
                byte[] buffer = new byte[1024 * 1024];
                using (FileStream src = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (FileStream dst = new FileStream(destination, FileMode.Create, FileAccess.Write))
                {
                    long total = Math.Max(1, src.Length);
                    int read;
                    while ((read = src.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        dst.Write(buffer, 0, read);
                        if (FileCopyProgress != null)
                            FileCopyProgress(string.Format("{0} {1}%", Path.GetFileName(destination), dst.Length * 100 / total));
                    }
                }
            }
        }
    }
}
