/*
 * Application entry point and shared accessors: Main creates the single MainForm, runs it, and
 * logs any exception that escapes. Other code reaches the form and its reader through the static
 * properties.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace RFID_Demo
{
    static class Program
    {
        static MainForm mf = null;

        public static MainForm mainform
        {
            get
            {
                return mf;
            }
        }

        public static RfidReader nur
        {
            get
            {
                // Reads through mf, so it can only be used after Main has created the form.
                return mf.hNur;
            }
        }

        public static string appName
        {
            get
            {
                return Application.CompanyName + " " + Application.ProductName;
            }
        }

        public static string appPathName
        {
            get
            {
                string fullName = Assembly.GetExecutingAssembly().Location;
                // Removes every ".exe" in the path, so C:\Demo\Reader.exe becomes C:\Demo\Reader.
                return fullName.Replace(".exe", "");
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                mf = new MainForm();

                Application.Run(mf);
            }

            catch (Exception e)
            {
                // An exception from building or running the form is written to the error log; Main
                // then returns and the application ends.
                ErrorLog.I.Write(e.ToString(), true);
            }
        }
    }
}
