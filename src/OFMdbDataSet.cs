/*
 * Holds an in-memory DataSet of five tables and one adapter per table that runs SQL Server Compact
 * queries to fill those tables or change stored rows. Every adapter call builds its own connection
 * from the settings connection string, binds its values by position as @p0, @p1 and so on, and
 * disposes the connection and command before returning. Fill methods clear the table they are
 * given before loading it. GetData methods load a new standalone table instead. The column names
 * declared in each table match the adapters' SELECT lists, because the data adapter maps result
 * columns to table columns by name.
 */
namespace OFMapp
{
    using System.Collections;
    using System.Data;

    /// <summary>
    /// The program's data, one table for each table of OFMdb.sdf.
    /// </summary>
    public class OFMdbDataSet : DataSet
    {
        /// <summary>
        /// Each table's name comes from its own constructor, and the properties below look tables
        /// up by that name, so the two must stay equal.
        /// </summary>
        public OFMdbDataSet()
        {
            this.DataSetName = "OFMdbDataSet";
            this.Tables.Add(new tblMonitoredFilesDataTable());
            this.Tables.Add(new tblFileBackupDataTable());
            this.Tables.Add(new tblLogDataTable());
            this.Tables.Add(new tblAppSettingsDataTable());
            this.Tables.Add(new tblFolderMonitorDataTable());
        }

        public tblMonitoredFilesDataTable tblMonitoredFiles
        {
            // The name indexer returns null when no table has that name, and casting null gives
            // null, so a mismatched name surfaces later as a null table rather than here.
            get { return (tblMonitoredFilesDataTable)this.Tables["tblMonitoredFiles"]; }
        }

        public tblFileBackupDataTable tblFileBackup
        {
            get { return (tblFileBackupDataTable)this.Tables["tblFileBackup"]; }
        }

        public tblLogDataTable tblLog
        {
            get { return (tblLogDataTable)this.Tables["tblLog"]; }
        }

        public tblAppSettingsDataTable tblAppSettings
        {
            get { return (tblAppSettingsDataTable)this.Tables["tblAppSettings"]; }
        }

        public tblFolderMonitorDataTable tblFolderMonitor
        {
            get { return (tblFolderMonitorDataTable)this.Tables["tblFolderMonitor"]; }
        }

        /// <summary>
        /// A table that counts and walks its rows.
        /// </summary>
        public abstract class OFMdbDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// The name passed here becomes TableName, which is the key the dataset properties use.
            /// </summary>
            protected OFMdbDataTable(string tableName) : base(tableName)
            {
            }

            /// <summary>
            /// Mirrors Rows.Count, so it is 0 for a new table and again after Clear.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Lets a table be used directly in foreach; the items are the DataRow objects, typed
            /// only as object.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }
        }

        public class tblMonitoredFilesDataTable : OFMdbDataTable
        {
            public tblMonitoredFilesDataTable() : base("tblMonitoredFiles")
            {
                // A column added without a type holds strings. No primary key or constraint is
                // declared, so duplicate FileID values are accepted in memory.
                this.Columns.Add("FileID", typeof(int));
                this.Columns.Add("FileName");
                this.Columns.Add("FilePath");
                this.Columns.Add("BaseName");
            }
        }

        public class tblFileBackupDataTable : OFMdbDataTable
        {
            public tblFileBackupDataTable() : base("tblFileBackup")
            {
                this.Columns.Add("FileID", typeof(int));
                this.Columns.Add("BackupID", typeof(int));
                this.Columns.Add("BkupName");
                this.Columns.Add("FileCRC");
                // Typed as DateTime so the adapter's ORDER BY FileLastModDT results load as dates.
                this.Columns.Add("FileLastModDT", typeof(System.DateTime));
                this.Columns.Add("WorkingDir");
            }
        }

        public class tblLogDataTable : OFMdbDataTable
        {
            public tblLogDataTable() : base("tblLog")
            {
                this.Columns.Add("LogID", typeof(int));
                this.Columns.Add("LogDate", typeof(System.DateTime));
                this.Columns.Add("BackupID", typeof(int));
                this.Columns.Add("FileID", typeof(int));
                // The errors-only log query selects rows whose Error differs from the text none.
                this.Columns.Add("Error");
                this.Columns.Add("Note");
                this.Columns.Add("Code");
                this.Columns.Add("ErrorLocation");
            }
        }

