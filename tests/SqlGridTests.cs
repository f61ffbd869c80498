/*
 * Checks against PostgreSQL and the SqlCe classes that saved grid edits reach the database. It
 * recreates table t, adds three rows and saves, then changes row 1, deletes row 2, saves again,
 * refills and expects the names x and c.
 */
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using CyvaRia;
using Npgsql;
using Xunit;

public class SqlGridTests
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SavedEditsShowOnNextFill(bool psql)
    {
        var connection = psql ? (IDbConnection)new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres")
            : new SqlCeConnection("Data Source=t.db");
        var grid = psql ? (SqlGrid)new SqlGridPsql() : new SqlGridSqlSCe();
        grid.AllowUserToAddRows = false; // Mono's grid would save its blank row
        // The form gives the grid a binding context, which it needs before its DataSource shows as
        // rows.
        new Form().Controls.Add(grid);
        connection.Open();
        var ddl = connection.CreateCommand();
        ddl.CommandText = "DROP TABLE IF EXISTS t; CREATE TABLE t (id INTEGER PRIMARY KEY, name TEXT)";
        ddl.ExecuteNonQuery();

        grid.Fill("SELECT * FROM t ORDER BY id", connection, "t");
        var table = (DataTable)grid.DataSource;
        table.Rows.Add(1, "a");
        table.Rows.Add(2, "b");
        table.Rows.Add(3, "c");
        grid.Save();
        table.Rows[0][1] = "x";
        // Delete only marks the row, so the next Save issues a DELETE for id 2.
        table.Rows[1].Delete();
        grid.Save();
        grid.Fill("SELECT * FROM t ORDER BY id", connection, "t");

        // Cell 1 holds name, and ids 1 and 3 remain in id order.
        Assert.Equal(new object[] { "x", "c" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
    }
}
