/*
 * A single shared logger that appends each message as one line to the file Program.appPathName
 * with ".log" appended, optionally prefixed with the local time.
 */
using System;
using System.IO;

namespace RFID_Demo
{
    // Appends errors to a log file beside the program.
    public class ErrorLog
    {
        static readonly ErrorLog instance = new ErrorLog();

        public static ErrorLog I
        {
            get { return instance; }
        }

        public string FileName = Program.appPathName + ".log";

        public void Write(string text, bool timestamp)
        {
            // Locking the instance keeps writers from several threads of this process from
            // interleaving their lines.
            lock (this)
            {
                if (timestamp)
                    text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text;
                File.AppendAllText(FileName, text + Environment.NewLine);
            }
        }
    }
}