        public class tblAppSettingsDataTable : OFMdbDataTable
        {
            public tblAppSettingsDataTable() : base("tblAppSettings")
            {
                // Control is the lookup and update key in the settings adapter, but nothing here
                // makes it unique.
                this.Columns.Add("Control");
                this.Columns.Add("Setting");
            }
        }

        public class tblFolderMonitorDataTable : OFMdbDataTable
        {
            public tblFolderMonitorDataTable() : base("tblFolderMonitor")
            {
                this.Columns.Add("FolderID", typeof(int));
                this.Columns.Add("FolderPath");
            }
        }
    }
}

namespace OFMapp.OFMdbDataSetTableAdapters
{
    using System;
    using System.Data;
    using System.Data.SqlServerCe;

    using OFMapp.Properties;

    /// <summary>
    /// Runs the queries of one table against OFMdb.sdf, each value as a parameter (@p0, @p1, ...).
    /// </summary>
    public abstract class OFMdbTableAdapter<TTable> where TTable : DataTable, new()
    {
        /// <summary>
        /// Returns the number of rows the statement affected. The using blocks close the connection
        /// even when the command throws. Opening happens after the command is built, which only
        /// needs the connection object and not an open one.
        /// </summary>
        protected int Execute(string sql, params object[] values)
        {
            using (SqlCeConnection connection = new SqlCeConnection(Settings.Default.OFMdbConnectionString))
            using (SqlCeCommand command = CreateCommand(connection, sql, values))
            {
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        protected int FillQuery(TTable dataTable, string sql, params object[] values)
        {
            // Clearing first leaves the table holding only this query's rows. If the query then
            // fails, the table stays empty.
            dataTable.Clear();
            using (SqlCeConnection connection = new SqlCeConnection(Settings.Default.OFMdbConnectionString))
            using (SqlCeCommand command = CreateCommand(connection, sql, values))
            using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
            {
                // The data adapter opens the closed connection itself and closes it again. The
                // result is the number of rows added.
                return adapter.Fill(dataTable);
            }
        }

        protected TTable GetDataQuery(string sql, params object[] values)
        {
            // The new() constraint allows this; the table returned belongs to no OFMdbDataSet.
            TTable dataTable = new TTable();
            this.FillQuery(dataTable, sql, values);
            return dataTable;
        }

        private static SqlCeCommand CreateCommand(SqlCeConnection connection, string sql, object[] values)
        {
            SqlCeCommand command = new SqlCeCommand(sql, connection);
            // Value i is bound as @p plus i, so the SQL must name @p0 to @pN in argument order.
            // For example, Insert(5, "a.txt", ...) binds @p0 = 5 and @p1 = "a.txt". With no values
            // the array is empty and no parameters are added.
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }

            return command;
        }
    }

    public class tblMonitoredFilesTableAdapter : OFMdbTableAdapter<OFMdbDataSet.tblMonitoredFilesDataTable>
    {
        private const string SelectAll = "SELECT FileID, FileName, FilePath, BaseName FROM tblMonitoredFiles";

        public int Fill(OFMdbDataSet.tblMonitoredFilesDataTable dataTable)
        {
            return this.FillQuery(dataTable, SelectAll);
        }

        public OFMdbDataSet.tblMonitoredFilesDataTable GetData()
        {
            return this.GetDataQuery(SelectAll);
        }

        public int FillByFileID(OFMdbDataSet.tblMonitoredFilesDataTable dataTable, int fileID)
        {
            // Loads only the rows with this FileID into the caller's table, replacing its previous
            // rows.
            return this.FillQuery(dataTable, SelectAll + " WHERE FileID = @p0", fileID);
        }

        public OFMdbDataSet.tblMonitoredFilesDataTable GetDataByFileID(int fileID)
        {
            return this.GetDataQuery(SelectAll + " WHERE FileID = @p0", fileID);
        }

        public OFMdbDataSet.tblMonitoredFilesDataTable GetDataByFilePath(string filePath)
        {
            // The path is used as a LIKE pattern, so any wildcards must already be in the
            // argument; without them it matches only that exact text.
            return this.GetDataQuery(SelectAll + " WHERE FilePath LIKE @p0", filePath);
        }

