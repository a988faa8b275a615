// Stands in for the Fenriren.MSI Windows Installer wrapper (third-party, over msi.dll): a view,
// that is an SQL statement on a database's tables. Execute hands it on to msitools'
// `msibuild FILE -q SQL`; a failing statement throws with msibuild's message.
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Fenriren.MSI
{
    /// <summary>
    /// An SQL statement on the tables of a Database.
    /// </summary>
    public class View : IDisposable
    {
        private readonly Database database;
        private readonly string sql;

        internal View(Database database, string sql)
        {
            this.database = database;
            this.sql = sql;
        }

        /// <summary>
        /// Runs the statement on the database's working copy.
        /// </summary>
        public void Execute()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("msibuild", Quote(this.database.WorkingCopy) + " -q " + Quote(this.sql));
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            using (Process process = Process.Start(startInfo))
            {
                process.StandardOutput.ReadToEndAsync();
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    // GLib's "** (process:N): WARNING **: time: " prefixes are dropped.
                    string message = Regex.Replace(errors, @"\*\* \(.*?\): \w+ \*\*: [\d:.]+: ", "");
                    throw new Exception("The MSI query failed: " + Regex.Replace(message.Trim(), @"\s*\n\s*", "; ") + " (" + this.sql + ")");
                }
            }
        }

        /// <summary>
        /// Ends the statement; nothing stays open between msibuild runs.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }

        private static string Quote(string argument)
        {
            return "\"" + argument.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
