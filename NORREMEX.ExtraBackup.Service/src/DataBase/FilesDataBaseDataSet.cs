/*
 * Keeps the record of backups made as an XML file under the user's application data folder, read
 * through a DataSet with one typed table. Every adapter call reads the whole file into a fresh
 * DataSet. UpdateDeleted and Insert then change it and write it back through a temporary file,
 * each inside one static lock, so calls from threads of this process never interleave.
 */
using System;
using System.Data;
using System.IO;

namespace NORREMEX.ExtraBackup.Service.DataBase
{
    /// <summary>
    /// The backup database: one BackUpFiles row for each backup made, kept in FilesDataBase.xml in
    /// the user's application data folder (ExtraBackUp).
    /// </summary>
    public class FilesDataBaseDataSet : DataSet
    {
        public static string FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ExtraBackUp", "FilesDataBase.xml");

        public BackUpFilesDataTable BackUpFiles { get; private set; }

        public FilesDataBaseDataSet()
        {
            DataSetName = "FilesDataBase";
            BackUpFiles = new BackUpFilesDataTable();
            Tables.Add(BackUpFiles);
        }

        public class BackUpFilesDataTable : DataTable
        {
            public BackUpFilesDataTable() : base("BackUpFiles")
            {
                // ID numbers rows from 1 and is the primary key, which is what lets Rows.Find in
                // UpdateDeleted look a row up by it.
                DataColumn id = Columns.Add("ID", typeof(long));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                PrimaryKey = new[] { id };
                Columns.Add("TaskID", typeof(long));
                Columns.Add("Name", typeof(string));
                Columns.Add("IsDeleted", typeof(bool));
                Columns.Add("Date", typeof(DateTime));
            }

            /// <summary>
            /// These two overrides make NewRow and ReadXml build BackUpFilesRow objects, so the
            /// casts and typed loops over Rows hold.
            /// </summary>
            protected override Type GetRowType() { return typeof(BackUpFilesRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BackUpFilesRow(builder); }
        }

        public class BackUpFilesRow : DataRow
        {
            internal BackUpFilesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The getters cast the stored value; a column left as DBNull makes them throw
            /// InvalidCastException.
            /// </summary>
            public long ID { get { return (long)this["ID"]; } }
            public long TaskID { get { return (long)this["TaskID"]; } set { this["TaskID"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public bool IsDeleted { get { return (bool)this["IsDeleted"]; } set { this["IsDeleted"] = value; } }
            public DateTime Date { get { return (DateTime)this["Date"]; } set { this["Date"] = value; } }
        }
    }
}

namespace NORREMEX.ExtraBackup.Service.DataBase.FilesDataBaseDataSetTableAdapters
{
    /// <summary>
    /// Reads and writes the BackUpFiles rows of the database file; one process-wide lock keeps
    /// each read-change-write whole.
    /// </summary>
    public class BackUpFilesTableAdapter : IDisposable
    {
        /// <summary>
        /// Static, so every adapter instance in the process shares it; it orders threads of this
        /// process only.
        /// </summary>
        private static readonly object fileLock = new object();

        public bool ClearBeforeFill { get; set; }

        public BackUpFilesTableAdapter(bool clearBeforeFill)
        {
            ClearBeforeFill = clearBeforeFill;
        }

        private static FilesDataBaseDataSet Read()
        {
            FilesDataBaseDataSet data = new FilesDataBaseDataSet();
            // A missing file gives an empty DataSet, so the first Insert creates the file and its
            // row gets ID 1.
            if (File.Exists(FilesDataBaseDataSet.FileName))
                data.ReadXml(FilesDataBaseDataSet.FileName);
            return data;
        }

        private static void Write(FilesDataBaseDataSet data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilesDataBaseDataSet.FileName));
            // The XML, schema included, goes to a .tmp file first and is then copied over the real
            // file, so the real file is replaced only after the write has finished.
            data.WriteXml(FilesDataBaseDataSet.FileName + ".tmp", XmlWriteMode.WriteSchema);
            File.Copy(FilesDataBaseDataSet.FileName + ".tmp", FilesDataBaseDataSet.FileName, true);
            File.Delete(FilesDataBaseDataSet.FileName + ".tmp");
        }

        public int FillByTaskID(FilesDataBaseDataSet.BackUpFilesDataTable table, long TaskID)
        {
            // Clearing happens before, and outside, the lock; with ClearBeforeFill false the
            // matching rows are added to what the table already holds.
            if (ClearBeforeFill)
                table.Clear();
            lock (fileLock)
            {
                int count = 0;
                // The count returned is how many rows of the task were copied, 0 for a task with
                // none.
                foreach (FilesDataBaseDataSet.BackUpFilesRow row in Read().BackUpFiles.Rows)
                    if (row.TaskID == TaskID)
                    {
                        table.ImportRow(row);
                        count++;
                    }
                return count;
            }
        }

        public int UpdateDeleted(bool IsDeleted, long ID)
        {
            lock (fileLock)
            {
                FilesDataBaseDataSet data = Read();
                // An ID not in the file returns 0 and the file is not rewritten.
                FilesDataBaseDataSet.BackUpFilesRow row = (FilesDataBaseDataSet.BackUpFilesRow)data.BackUpFiles.Rows.Find(ID);
                if (row == null)
                    return 0;
                row.IsDeleted = IsDeleted;
                Write(data);
                return 1;
            }
        }

        public int Insert(long TaskID, string Name, DateTime Date)
        {
            lock (fileLock)
            {
                FilesDataBaseDataSet data = Read();
                // NewRow takes the next auto-increment ID after those loaded: with IDs 1 to 3 in
                // the file, the new row gets 4.
                FilesDataBaseDataSet.BackUpFilesRow row = (FilesDataBaseDataSet.BackUpFilesRow)data.BackUpFiles.NewRow();
                row.TaskID = TaskID;
                row.Name = Name;
                row.IsDeleted = false;
                row.Date = Date;
                data.BackUpFiles.Rows.Add(row);
                Write(data);
                return 1;
            }
        }

        /// <summary>
        /// Nothing to release: no file stays open between calls, so a using block around an adapter
        /// only marks its scope.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