        public int FillBySearch(OFMdbDataSet.tblMonitoredFilesDataTable dataTable, string search)
        {
            // @p0 appears twice but is bound once, so both the name and the path are tested
            // against the same pattern.
            return this.FillQuery(dataTable, SelectAll + " WHERE FileName LIKE @p0 OR FilePath LIKE @p0", search);
        }

        public int Insert(int fileID, string fileName, string filePath, string baseName)
        {
            return this.Execute("INSERT INTO tblMonitoredFiles (FileID, FileName, FilePath, BaseName) VALUES (@p0, @p1, @p2, @p3)", fileID, fileName, filePath, baseName);
        }

        public int DeleteQuery(int fileID)
        {
            return this.Execute("DELETE FROM tblMonitoredFiles WHERE FileID = @p0", fileID);
        }

        /// <summary>
        /// Forwards to DeleteQuery and returns its affected-row count, which is 0 when no row has
        /// that FileID.
        /// </summary>
        public int Delete(int fileID)
        {
            return this.DeleteQuery(fileID);
        }
    }

    public class tblFileBackupTableAdapter : OFMdbTableAdapter<OFMdbDataSet.tblFileBackupDataTable>
    {
        private const string SelectAll = "SELECT FileID, BackupID, BkupName, FileCRC, FileLastModDT, WorkingDir FROM tblFileBackup";

        public int Fill(OFMdbDataSet.tblFileBackupDataTable dataTable)
        {
            return this.FillQuery(dataTable, SelectAll);
        }

        public OFMdbDataSet.tblFileBackupDataTable GetData()
        {
            return this.GetDataQuery(SelectAll);
        }

        public int FillByFileID(OFMdbDataSet.tblFileBackupDataTable dataTable, int fileID)
        {
            // Ascending order puts a file's oldest backup first.
            return this.FillQuery(dataTable, SelectAll + " WHERE FileID = @p0 ORDER BY FileLastModDT", fileID);
        }

        public OFMdbDataSet.tblFileBackupDataTable GetDataByFileID(int fileID)
        {
            return this.GetDataQuery(SelectAll + " WHERE FileID = @p0 ORDER BY FileLastModDT", fileID);
        }

        public OFMdbDataSet.tblFileBackupDataTable GetDataByFileIDnBkupID(int fileID, int backupID)
        {
            // Both ids must match, so the result is empty unless this backup belongs to this file.
            return this.GetDataQuery(SelectAll + " WHERE FileID = @p0 AND BackupID = @p1", fileID, backupID);
        }

        public OFMdbDataSet.tblFileBackupDataTable GetDataByBackupID(int backupID)
        {
            return this.GetDataQuery(SelectAll + " WHERE BackupID = @p0", backupID);
        }

        public int Insert(int fileID, int backupID, string bkupName, string fileCRC, DateTime fileLastModDT, string workingDir)
        {
            return this.Execute("INSERT INTO tblFileBackup (FileID, BackupID, BkupName, FileCRC, FileLastModDT, WorkingDir) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", fileID, backupID, bkupName, fileCRC, fileLastModDT, workingDir);
        }

        public int DeleteQuerybyFileID(int fileID)
        {
            return this.Execute("DELETE FROM tblFileBackup WHERE FileID = @p0", fileID);
        }

        /// <summary>
        /// Removes the rows with this BackupID whatever their FileID.
        /// </summary>
        public int DeleteQuerybyBakupID(int backupID)
        {
            return this.Execute("DELETE FROM tblFileBackup WHERE BackupID = @p0", backupID);
        }

        public int UpdateWorkingDirAll(string workingDir)
        {
            // Has no WHERE clause, so every backup row gets the same working directory.
            return this.Execute("UPDATE tblFileBackup SET WorkingDir = @p0", workingDir);
        }
    }

    public class tblLogTableAdapter : OFMdbTableAdapter<OFMdbDataSet.tblLogDataTable>
    {
        private const string SelectAll = "SELECT LogID, LogDate, BackupID, FileID, Error, Note, Code, ErrorLocation FROM tblLog";

