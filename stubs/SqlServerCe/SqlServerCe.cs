// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which can't be had here. It holds
// only the members the program calls and hands the work to SQLite through Mono.Data.Sqlite.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;
        readonly string path;

        public SqlCeConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            // The program names the file as "file:/folder\Data\SGS.sdf".
            path = ((string)builder["Data Source"]).Replace('\\', '/');
            if (path.StartsWith("file:")) path = path.Substring(5);
            Inner = new SqliteConnection("Data Source=" + path);
        }

        public void Open()
        {
            if (!File.Exists(path))
                throw new InvalidOperationException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]");
            Inner.Open();
        }

        public SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(Inner.BeginTransaction()); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        internal readonly SqliteCommand Inner = new SqliteCommand();
        SqlCeConnection connection;

        public SqlCeCommand() { Parameters = new SqlCeParameterCollection(Inner); }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        SqlCeTransaction transaction;

        public SqlCeTransaction Transaction
        {
            get { return transaction; }
            // Setting a null transaction throws here, while SqlCeCommand accepts null.
            set { transaction = value; Inner.Transaction = value.Inner; }
        }

        public SqlCeConnection Connection
        {
            get { return connection; }
            // Likewise, setting a null connection throws here.
            set { connection = value; Inner.Connection = value.Inner; }
        }

        /// <summary>
        /// A "+" beside a string literal joins strings in SQL Server Compact; SQLite writes "||".
        /// </summary>
        public string CommandText
        {
            get { return Inner.CommandText; }
            // Reading CommandText back gives the rewritten text, not the text that was set, unlike
            // SqlCeCommand.
            set { Inner.CommandText = Regex.Replace(value, @"\+(?=\s*')|(?<='\s*)\+", "||"); }
        }

        public int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }

        public object ExecuteScalar() { return Inner.ExecuteScalar(); }

        public void Dispose() { Inner.Dispose(); }
    }

    /// <summary>
    /// Uncommitted work is rolled back when its connection closes.
    /// </summary>
    public sealed class SqlCeTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqliteTransaction inner) { Inner = inner; }

        public void Commit() { Inner.Commit(); }
    }

    public sealed class SqlCeParameterCollection
    {
        readonly SqliteCommand command;

        internal SqlCeParameterCollection(SqliteCommand command) { this.command = command; }

        public DbParameter this[string parameterName]
        {
            get { return command.Parameters[parameterName]; }
        }

        public DbParameter Add(string parameterName, SqlDbType type)
        {
            return command.Parameters.Add(parameterName, ToDbType(type));
        }

        public DbParameter Add(string parameterName, SqlDbType type, int size)
        {
            return command.Parameters.Add(parameterName, ToDbType(type), size);
        }

        public DbParameter AddWithValue(string parameterName, object value)
        {
            return command.Parameters.AddWithValue(parameterName, value);
        }

        static DbType ToDbType(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.UniqueIdentifier: return DbType.Guid;
                case SqlDbType.DateTime: return DbType.DateTime;
                case SqlDbType.Bit: return DbType.Boolean;
                case SqlDbType.SmallInt: return DbType.Int16;
                case SqlDbType.Float: return DbType.Double;
                case SqlDbType.NVarChar: return DbType.String;
                // Any other SqlDbType, NText for one, becomes an Int32 parameter here, while SQL
                // Server Compact keeps the given type.
                default: return DbType.Int32;
            }
        }
    }

    public sealed class SqlCeDataAdapter : IDisposable
    {
        readonly SqliteDataAdapter inner;

        public SqlCeDataAdapter(SqlCeCommand selectCommand) { inner = new SqliteDataAdapter(selectCommand.Inner); }

        public int Fill(DataTable dataTable) { return inner.Fill(dataTable); }

        public void Dispose() { inner.Dispose(); }
    }
}
