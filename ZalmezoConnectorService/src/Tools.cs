/*
 * Shared helpers: timestamped appends to two log files beside the assembly, reading an in-memory
 * zip into text per entry, a managed INI lookup, and small JSON and XML conveniences.
 */
using Newtonsoft.Json;
using SharpCompress.Archives.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Zalmezo.Connector.Service
{
    public static class Tools
    {
        /// <summary>
        /// Both log files share this lock, so appends from threads in this process never
        /// interleave.
        /// </summary>
        private static readonly object logLock = new object();

        public static string ExecutingAssemblyLocation => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public static void logError(string text) => append("ZalmezoConnector_Error.log", text);

        public static void logTrace(string text, bool enabled)
        {
            // With enabled false nothing is written, so callers pass their trace switch instead of
            // testing it.
            if (enabled) append("ZalmezoConnector_Trace.log", text);
        }

        private static void append(string fileName, string text)
        {
            lock (logLock)
            {
                // A failed write throws to the caller; the file is created on the first append.
                File.AppendAllText(Path.Combine(ExecutingAssemblyLocation, fileName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
            }
        }

        /// <summary>
        /// Returns every file of the zip as entry name -> XML text.
        /// </summary>
        public static Dictionary<string, string> zip2XmlNew(byte[] zip)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            using (ZipArchive archive = ZipArchive.Open(new MemoryStream(zip)))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // Directory entries carry no content and are skipped; a repeated entry name
                    // keeps the last text read.
                    if (entry.IsDirectory) continue;
                    using (StreamReader reader = new StreamReader(entry.OpenEntryStream()))
                    {
                        result[entry.Key] = reader.ReadToEnd();
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Managed INI reader: section and key names are case-insensitive, as on Windows; a missing
    /// section or key gives "".
    /// </summary>
    public class INIFile
    {
        private readonly string _path;

        public INIFile(string path) { _path = path; }

        public string Read(string section, string key)
        {
            // Reads the whole file on every call, and a missing file throws; lines before the
            // first header belong to no section.
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(_path))
            {
                string line = raw.Trim();
                // A trimmed "[name]" line switches sections; other lines count only inside the
                // wanted one, need '=' after at least one character, and the first match in file
                // order wins: "[Db]" then " server = X " answers Read("db", "SERVER") with "X".
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }
    }

    public static class ExtensionMethods
    {
        public static string ToJSONString<T>(this T value) => JsonConvert.SerializeObject(value);

        public static void LoadBytearray(this XmlDocument document, byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes)) document.Load(stream);
        }
    }
}
