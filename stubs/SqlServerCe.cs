// Stand-in for SQL Server Compact, served by no registry: what SqlGridSqlSCe calls, over SQLite.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Inheriting SQLite's connection means "Data Source=t.db" opens a SQLite file, not a SQL
    /// Server Compact database.
    /// </summary>
    public class SqlCeConnection : SqliteConnection
    {
        public SqlCeConnection(string connectionString) : base(connectionString)
        {
        }
    }
    public class SqlCeCommand : SqliteCommand
    {
        public SqlCeCommand(string select, SqlCeConnection connection) : base(select, connection)
        {
        }
    }
    public class SqlCeDataAdapter : DbDataAdapter
    {
        public event Action<RowUpdatingEventArgs> RowUpdating;
        protected override void OnRowUpdating(RowUpdatingEventArgs value) => RowUpdating?.Invoke(value);
    }
    public class SqlCeCommandBuilder : DbCommandBuilder
    {
        public SqlCeCommandBuilder(SqlCeDataAdapter dataAdapter) => DataAdapter = dataAdapter;
        // Size 0 would make SQLite cut text to nothing.
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType type, bool where) => parameter.Size = -1;
        protected override string GetParameterName(int ordinal) => "@p" + ordinal;
        protected override string GetParameterName(string name) => "@" + name;
        protected override string GetParameterPlaceholder(int ordinal) => GetParameterName(ordinal);
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == DataAdapter)
                ((SqlCeDataAdapter)adapter).RowUpdating -= RowUpdatingHandler;
            else
                ((SqlCeDataAdapter)adapter).RowUpdating += RowUpdatingHandler;
        }
    }
}
