// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which is not served and has no build
// for Mono: the classes that the TableAdapters use, handing the work on to SQLite through
// Mono.Data.Sqlite.
namespace System.Data.SqlServerCe
{
    using Mono.Data.Sqlite;

    /// <summary>
    /// A connection to the database file that the connection string names.
    /// </summary>
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Connection;

        public SqlCeConnection(string connectionString)
        {
            this.Connection = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            this.Connection.Open();
        }

        public void Dispose()
        {
            this.Connection.Dispose();
        }
    }

    /// <summary>
    /// A statement with @name parameters.
    /// </summary>
    public sealed class SqlCeCommand : IDisposable
    {
        internal readonly SqliteCommand Command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            this.Command = new SqliteCommand(commandText, connection.Connection);
        }

        public SqliteParameterCollection Parameters
        {
            get { return this.Command.Parameters; }
        }

        public int ExecuteNonQuery()
        {
            return this.Command.ExecuteNonQuery();
        }

        public void Dispose()
        {
            this.Command.Dispose();
        }
    }

    /// <summary>
    /// Fills a table with the rows that a command selects.
    /// </summary>
    public sealed class SqlCeDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter adapter;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            this.adapter = new SqliteDataAdapter(selectCommand.Command);
        }

        public int Fill(DataTable dataTable)
        {
            return this.adapter.Fill(dataTable);
        }

        public void Dispose()
        {
            this.adapter.Dispose();
        }
    }
}
