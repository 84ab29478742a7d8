using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using codeCreater;
using codeCreaterBLL;
using codeCreaterDAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace codeCreater.Tests
{
    [CollectionDefinition("window")]
    public class WindowCollection : ICollectionFixture<StandIn> { }

    /// <summary>
    /// Runs the SQL Server stand-in of stubs/sqlserver on port 1433 with the login of App.config,
    /// keeping its attached databases in a folder of its own.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "codeCreater-" + Guid.NewGuid().ToString("N"));
        /// <summary>The login of App.config's ConnectionString, the one the stand-in accepts.</summary>
        public readonly SqlConnectionStringBuilder Login =
            new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);
        readonly Process server;

        public StandIn()
        {
            Directory.CreateDirectory(Folder);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs/sqlserver/server.py"))) root = Path.GetDirectoryName(root);
            server = Run(string.Format("\"{0}/stubs/sqlserver/server.py\" --user \"{1}\" --password \"{2}\" --state \"{3}/attached.json\"",
                root, Login.UserID, Login.Password, Folder));
            if (server.StandardOutput.ReadLine() == null)
                throw new Exception("the stand-in did not start (is port 1433 taken?): " + server.StandardError.ReadToEnd());
        }

        static Process Run(string arguments)
        {
            return Process.Start(new ProcessStartInfo("python3", arguments)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }

        /// <summary>An .mdf for the stand-in: an SQLite file made with SQL Server type names.</summary>
        public string Mdf(string name, string sql)
        {
            string path = Path.Combine(Folder, name + ".mdf");
            var make = Run(string.Format("-c \"import sqlite3,sys; sqlite3.connect(sys.argv[1]).executescript(sys.argv[2])\" \"{0}\" \"{1}\"", path, sql));
            make.WaitForExit();
            Assert.Equal(0, make.ExitCode);
            return path;
        }

        public void Dispose()
        {
            server.Kill();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>The program's window, loaded from the output folder as the program starts it.</summary>
    public sealed class Window : IDisposable
    {
        public const string Shop = "create table Users(userId int, userName nvarchar(50), balance decimal(10,2), created datetime, active bit, profile xml);"
                                 + "create table Orders(orderId bigint, note ntext, price money, code uniqueidentifier, qty smallint)";
        public readonly Creater Form;

        /// <param name="folder">the folder it starts in, where UserSetting.xml is read; the output folder if null</param>
        public Window(string folder = null)
        {
            Environment.CurrentDirectory = folder ?? AppDomain.CurrentDomain.BaseDirectory;
            codeCreaterManager.loadXML = new LoadXML();
            Form = new Creater();
            Form.Show();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Creater).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public List<string> Click(string button)
        {
            return Messages(() => Get<Button>(button).PerformClick());
        }

        /// <summary>Runs the action, closing each message box it shows; returns their texts.</summary>
        public static List<string> Messages(Action action)
        {
            var boxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            var text = boxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            var seen = new List<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(boxType.IsInstanceOfType).Except(seen).ToList())
                    {
                        seen.Add(box);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen.Select(box => (string)text.GetValue(box)).ToList();
        }

        public static string[] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(":", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        /// <summary>Attaches an .mdf through the 附加 tab, its path typed as on Windows.</summary>
        public List<string> Attach(string path)
        {
            Get<TextBox>("txtSqlUrl").Text = path.Replace('/', '\\');
            return Click("btnAdd");
        }

        /// <summary>Connects with the configured login and lists the tables of the database.</summary>
        public void ListTables(string database)
        {
            Click("btnConnect");
            Get<ComboBox>("cboDBNames").Text = database;
            Click("btnTable");
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
