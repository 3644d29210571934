using System;
using System.IO;

namespace RalvaBex
{
    public class Log
    {
        /// <summary>
        /// Appends one timestamped line to RalvaBex.log beside the program; a failed write is
        /// ignored so that logging never breaks the caller.
        /// </summary>
        public static void Yaz(string x)
        {
            try
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalvaBex.log"), DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + x + Environment.NewLine);
            }
            catch (Exception) { }
        }
    }
}
