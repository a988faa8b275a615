// Stands in for the Fenriren.MSI Windows Installer wrapper (third-party, over msi.dll): an MSI
// database opened in transact mode. The changes go to a working copy of the file, which Commit
// writes back over it; Dispose without Commit drops them, as MsiOpenDatabase(MSIDBOPEN_TRANSACT)
// does.
using System;
using System.IO;

namespace Fenriren.MSI
{
    /// <summary>
    /// An MSI database; OpenView runs SQL on its tables.
    /// </summary>
    public class Database : IDisposable
    {
        /// <summary>
        /// How a database is opened.
        /// </summary>
        public enum OpenMode
        {
            /// <summary>
            /// Read and write; changes are written when Commit is called.
            /// </summary>
            Transact
        }

        private readonly string path;
        private readonly string workingCopy;

        /// <summary>
        /// Opens the MSI file at path; a missing file throws FileNotFoundException.
        /// </summary>
        public Database(string path, OpenMode mode)
        {
            this.path = path;
            this.workingCopy = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Fenriren.MSI." + Guid.NewGuid().ToString("N") + ".msi");
            File.Copy(path, this.workingCopy);
        }

        /// <summary>
        /// File that msitools works on until Commit.
        /// </summary>
        internal string WorkingCopy
        {
            get { return this.workingCopy; }
        }

        /// <summary>
        /// Prepares the SQL statement; View.Execute runs it.
        /// </summary>
        public View OpenView(string sql)
        {
            return new View(this, sql);
        }

        /// <summary>
        /// Writes the changes made so far to the MSI file.
        /// </summary>
        public void Commit()
        {
            File.Copy(this.workingCopy, this.path, true);
        }

        public void Dispose()
        {
            File.Delete(this.workingCopy);
        }
    }
}
