/*
 * Loads a select's rows into a DataSet and binds the named table to the grid, while subclasses
 * supply the provider's adapter, command, command builder, fill and update. Fill must run before
 * Save, because Save relies on the adapter and data set that Fill builds, and each Fill replaces
 * both, so unsaved edits are dropped.
 */
using System.Data;
using System.Windows.Forms;

namespace CyvaRia
{
    /// <summary>
    /// Shows a select's rows and writes the user's edits back.
    /// </summary>
    public abstract class SqlGrid : DataGridView
    {
        protected IDbDataAdapter dataAdapter;
        protected DataSet dataSet;
        protected string _dataTableName;
        //------------------------------------------------------------
        protected abstract IDbDataAdapter _createDataAdapter();
        protected abstract IDbCommand _createCommand(string select, IDbConnection connection);
        protected abstract void _createCommandBuilder(IDbDataAdapter dataAdapter);
        protected abstract void _fillDataSet();
        protected abstract void _update();
        //------------------------------------------------------------
        public void Fill(string select, IDbConnection connection, string dataTableName)
        {
            _dataTableName = dataTableName;
            dataAdapter = _createDataAdapter();
            dataAdapter.SelectCommand = _createCommand(select, connection);
            // Runs after SelectCommand is set, so a builder can derive its insert, update and
            // delete statements from that select.
            _createCommandBuilder(dataAdapter);
            dataSet = new DataSet();
            _fillDataSet();
            // Gets null if the fill made no table under that name.
            DataSource = dataSet.Tables[_dataTableName];
        }

        public void Save()
        {
            // Commits the cell still being edited into its bound row, so _update writes that edit
            // too.
            EndEdit();
            _update();
        }
    }
}
