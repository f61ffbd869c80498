/*
 * Supplies SQL Server Compact objects to the SqlGrid base: a SqlCe adapter, commands on a SqlCe
 * connection, an attached command builder, and fill and save of one named table in dataSet.
 */
using System.Data.SqlServerCe;
using System.Data;

namespace CyvaRia
{
    public class SqlGridSqlSCe : SqlGrid // For MS SQL Ce

    {
        //------------------------------------------------------------
        public SqlGridSqlSCe()
        {
        }
        //------------------------------------------------------------
        protected override IDbDataAdapter _createDataAdapter()
        {
            return new SqlCeDataAdapter();
        }
        protected override IDbCommand _createCommand(string select, IDbConnection connection)
        {
            // A connection of any other provider makes this cast throw InvalidCastException.
            return new SqlCeCommand(select, (SqlCeConnection)connection);
        }
        protected override void _createCommandBuilder(IDbDataAdapter dataAdapter)
        {
            // The unreferenced builder stays attached to the adapter, so Update can use generated
            // insert, update and delete commands.
            new SqlCeCommandBuilder((SqlCeDataAdapter)dataAdapter);
        }

        protected override void _fillDataSet()
        {
            ((SqlCeDataAdapter)dataAdapter).Fill(dataSet, _dataTableName);
        }

        /// <summary>
        /// Writes changed rows of the _dataTableName table back through the adapter.
        /// </summary>
        protected override void _update()
        {
            ((SqlCeDataAdapter)dataAdapter).Update(dataSet, _dataTableName);
        }
    }
}
