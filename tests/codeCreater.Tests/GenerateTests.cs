/*
 * Generates entity classes from a listed database and checks the written files, first by their
 * text and then by compiling them with mcs for C# or javac for Java. Ready prepares a window with
 * every table ticked and output going to a new folder under the fixture folder; each test disposes
 * that window. Read normalises line endings before text checks. Compiles fails the test with the
 * compiler's output when the compiler exits nonzero.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace codeCreater.Tests
{
    [Collection("window")]
    public class GenerateTests
    {
        readonly StandIn standIn;
        public GenerateTests(StandIn standIn) { this.standIn = standIn; }

        /// <summary>Lists the tables of a fresh database, ticks them all and points the output at a new folder.</summary>
        Window Ready(string database, string language)
        {
            // The caller owns the returned window and must dispose it.
            var window = new Window();
            window.Attach(standIn.Mdf(database, Window.Shop));
            window.ListTables(database);
            window.Get<CheckBox>("ckTable").Checked = true;
            // language is the field name of a radio button, such as rdonet or rdojava.
            window.Get<RadioButton>(language).Checked = true;
            string output = Path.Combine(standIn.Folder, database);
            Directory.CreateDirectory(output);
            window.Get<TextBox>("txtFillUrl").Text = output;
            // txtUsing holds the namespace for C# or the package for Java.
            window.Get<TextBox>("txtUsing").Text = "Demo.Models";
            return window;
        }

        static string Read(Window window, string file)
        {
            // CRLF becomes LF so the expected strings can use \n alone.
            return File.ReadAllText(Path.Combine(window.Get<TextBox>("txtFillUrl").Text, file)).Replace("\r\n", "\n");
        }

        static void Compiles(string compiler, string arguments)
        {
            var run = Process.Start(new ProcessStartInfo(compiler, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // The output joined here becomes the assertion message shown when the exit code isn't
            // zero.
            string output = run.StandardOutput.ReadToEnd() + run.StandardError.ReadToEnd();
            run.WaitForExit();
            Assert.True(run.ExitCode == 0, output);
        }

        [Fact]
        public void GeneratesDotNetClassesThatCompile()
        {
            using (var window = Ready("NetGen", "rdonet"))
            {
                Assert.Equal(new[] { "生成完毕" }, window.Click("btnReading"));

                string folder = window.Get<TextBox>("txtFillUrl").Text;
                string users = Read(window, "UsersInfo.cs");
                // A leading U+FEFF byte order mark, if kept, is trimmed before the StartsWith
                // check.
                Assert.StartsWith("using System;", users.TrimStart('\uFEFF'));
                Assert.Contains("namespace Demo.Models", users);
                Assert.Contains("private string _userName;", users);
                Assert.Contains("public string UserName", users);
                Assert.Contains("public UsersInfo(){}", users);
                Assert.Contains("this._userName = userName;", users);
                // The xml column profile of Users produces no field.
                Assert.DoesNotContain("profile", users);
                Assert.True(File.Exists(Path.Combine(folder, "OrdersInfo.cs")));
                // Both files must build together as one library.
                Compiles("mcs", string.Format("-target:library -out:\"{0}/Demo.dll\" \"{0}/UsersInfo.cs\" \"{0}/OrdersInfo.cs\"", folder));
            }
        }

        [Fact]
        public void GeneratesJavaClassesThatCompile()
        {
            using (var window = Ready("JavaGen", "rdojava"))
            {
                // txtJava gives the class-name suffix, so Orders becomes OrdersEntity.
                window.Get<TextBox>("txtJava").Text = "Entity";
                Assert.Equal(new[] { "生成完毕" }, window.Click("btnReading"));

                string folder = window.Get<TextBox>("txtFillUrl").Text;
                string orders = Read(window, "OrdersEntity.java");
                Assert.StartsWith("package Demo.Models;", orders);
                // money maps to BigDecimal, which needs this import.
                Assert.Contains("import java.math.BigDecimal;", orders);
                Assert.Contains("private BigDecimal price;", orders);
                Assert.Contains("public OrdersEntity(){}", orders);
                Assert.Contains("public BigDecimal getPrice(){", orders);
                Assert.Contains("public void setPrice(BigDecimal price){", orders);
                Assert.True(File.Exists(Path.Combine(folder, "UsersEntity.java")));
                Compiles("javac", string.Format("-d \"{0}/classes\" \"{0}/UsersEntity.java\" \"{0}/OrdersEntity.java\"", folder));
            }
        }

        [Fact]
        public void ClassAndFieldNotesBecomeComments()
        {
            using (var window = Ready("Noted", "rdonet"))
            {
                window.Get<TextBox>("txtClassNote").Text = "用户表";
                // The class note goes to the selected table, Users, which is the first one listed,
                // so OrdersInfo gets none.
                window.Click("btnClassNote");
                var grid = window.Get<DataGridView>("dgvFill");
                // Row 1 is userName, since row 0 is userId, so the field note lands on the
                // UserName property.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                window.Get<TextBox>("txtItemNote").Text = "用户名";
                window.Click("btnSaveNote");
                window.Click("btnReading");

                string folder = window.Get<TextBox>("txtFillUrl").Text;
                string users = Read(window, "UsersInfo.cs");
                Assert.Contains("\t/// <summary>\n\t/// 用户表\n\t/// </summary>\n\tpublic class UsersInfo", users);
                Assert.Contains("\t\t/// <summary>\n\t\t/// 用户名\n\t\t/// </summary>\n\t\tpublic string UserName", users);
                Assert.DoesNotContain("用户表", Read(window, "OrdersInfo.cs"));
                // With -doc set, warning 1570 for badly formed XML comments becomes an error, so
                // the generated summary block must be valid XML.
                Compiles("mcs", string.Format("-target:library -warnaserror+:1570 -doc:\"{0}/Demo.xml\" -out:\"{0}/Demo.dll\" \"{0}/UsersInfo.cs\"", folder));

                // Notes survive a switch to Java; with txtJava left at its default, the file is
                // UsersBean.java.
                window.Get<RadioButton>("rdojava").Checked = true;
                window.Click("btnReading");
                Assert.Contains("/**\n\t* 用户表\n\t*/\npublic class UsersBean{", Read(window, "UsersBean.java"));
            }
        }

        [Fact]
        public void EmptyNamespaceWritesNothing()
        {
            using (var window = Ready("Unnamed", "rdonet"))
            {
                window.Get<TextBox>("txtUsing").Text = "";
                // An empty namespace shows 命名空间或导包不能为空, and the output folder stays empty.
                Assert.Equal(new[] { "命名空间或导包不能为空" }, window.Click("btnReading"));
                Assert.Empty(Directory.GetFiles(window.Get<TextBox>("txtFillUrl").Text));
            }
        }
    }
}
