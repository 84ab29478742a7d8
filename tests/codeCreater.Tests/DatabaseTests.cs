/*
 * Drives the Creater form through the Window helper against the server that the shared StandIn
 * fixture runs. Each test checks combo boxes, panels and the message box texts that Click and
 * Attach return. Each test opens a fresh window, attaches its own .mdf from the fixture folder,
 * then connects, attaches, detaches or lists tables. The server and its attached databases outlive
 * each test, so every test uses a database name of its own.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace codeCreater.Tests
{
    /// <summary>
    /// Joins the collection whose single StandIn instance is shared by every class marked with it
    /// and whose tests run one at a time.
    /// </summary>
    [Collection("window")]
    public class DatabaseTests
    {
        readonly StandIn standIn;
        public DatabaseTests(StandIn standIn) { this.standIn = standIn; }

        /// <summary>
        /// Copies the items into an array so later changes to the combo box don't alter the result;
        /// an item that isn't a string makes the cast throw.
        /// </summary>
        static string[] Items(ComboBox combo)
        {
            return combo.Items.Cast<string>().ToArray();
        }

        [Fact]
        public void ConnectWithTheConfiguredLoginListsDatabasesAndUnlocksThePanel()
        {
            using (var window = new Window())
            {
                // Attaching first gives the server a user database to list; the database panel
                // stays disabled until a connect succeeds.
                window.Attach(standIn.Mdf("Configured", Window.Shop));
                Assert.False(window.Get<Panel>("plDBName").Enabled);

                Assert.Empty(window.Click("btnConnect"));

                Assert.Contains("master", Items(window.Get<ComboBox>("cboDBNames")));
                Assert.Contains("Configured", Items(window.Get<ComboBox>("cboDBNames")));
                Assert.True(window.Get<Panel>("plDBName").Enabled);
            }
        }

        [Fact]
        public void ConnectWithUserNameAndPassword()
        {
            var login = standIn.Login;
            using (var window = new Window())
            {
                window.Get<CheckBox>("ckDBValidate").Checked = false;
                Assert.True(window.Get<Panel>("plUser").Enabled);
                var user = window.Get<TextBox>("txtDBUser");
                var password = window.Get<TextBox>("txtDBPWD");

                // With both fields empty, the form reports that user name or password can't be
                // empty and stays locked.
                Assert.Equal(new[] { "用户名或密码不能为空" }, window.Click("btnConnect"));
                Assert.False(window.Get<Panel>("plDBName").Enabled);

                user.Text = login.UserID;
                password.Text = login.Password + "x";
                // A wrong password gets the wrong-credentials message and leaves the database list
                // empty.
                Assert.Equal(new[] { "用户名或密码错误" }, window.Click("btnConnect"));
                Assert.Empty(Items(window.Get<ComboBox>("cboDBNames")));
                Assert.False(window.Get<Panel>("plDBName").Enabled);

                password.Text = login.Password;
                var server = window.Get<TextBox>("textBox1");
                // A server name in the reserved .invalid domain can't resolve, yet the expected
                // message is the same wrong-credentials text.
                server.Text = "nosuchserver.invalid";
                Assert.Equal(new[] { "用户名或密码错误" }, window.Click("btnConnect"));
                Assert.Empty(Items(window.Get<ComboBox>("cboDBNames")));

                server.Text = ".";
                Assert.Empty(window.Click("btnConnect"));
                Assert.Contains("master", Items(window.Get<ComboBox>("cboDBNames")));
                Assert.True(window.Get<Panel>("plDBName").Enabled);
            }
        }

        [Fact]
        public void AttachAnMdfListsItAndRejectsOtherFiles()
        {
            using (var window = new Window())
            {
                string mdf = standIn.Mdf("Attached", Window.Shop);

                Assert.Equal(new[] { "附加成功" }, window.Attach(mdf));
                Assert.Contains("Attached", Items(window.Get<ComboBox>("cboDBNames")));

                var again = window.Attach(mdf);
                Assert.Contains("already exists", Assert.Single(again));
                Assert.Contains("Unable to open", Assert.Single(window.Attach(mdf.Replace("Attached", "Missing"))));
                // An .ldf path and a name with no extension both get the 文件类型不正确 message instead
                // of a server error.
                Assert.Equal(new[] { "文件类型不正确" }, window.Attach(mdf.Replace(".mdf", ".ldf")));
                Assert.Equal(new[] { "文件类型不正确" }, window.Attach("Attached"));
            }
        }

        [Fact]
        public void DetachRemovesTheDatabaseFromServerAndList()
        {
            using (var window = new Window())
            {
                string mdf = standIn.Mdf("Detached", Window.Shop);
                window.Attach(mdf);
                // Selects the second tab, whose cboDBName list already holds the attached
                // database.
                window.Get<TabControl>("tabControl2").SelectedIndex = 1;
                var list = window.Get<ComboBox>("cboDBName");
                Assert.Contains("Detached", Items(list));

                list.Text = "Detached";
                // btnsever acts on the database named in the combo text and is expected to show
                // 分离数据库成功.
                Assert.Equal(new[] { "分离数据库成功" }, window.Click("btnsever"));

                Assert.DoesNotContain("Detached", Items(list));
                list.Text = "master";
                // The system database master can't be detached, and the server's error comes back
                // as a single box.
                Assert.Contains("Cannot detach", Assert.Single(window.Click("btnsever")));
                // Reconnecting checks that the database is gone from the server too, not only from
                // the combo box.
                window.Click("btnConnect");
                Assert.DoesNotContain("Detached", Items(window.Get<ComboBox>("cboDBNames")));
                window.Get<TabControl>("tabControl2").SelectedIndex = 0;
                // Attaching again afterwards shows the detach released the file.
                Assert.Equal(new[] { "附加成功" }, window.Attach(mdf));
            }
        }

        [Fact]
        public void ListTablesFillsTheListGridAndSelectAll()
        {
            using (var window = new Window())
            {
                window.Attach(standIn.Mdf("Listed", Window.Shop));
                Assert.False(window.Get<Panel>("plTg2").Enabled);

                window.ListTables("Listed");

                var tables = window.Get<CheckedListBox>("_checkList");
                // Tables come back in the order the Shop script creates them, and the first one is
                // selected at once.
                Assert.Equal(new[] { "Users", "Orders" }, tables.Items.Cast<string>());
                Assert.Equal(0, tables.SelectedIndex);
                // Each grid row reads column:type; the xml column profile has no row.
                Assert.Equal(new[] { "userId:int", "userName:string", "balance:decimal", "created:DateTime", "active:bool" },
                    Window.Rows(window.Get<DataGridView>("dgvFill")));
                Assert.True(window.Get<Panel>("plTg2").Enabled);

                tables.SelectedIndex = 1;
                Assert.Equal(new[] { "orderId:long", "note:string", "price:decimal", "code:Guid", "qty:short" },
                    Window.Rows(window.Get<DataGridView>("dgvFill")));

                // With the Access mapping chosen, reselecting a table leaves the grid with no
                // rows; choosing Sql again brings back all five.
                window.Get<RadioButton>("rdoAccess").Checked = true;
                tables.SelectedIndex = 0;
                Assert.Empty(Window.Rows(window.Get<DataGridView>("dgvFill")));
                window.Get<TextBox>("txtItemNote").Text = "备注";
                Assert.Empty(window.Click("btnSaveNote"));
                window.Get<RadioButton>("rdoSql").Checked = true;
                tables.SelectedIndex = 1;
                Assert.Equal(5, Window.Rows(window.Get<DataGridView>("dgvFill")).Length);

                var all = window.Get<CheckBox>("ckTable");
                all.Checked = true;
                Assert.Equal(2, tables.CheckedItems.Count);
                all.Checked = false;
                Assert.Empty(tables.CheckedItems);
            }
        }

        [Fact]
        public void ColumnsAreListedOnceWhenAnAliasTypeIsMapped()
        {
            // Copies UserSetting.xml from the output folder into a new folder, adding a
            // sysname-to-string entry at the start of the NetSqlServer section. The window then
            // starts in that folder, so it reads this copy.
            string folder = Path.Combine(standIn.Folder, "aliased");
            Directory.CreateDirectory(folder);
            string settings = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSetting.xml"));
            File.WriteAllText(Path.Combine(folder, "UserSetting.xml"),
                settings.Replace("<NetSqlServer>", "<NetSqlServer><Type><DBType>sysname</DBType><NetType>string</NetType></Type>"));
            using (var window = new Window(folder))
            {
                window.Attach(standIn.Mdf("Aliased", "create table Names(userName nvarchar(50), owner sysname)"));
                window.ListTables("Aliased");
                // The expected rows show each column exactly once, each mapped to string.
                Assert.Equal(new[] { "userName:string", "owner:string" }, Window.Rows(window.Get<DataGridView>("dgvFill")));
            }
        }
    }
}