        public int Fill(OFMdbDataSet.tblLogDataTable dataTable)
        {
            // Fill returns the newest entries first. GetData below has no ORDER BY, so its row
            // order is not fixed.
            return this.FillQuery(dataTable, SelectAll + " ORDER BY LogDate DESC");
        }

        public OFMdbDataSet.tblLogDataTable GetData()
        {
            return this.GetDataQuery(SelectAll);
        }

        public OFMdbDataSet.tblLogDataTable GetDataByLogId(int logID)
        {
            return this.GetDataQuery(SelectAll + " WHERE LogID = @p0", logID);
        }

        public int FillByUpdatedFilesOnly(OFMdbDataSet.tblLogDataTable dataTable)
        {
            // The % on both sides matches any note that contains the text updated.
            return this.FillQuery(dataTable, SelectAll + " WHERE Note LIKE @p0 ORDER BY LogDate DESC", "%updated%");
        }

        public int FillByErrorsOnly(OFMdbDataSet.tblLogDataTable dataTable)
        {
            // Rows whose Error is NULL are also left out, because comparing NULL with <> is never
            // true in SQL.
            return this.FillQuery(dataTable, SelectAll + " WHERE Error <> @p0 ORDER BY LogDate DESC", "none");
        }

        /// <summary>
        /// LogID is supplied by the caller; no id is generated here.
        /// </summary>
        public int Insert(int logID, DateTime logDate, int backupID, int fileID, string error, string note, string code, string errorLocation)
        {
            return this.Execute("INSERT INTO tblLog (LogID, LogDate, BackupID, FileID, Error, Note, Code, ErrorLocation) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", logID, logDate, backupID, fileID, error, note, code, errorLocation);
        }

        public int DeleteQueryALL()
        {
            // Removes every log row and returns how many there were.
            return this.Execute("DELETE FROM tblLog");
        }
    }

    public class tblAppSettingsTableAdapter : OFMdbTableAdapter<OFMdbDataSet.tblAppSettingsDataTable>
    {
        private const string SelectAll = "SELECT Control, Setting FROM tblAppSettings";

        public OFMdbDataSet.tblAppSettingsDataTable GetData()
        {
            return this.GetDataQuery(SelectAll);
        }

        public OFMdbDataSet.tblAppSettingsDataTable GetDataByControl(string control)
        {
            // Uses an exact match on Control, unlike the LIKE searches elsewhere.
            return this.GetDataQuery(SelectAll + " WHERE Control = @p0", control);
        }

        public int Insert(string control, string setting)
        {
            return this.Execute("INSERT INTO tblAppSettings (Control, Setting) VALUES (@p0, @p1)", control, setting);
        }

        public int UpdateQueryByControl(string setting, string control)
        {
            return this.Execute("UPDATE tblAppSettings SET Setting = @p0 WHERE Control = @p1", setting, control);
        }
    }

    public class tblFolderMonitorTableAdapter : OFMdbTableAdapter<OFMdbDataSet.tblFolderMonitorDataTable>
    {
        private const string SelectAll = "SELECT FolderID, FolderPath FROM tblFolderMonitor";

        public int Fill(OFMdbDataSet.tblFolderMonitorDataTable dataTable)
        {
            return this.FillQuery(dataTable, SelectAll);
        }

        public OFMdbDataSet.tblFolderMonitorDataTable GetData()
        {
            return this.GetDataQuery(SelectAll);
        }

        public OFMdbDataSet.tblFolderMonitorDataTable GetDataByFolderId(int folderID)
        {
            // Returns an empty table when no folder has this id.
            return this.GetDataQuery(SelectAll + " WHERE FolderID = @p0", folderID);
        }

        public int Insert(int folderID, string folderPath)
        {
            // The caller chooses FolderID; nothing here checks it against existing rows.
            return this.Execute("INSERT INTO tblFolderMonitor (FolderID, FolderPath) VALUES (@p0, @p1)", folderID, folderPath);
        }

        public int DeleteQueryByFolderID(int folderID)
        {
            // Returns 0 when no folder has this id.
            return this.Execute("DELETE FROM tblFolderMonitor WHERE FolderID = @p0", folderID);
        }
    }
}
