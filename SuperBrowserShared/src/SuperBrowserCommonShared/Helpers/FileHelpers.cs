using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SuperBrowserCommonShared.Helpers
{
    public static class FileHelpers
    {
        /// <summary>Adds every file under dir, at any depth, to list; a missing dir adds nothing.</summary>
        public static void FindAllFileInPath(string dir, List<string> list)
        {
            if (!Directory.Exists(dir))
            {
                return;
            }
            list.AddRange(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
        }

        /// <summary>
        /// Adds the files under dir whose name, or the name of a folder above them inside dir,
        /// matches one of the wildcards (* and ?); with no wildcards every file is added.
        /// </summary>
        public static void GenProfileFileLists(string dir, ref List<string> list, string[] wildcards)
        {
            if (!Directory.Exists(dir))
            {
                return;
            }
            if (wildcards == null)
            {
                FindAllFileInPath(dir, list);
                return;
            }
            foreach (var file in Directory.GetFiles(dir))
            {
                if (Matches(Path.GetFileName(file), wildcards))
                {
                    list.Add(file);
                }
            }
            foreach (var subDir in Directory.GetDirectories(dir))
            {
                if (Matches(Path.GetFileName(subDir), wildcards))
                {
                    FindAllFileInPath(subDir, list);
                }
                else
                {
                    GenProfileFileLists(subDir, ref list, wildcards);
                }
            }
        }

        static bool Matches(string name, string[] wildcards)
        {
            return wildcards.Any(w => System.IO.Enumeration.FileSystemName.MatchesSimpleExpression(w, name, false));
        }

        /// <summary>True when the file can be opened for reading now (no other writer holds it shut).</summary>
        public static bool CanReadFile(string path)
        {
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>True when every file under the folder (or the file itself) can be read now.</summary>
        public static bool CanReadDir(string path)
        {
            if (File.Exists(path))
            {
                return CanReadFile(path);
            }
            var list = new List<string>();
            FindAllFileInPath(path, list);
            return list.All(CanReadFile);
        }

        public static void SaveStrToFile(string text, string path, FileMode mode = FileMode.Create)
        {
            var bytes = Encoding.UTF8.GetBytes(text ?? "");
            using (var stream = new FileStream(path, mode, FileAccess.Write))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>The file's text, or null when there is no such file.</summary>
        public static string GetFileToString(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            return File.ReadAllText(path, Encoding.UTF8);
        }

        /// <summary>The size of a file, or of every file under a folder; 0 when nothing is there.</summary>
        public static long GetFileSize(string path)
        {
            if (File.Exists(path))
            {
                return new FileInfo(path).Length;
            }
            var list = new List<string>();
            FindAllFileInPath(path, list);
            return list.Sum(file => new FileInfo(file).Length);
        }

        /// <summary>The latest write time of the entry itself or of anything under it.</summary>
        public static DateTime GetNewFileWriteTime(string path)
        {
            var newest = File.Exists(path) ? File.GetLastWriteTime(path) : Directory.GetLastWriteTime(path);
            if (Directory.Exists(path))
            {
                foreach (var entry in Directory.EnumerateFileSystemEntries(path, "*", SearchOption.AllDirectories))
                {
                    var time = File.GetLastWriteTime(entry);
                    if (time > newest)
                    {
                        newest = time;
                    }
                }
            }
            return newest;
        }

        /// <summary>
        /// Copies the stream to the file, making its folder if need be (a browser's stop page is
        /// written before anything else into its user data folder), and closes the stream.
        /// </summary>
        public static void SaveStreamToFile(Stream stream, string path, FileMode mode = FileMode.Create)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (stream)
            using (var file = new FileStream(path, mode, FileAccess.Write))
            {
                stream.CopyTo(file);
            }
        }

        /// <summary>Deletes the browser core packages (*core.apk) in dir except the one named keepName.</summary>
        public static void DeleteOldCore(string dir, string keepName)
        {
            foreach (var file in Directory.GetFiles(dir, "*core.apk"))
            {
                if (Path.GetFileName(file) != keepName)
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>Reads the rest of the stream and closes it.</summary>
        public static byte[] GetStreamToByte(Stream stream)
        {
            using (stream)
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
