/*
 * Checks the mapping grids and import text the form shows at startup. It also checks that
 * switching between .NET and Java reloads them, together with the current table's column types,
 * without any message box.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace codeCreater.Tests
{
    [Collection("window")]
    public class StartTests
    {
        readonly StandIn standIn;
        public StartTests(StandIn standIn) { this.standIn = standIn; }

        [Fact]
        public void StartShowsTheDotNetMappingsAndUsings()
        {
            using (var window = new Window())
            {
                string[] sql = Window.Rows(window.Get<DataGridView>("dgvSqlServer"));
                // Startup uses the .NET mappings, 21 of them for SQL Server.
                Assert.Equal(21, sql.Length);
                Assert.Contains("nvarchar:string", sql);
                Assert.Contains("uniqueidentifier:Guid", sql);
                Assert.Contains("Currency:decimal", Window.Rows(window.Get<DataGridView>("dgvMSAccess")));
                Assert.Contains("VARCHAR2:string", Window.Rows(window.Get<DataGridView>("dgvoracle")));
                // The imports text uses CRLF line breaks.
                Assert.StartsWith("using System;\r\n", window.Get<TextBox>("txtImport").Text);
            }
        }

        [Fact]
        public void LanguageSwitchReloadsGridsImportsAndColumns()
        {
            using (var window = new Window())
            {
                window.Attach(standIn.Mdf("Switch", Window.Shop));
                window.ListTables("Switch");
                var java = window.Get<RadioButton>("rdojava");

                // Messages runs the switch and returns any box texts; none are expected.
                Assert.Empty(Window.Messages(() => java.Checked = true));
                Assert.Contains("nvarchar:String", Window.Rows(window.Get<DataGridView>("dgvSqlServer")));
                Assert.Contains("Currency:BigDecimal", Window.Rows(window.Get<DataGridView>("dgvMSAccess")));
                Assert.Contains("NUMBER:BigDecimal", Window.Rows(window.Get<DataGridView>("dgvoracle")));
                // The Java imports are exactly these two lines.
                Assert.Equal("import java.util.Date;\r\nimport java.math.BigDecimal;\r\n", window.Get<TextBox>("txtImport").Text);
                // The listed Users columns are re-mapped to Java types as well.
                Assert.Contains("userName:String", Window.Rows(window.Get<DataGridView>("dgvFill")));

                Assert.Empty(Window.Messages(() => window.Get<RadioButton>("rdonet").Checked = true));
                Assert.Contains("nvarchar:string", Window.Rows(window.Get<DataGridView>("dgvSqlServer")));
                Assert.StartsWith("using System;", window.Get<TextBox>("txtImport").Text);
                Assert.Contains("userName:string", Window.Rows(window.Get<DataGridView>("dgvFill")));

                // The script creates the table and then drops it, so this database lists no
                // tables.
                window.Attach(standIn.Mdf("NoTables", "create table t(a int); drop table t"));
                window.ListTables("NoTables");
                // Switching language with no table listed shows no message and leaves the column
                // grid empty.
                Assert.Empty(Window.Messages(() => java.Checked = true));
                Assert.Empty(Window.Rows(window.Get<DataGridView>("dgvFill")));
            }
        }
    }
}
