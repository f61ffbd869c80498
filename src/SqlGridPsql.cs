/*
 * Supplies PostgreSQL objects to the SqlGrid base: an Npgsql adapter, commands on an Npgsql
 * connection, an attached command builder, and fill and save of one named table in dataSet.
 */
using Npgsql;
using System.Data;

namespace CyvaRia
{
    public class SqlGridPsql : SqlGrid // For PostgreSQL

    {
        //------------------------------------------------------------
        public SqlGridPsql()
        {
        }
        //------------------------------------------------------------
        protected override IDbDataAdapter _createDataAdapter()
        {
            return new NpgsqlDataAdapter();
        }
        protected override IDbCommand _createCommand(string select, IDbConnection connection)
        {
            // The connection must be an NpgsqlConnection, or the cast throws InvalidCastException.
            return new NpgsqlCommand(select, (NpgsqlConnection)connection);
        }
        protected override void _createCommandBuilder(IDbDataAdapter dataAdapter)
        {
            // Not stored: constructing the builder attaches it to the adapter, which then derives
            // insert, update and delete commands from its select command.
            new NpgsqlCommandBuilder((NpgsqlDataAdapter)dataAdapter);
        }
        
        /// <summary>
        /// The cast reaches the Fill overload that takes a table name, which IDbDataAdapter lacks.
        /// </summary>
        protected override void _fillDataSet()
        {
            ((NpgsqlDataAdapter)dataAdapter).Fill(dataSet, _dataTableName);
        }

        protected override void _update()
        {
            ((NpgsqlDataAdapter)dataAdapter).Update(dataSet, _dataTableName);
        }

    }
}
