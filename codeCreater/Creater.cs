/*
 * Attaches and detaches SQL Server database files, lists a server's databases and their tables,
 * and writes one C# or Java entity class file per ticked table. The usual path runs from
 * connecting, to choosing a database, to listing tables, and then to selecting a table, which
 * fills the column grid. Notes can be saved for the class or a field, and the Generate button
 * writes the files. All database and mapping work goes through codeCreaterManager. The form itself
 * keeps the current column list and the two note dictionaries, which the handlers share. The
 * language radio buttons decide which type mappings, import text, suffix box and generator method
 * are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using codeCreaterBLL;
using codeCreaterModels;
namespace codeCreater
{
    /// <summary>
    /// The handlers share form-level state. The note dictionaries are filled by the two save
    /// buttons and read during generation, and nothing shown ever clears them. Notes saved for one
    /// table therefore stay in effect for the rest of the session.
    /// </summary>
    public class Creater : Form
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabControl tabControl2;
        private TabPage tpAdd;
        private Button btnSee;
        private Button btnAdd;
        private TextBox txtSqlUrl;
        private TabPage tpApart;
        private ComboBox cboDBName;
        private Button btnsever;
        private OpenFileDialog openFileDialog;
        private GroupBox groupBox1;
        private RadioButton rdoOracle;
        private RadioButton rdoAccess;
        private RadioButton rdoSql;
        private GroupBox SqlService;
        private Panel plDBName;
        private ComboBox cboDBNames;
        private Label label4;
        private Panel plUser;
        private TextBox txtDBPWD;
        private TextBox txtDBUser;
        private Label label3;
        private Label label2;
        private CheckBox ckDBValidate;
        private Label label1;
        private TextBox textBox1;
        private Button btnConnect;
        public string SqlType = "SqlServer";
        private CheckedListBox _checkList;
        private Button btnTable;
        private Panel plCK;
        private Label label5;
        private CheckBox ckTable;
        private Label label6;
        private DataGridView dgvFill;
        private Button btnSaveNote;
        private Button btnReading;
        private TextBox txtItemNote;
        private TextBox txtClassNote;
        private Button btnClassNote;
        private Label label8;
        private Label label7;
        private GroupBox groupBox2;
        private Panel panel1;
        private RadioButton rdonet;
        private RadioButton rdojava;
        private Label label9;
        private Panel plJava;
        private Panel plNet;
        private Label label10;
        private TextBox txtJava;
        private TextBox txtNet;
        private TabControl tabControl3;
        private TabPage tgSqlServer;
        private TabPage tgAccess;
        private TextBox txtImport;
        private Label label11;
        private DataGridView dgvSqlServer;
        private DataGridView dgvMSAccess;
        private TabPage tgOracle;
        private DataGridView dgvoracle;
        private Panel plTg2;
        private Label label12;
        private TextBox txtUsing;
        private Button btnFillUrl;
        private TextBox txtFillUrl;
        /// <summary>
        /// Backs the column grid. LoadTable replaces this list with a fresh one from the manager
        /// instead of refilling it, so the grid shows whichever list was last assigned.
        /// </summary>
        private List<ColmnsAndNetType> dgv = new List<ColmnsAndNetType>();
        /// <summary>
        /// Holds field notes keyed by the text of a selected grid cell. Only NetCreateFill reads
        /// them; the Java writer never emits field notes.
        /// </summary>
        private Dictionary<string, string> ItemsNote = new Dictionary<string, string>();
        /// <summary>
        /// Holds class notes keyed by table name. Both generators look up the table being written
        /// and emit its note as a doc comment just above the class line.
        /// </summary>
        private Dictionary<string, string> ClassNote = new Dictionary<string, string>();
        private FolderBrowserDialog folderBrowserDialog;
        /// <summary>
        /// Dispose only disposes this container when it is not null.
        /// </summary>
        private IContainer components = null;

        public Creater()
        {
            // The handlers rely on the starting state that InitializeComponent sets: which panels
            // begin disabled and which radio buttons and check boxes begin checked.
            InitializeComponent();
        }


        private void btnSee_Click(object sender, EventArgs e)
        {
            // The dialog's result is not inspected, so the text box takes whatever FileName holds
            // once the dialog closes. The designer sets its initial value to "openFileDialog".
            openFileDialog.ShowDialog();
            this.txtSqlUrl.Text = openFileDialog.FileName;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The extension test is case-sensitive and looks only at the text from the last dot,
            // so "Shop.MDF" is rejected and "a.mdf.bak" fails as well.
            int dotIndex = txtSqlUrl.Text.LastIndexOf('.');
            // Only a ".mdf" that starts at the last dot passes. The length check stops Substring
            // from running past the end when the text ends in fewer than four characters after
            // that dot. A name with no dot gives -1 and is rejected before any Substring runs.
            if (dotIndex > -1 && txtSqlUrl.Text.Length - dotIndex >= 4 && txtSqlUrl.Text.Substring(dotIndex, 4) == ".mdf")
            {
                try
                {
                    // Worked example: for "C:\data\Shop.mdf", the last backslash is at 7 and the
                    // dot at 12, so the substring runs from 8 for 12 - 7 - 1 = 4 characters and
                    // yields "Shop". The file's base name becomes the database name for the
                    // attach.
                    string dbName = txtSqlUrl.Text.Substring(txtSqlUrl.Text.LastIndexOf("\\") + 1, dotIndex - txtSqlUrl.Text.LastIndexOf("\\") - 1);
                    // On success the connect panel's database combo is refreshed. The detach combo
                    // is refreshed instead when the sub-tab changes.
                    codeCreaterManager.AddSql(dbName,txtSqlUrl.Text);
                    AddDBNames(cboDBNames,codeCreaterManager.DBNames());
                }
                catch (Exception ex)
                {
                    // On failure the exception text is shown and neither combo is changed.
                    MessageBox.Show(ex.Message);
                }
               
              
            }
            else 
                MessageBox.Show("文件类型不正确", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
          
        }

        /// <summary>
        /// Switching sub-tabs refreshes the detach list, so databases attached on the other tab
        /// show up.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            AddDBNames(cboDBName,codeCreaterManager.DBNames());
        }


        /// <summary>
        /// Replaces all items of the given combo with the list, in list order, so no entry from an
        /// earlier call survives.
        /// </summary>
        private void AddDBNames(ComboBox cbo, List<string> list)
        {
            cbo.Items.Clear();
            foreach (string dbname in list)
            {
                cbo.Items.Add(dbname);
            }
            // Selects the last entry of the fresh list. When the list is empty this sets -1, which
            // leaves nothing selected rather than throwing.
            cbo.SelectedIndex = list.Count - 1;
        }

        private void btnsever_Click(object sender, EventArgs e)
        {
            // After detaching, the list is re-read from the server, not edited locally, so it
            // matches what actually remains attached. A refused detach shows the server's message.
            try
            {
                // The detach target is the combo's trimmed text, so a name typed by hand is sent
                // as well as one picked from the list.
                codeCreaterManager.SeverSql(cboDBName.Text.Trim());
                AddDBNames(cboDBName, codeCreaterManager.DBNames());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only rdoSql is wired to this handler, but because radio buttons in one group uncheck
        /// each other, it still fires when Access or Oracle is picked.
        /// </summary>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            // The only effect is the type string stored on the manager. The form's own controls do
            // not change with the database choice.
            if (rdoSql.Checked)
            {
                codeCreaterManager.sqlType = "SqlServer";
                return;
            }
            if (rdoAccess.Checked)
            {
                codeCreaterManager.sqlType = "Access";
                return;
            }
            if (rdoOracle.Checked)
            {
                codeCreaterManager.sqlType = "Oracle";
                return;
            }
        }

        /// <summary>
        /// Runs once, when the form first loads. The three type grids are bound to the manager's
        /// mapping lists, one for each database kind.
        /// </summary>
        private void Creater_Load(object sender, EventArgs e)
        {
            // The mapping data is loaded before the grids are bound. Binding reads the .NET
            // mappings because rdonet starts checked.
            codeCreaterManager.AddXML();
            dgvSqlServer.DataSource = codeCreaterManager.NetSqltype();
            dgvMSAccess.DataSource = codeCreaterManager.NetMSAccess();
            dgvoracle.DataSource = codeCreaterManager.NetOracle();
            // Each namespace line gets a CRLF appended and is added to the existing text. Two
            // entries, A and B, therefore give "A\r\nB\r\n". This starts from the designer's empty
            // box.
            foreach (string str in codeCreaterManager.NetNamespace()) txtImport.Text += str + "\r\n";

        }

        /// <summary>
        /// Fills the connect panel's database combo. With integrated security ticked, the
        /// parameterless DBNames is called, so the server box is not read either.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {

            // Starting from an empty list means a refused login prompt still reaches AddDBNames,
            // which then clears the combo.
            List<string> listDBName = new List<string>();

            // When integrated security is ticked, the parameterless overload is used and the user
            // and password boxes are ignored.
            if (ckDBValidate.Checked)
                listDBName = codeCreaterManager.DBNames();
            else
            {
                if (this.txtDBUser.Text != string.Empty && this.txtDBPWD.Text != string.Empty)
                {
                    // Builds a SQL login for the server typed in the server text box. Both user name
                    // and password must be non-empty, or the list stays empty and the panel stays
                    // disabled.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    builder.DataSource = textBox1.Text;
                    builder.UserID = txtDBUser.Text;
                    builder.Password = txtDBPWD.Text;
                    listDBName = codeCreaterManager.DBNames(builder.ConnectionString);
                }
                else
                {
                    MessageBox.Show("用户名或密码不能为空", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // The database panel is only ever enabled here, and only when at least one name came
            // back. It is never disabled again, so a later failed connect leaves the old panel
            // usable while the combo is cleared.
            if (listDBName.Count != 0)
            {
                plDBName.Enabled = true;
            }

            AddDBNames(cboDBNames, listDBName);


        }

        /// <summary>
        /// Mirrors the check box into the credentials panel. The designer starts the box ticked and
        /// the panel disabled, so both agree from the start.
        /// </summary>
        private void ckDBValidate_CheckedChanged(object sender, EventArgs e)
        {
            if (ckDBValidate.Checked)
            {
                plUser.Enabled = false;
            }
            else
            {
                plUser.Enabled = true;
            }
        }

        /// <summary>
        /// The table names are read for the combo's current text, whether it was picked from the
        /// list or typed.
        /// </summary>
        private void btnTable_Click(object sender, EventArgs e)
        {

                // Listing tables is what unlocks the generator settings tab and the select-all
                // box. Before this, output folder, suffix and import settings cannot be edited.
                plTg2.Enabled = true;
            
            plCK.Enabled = true;
            
            // The old items and their check marks are dropped. The select-all box is not touched,
            // so its tick can stay on while every new item starts unchecked.
            _checkList.Items.Clear();
            List<string> listTable = codeCreaterManager.TableName(cboDBNames.Text);
            if (listTable.Count != 0)
            {
                foreach (string table in listTable)
                {
                    _checkList.Items.Add(table);
                }
            }
            if (_checkList.Items.Count > 0)
            {
                // Selecting the first table raises SelectedIndexChanged, which loads its columns
                // into the grid straight away.
                _checkList.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Copies the box's state onto every item by index. Items added later by btnTable do not
        /// follow the box until it is toggled again.
        /// </summary>
        private void ckTable_CheckedChanged(object sender, EventArgs e)
        {
            if (ckTable.Checked)
            {
                for (int i = 0; i < _checkList.Items.Count; i++)
                {
                    _checkList.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < _checkList.Items.Count; i++)
                {
                    _checkList.SetItemChecked(i, false);
                }
            }
        }

        private void _checkList_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadTable();
        }

        /// <summary>
        /// Rebuilds the column grid for the selected table in the chosen target language. With no
        /// table selected the grid is left empty. If neither language button is checked, the type
        /// passed on is an empty string.
        /// </summary>
        private void LoadTable()
        {
            string type = string.Empty;
            if (rdonet.Checked) type = "Net";
            else if (rdojava.Checked) type = "Java";
            dgv.Clear();
            // Resetting the DataSource before rebinding makes the grid rebind even though the list
            // is replaced.
            dgvFill.DataSource = null;
            if (_checkList.SelectedItem == null) return;
            string codeName = _checkList.SelectedItem.ToString();
            // The columns come from the database named in the combo, and the type string picks
            // which language's type names fill the NetType values.
            dgv = codeCreaterManager.getGetDbTypeByCodeType(codeName, cboDBNames.Text, type);
           
            dgvFill.DataSource = dgv;
           
        }

        private void btnSaveNote_Click(object sender, EventArgs e)
        {
            // The save only happens when three things hold: the note is non-empty after trimming,
            // a table is highlighted, and a grid cell is selected. Otherwise the handler does
            // nothing and the note text stays in the box.
            if (!string.IsNullOrEmpty(txtItemNote.Text.Trim()) && _checkList.SelectedItems.Count > 0 && dgvFill.SelectedCells.Count > 0)
            {
                // Uses the value of the first selected cell as the key, so the note attaches to
                // whatever cell is selected, not necessarily a column-name cell. A later note for
                // the same key replaces the earlier one, through the remove-then-add.
                string colName = this.dgvFill.SelectedCells[0].Value.ToString();
                string colNote = this.txtItemNote.Text.Trim();

                if (ItemsNote.ContainsKey(colName))
                {
                    ItemsNote.Remove(colName);
                }
                ItemsNote.Add(colName, colNote);
                // The box is cleared only after a save, so a rejected attempt keeps the typed
                // text.
                this.txtItemNote.Text = string.Empty;
            }
        }

        private void btnClassNote_Click(object sender, EventArgs e)
        {

            // The key is the highlighted table (SelectedItem). Its check mark does not matter.
            if (!string.IsNullOrEmpty(txtClassNote.Text.Trim()) && _checkList.SelectedItems.Count > 0)
            {
                string tableName = this._checkList.SelectedItem.ToString();
                string tableNote = this.txtClassNote.Text.Trim();
                // At most one class note is kept per table name; saving again overwrites it.
                if (ClassNote.ContainsKey(tableName))
                {
                    ClassNote.Remove(tableName);
                }
                ClassNote.Add(tableName, tableNote);
                this.txtClassNote.Text = string.Empty;
            
            }

        }

        /// <summary>
        /// Both language buttons share this handler, so it runs once for the button being unchecked
        /// and once for the button being checked. Each run reloads the type tables, replaces the
        /// import text and rebuilds the column grid.
        /// </summary>
        private void rdonet_CheckedChanged(object sender, EventArgs e)
        {

            // The radio buttons have already updated when either run happens, so both runs see the
            // same rdonet state and take the same branch. The else branch covers any time Java is
            // the chosen language.
            if (rdonet.Checked)
            {
                plNet.Enabled = true;
                // Only the suffix box for the active language stays editable. The generators read
                // txtNet or txtJava to match.
                plJava.Enabled = false;
                // Clearing each DataSource first forces the grids to rebind to the new language's
                // mappings.
                dgvSqlServer.DataSource = null;
                dgvMSAccess.DataSource = null;
                dgvoracle.DataSource = null;
                this.txtImport.Text = "";
                dgvSqlServer.DataSource = codeCreaterManager.NetSqltype();
                dgvMSAccess.DataSource = codeCreaterManager.NetMSAccess();
                dgvoracle.DataSource = codeCreaterManager.NetOracle();
                foreach (string str in codeCreaterManager.NetNamespace()) txtImport.Text += str + "\r\n";
                // LoadTable reads rdonet again, so the column grid switches to the new language's
                // type names for the highlighted table.
                LoadTable();
            }
            else
            {
                plJava.Enabled = true;
                plNet.Enabled = false;

                dgvSqlServer.DataSource = null;
                dgvMSAccess.DataSource = null;
                dgvoracle.DataSource = null;
                this.txtImport.Text = "";
                dgvSqlServer.DataSource = codeCreaterManager.JavaSqltype();
                dgvMSAccess.DataSource = codeCreaterManager.JavaMSAccess();
                dgvoracle.DataSource = codeCreaterManager.JavaOracle();
                // The import box is replaced with the Java import lines. Any edits made to it
                // earlier are lost whenever the language changes.
                foreach (string str in codeCreaterManager.JavaImport()) txtImport.Text += str + "\r\n";

                LoadTable();
            }

        }

        private void btnReading_Click(object sender, EventArgs e)
        {
            // An empty namespace box blocks generation entirely. The check is not trimmed, so a
            // box holding only spaces passes.
            if (!string.IsNullOrEmpty(this.txtUsing.Text))
            {
                try
                {
                    // Generates one file per checked table. The highlighted table does not count
                    // unless it is also ticked. Columns are fetched again per table and are not
                    // taken from the grid.
                    foreach (string tableName in this._checkList.CheckedItems)
                    {
                        if (rdonet.Checked)
                        {
                            // The suffix comes from txtNet. With the designer default "Info",
                            // table "User" becomes class UserInfo in UserInfo.cs.
                            NetCreateFill(codeCreaterManager.getGetDbTypeByCodeType(tableName, this.cboDBNames.Text, "Net"), tableName, txtNet.Text);
                        }
                        else if (rdojava.Checked)
                        {
                            // The suffix comes from txtJava. With the default "Bean", table "User"
                            // becomes UserBean.java.
                            JavaCreateFill(codeCreaterManager.getGetDbTypeByCodeType(tableName, this.cboDBNames.Text, "Java"), tableName, txtJava.Text);
                        }
                    }
                    MessageBox.Show("生成完毕", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // The first exception ends the loop. Files written for earlier tables stay on
                    // disk, and the rest are skipped.
                    MessageBox.Show("请关闭后在运行\r\n" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                MessageBox.Show("命名空间或导包不能为空", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes a Java bean named table name plus suffix. It needs at least one column, because
        /// the first column is written before the loop that adds the rest. FileMode.Create
        /// overwrites an existing file of the same name.
        /// </summary>
        private void JavaCreateFill(List<ColmnsAndNetType> ColumnList, string className, string postfix)
        {
            // A folder typed or browsed on the settings tab wins over the stored default folder.
            string URL = codeCreaterManager.LoadFillUrl();
            if (!string.IsNullOrEmpty(this.txtFillUrl.Text))
            {
                URL = this.txtFillUrl.Text;
            }
            using FileStream fileStream = new FileStream(URL + "\\" + className + postfix + ".java", FileMode.Create);
            using StreamWriter createFile = new StreamWriter(fileStream, new UTF8Encoding(false));
            createFile.WriteLine("package " + this.txtUsing.Text + ";");
            // WriteLine adds its own line break after the two CRLFs, which leaves blank lines
            // between the package line and the imports.
            createFile.WriteLine("\r\n\r\n" );
            // The import box is written as is, so its contents must already be valid Java import
            // lines for a Java run.
            createFile.WriteLine(this.txtImport.Text);//导包
            // Dictionary keys are unique, so at most one note matches the class name and at most
            // one Javadoc block is written.
            foreach(string tableName in ClassNote.Keys)
            {
                if (className == tableName)
                { 
                    createFile.WriteLine("/**\r\n\t* "+ClassNote[tableName]+"\r\n\t*/");
                }
            }
            createFile.WriteLine("public class " + className + postfix + "{");
            //写入字段
            for (int i = 0; i < ColumnList.Count; i++)
            {
                // In this method NetType holds Java type names, because the columns were fetched
                // with the "Java" type string.
                createFile.WriteLine("\tprivate " + ColumnList[i].NetType + " " + ColumnList[i].Columns + ";");
            }
            createFile.WriteLine("\r\n");
            //写入构造函数
            createFile.WriteLine("\tpublic " + className + postfix + "(){}");
            createFile.WriteLine("\r\n");
            createFile.WriteLine("\tpublic " + className + postfix + "(");
            // The first parameter has no leading comma and each later one gets ",", so the
            // parameter list stays valid Java.
            createFile.WriteLine("\t\t" + ColumnList[0].NetType + " " + ColumnList[0].Columns);
            for (int i = 1; i < ColumnList.Count; i++)
            {
                createFile.WriteLine("\t\t," + ColumnList[i].NetType + " " + ColumnList[i].Columns );
            }
            createFile.WriteLine("\t\t){");
            for (int i = 0; i < ColumnList.Count; i++)
            {
                // Each constructor parameter shares its field's name, so "this." is what makes the
                // assignment go to the field.
                createFile.WriteLine("\t\t\t this." + ColumnList[i].Columns + " =  " + ColumnList[i].Columns + ";");
            }
            createFile.WriteLine("\t\t}");
            createFile.WriteLine("\r\n\r\n");
            //页面属性
            for (int i = 0; i < ColumnList.Count; i++)
            {
                
                // Getter and setter names upper-case only the first character of the column name,
                // so "userName" becomes getUserName. The column name must be non-empty or
                // Substring(0, 1) throws.
                createFile.WriteLine("\t\tpublic " + ColumnList[i].NetType + " get" + ColumnList[i].Columns.Substring(0, 1).ToUpper() + ColumnList[i].Columns.Substring(1) + "(){");
                createFile.WriteLine("\t\t\t return " + ColumnList[i].Columns + ";");
                createFile.WriteLine("\t\t}");
                createFile.WriteLine("\t\tpublic void set" + ColumnList[i].Columns.Substring(0, 1).ToUpper() + ColumnList[i].Columns.Substring(1) + "(" + ColumnList[i].NetType + " " + ColumnList[i].Columns + "){");
                createFile.WriteLine("\t\t\t this." + ColumnList[i].Columns + " = " + ColumnList[i].Columns + ";");
                createFile.WriteLine("\t\t}");
          
            }
            // The using declarations dispose the writer and then the stream when the method
            // returns. This flushes the buffered text to the file.
            createFile.WriteLine("}");
        }


        /// <summary>
        /// Writes a C# class named table name plus suffix, with a backing field "_column" and a
        /// property per column. It needs at least one column, and it overwrites an existing file.
        /// </summary>
        private void NetCreateFill(List<ColmnsAndNetType> ColumnList, string className, string postfix)
        {
            // The folder rule matches the Java writer: a non-empty txtFillUrl wins over the stored
            // default.
            string URL = codeCreaterManager.LoadFillUrl();
            if (!string.IsNullOrEmpty(this.txtFillUrl.Text))
            {
                URL = this.txtFillUrl.Text;
            }
            using FileStream fileStream = new FileStream(URL + "\\" + className + postfix + ".cs", FileMode.Create);
            using StreamWriter createFile = new StreamWriter(fileStream, Encoding.UTF8);

            // The import box goes first, above the namespace, so for a .NET run it has to hold
            // using lines.
            createFile.WriteLine(this.txtImport.Text);
            createFile.WriteLine("\r\n\r\n");
            // The namespace comes straight from txtUsing. Its braces are closed by the final two
            // WriteLine calls.
            createFile.WriteLine("namespace " + this.txtUsing.Text + "\r\n{");//命名空间

            foreach (string tableName in ClassNote.Keys)
            {


                if (className == tableName)
                {
                    createFile.WriteLine("\t/// <summary>\r\n\t/// " + ClassNote[tableName] + "\r\n\t/// </summary>");
                }
            
            }
            // The class is named table plus suffix, for example UserInfo, and the constructors
            // below must use the same name.
            createFile.WriteLine("\tpublic class " + className + postfix + "\r\n\t{");//类定义

            //构造函序
            createFile.WriteLine("\t\tpublic " + className + postfix + "(){}");
            // Builds the constructor parameter list with the first column seeded and each
            // later one preceded by a comma, so there is never a stray leading or trailing
            // comma.
            string Parameter = ColumnList[0].NetType + " " + ColumnList[0].Columns;
            for (int i = 1; i < ColumnList.Count; i++)
            {
                Parameter += ",\r\n\t\t\t\t" + ColumnList[i].NetType + " " + ColumnList[i].Columns;
            }
            // For columns "int id" and "string name" this writes "public UserInfo(int id,"
            // followed by a line break and "string name)", plus the opening brace line.
            createFile.WriteLine("\t\tpublic " + className + postfix + "("+Parameter+")\r\n\t\t{");
            for (int i = 0; i < ColumnList.Count; i++)
            {
                // The constructor assigns the underscore fields declared just below it. C# allows
                // fields to be declared after the members that use them.
                createFile.WriteLine("\t\t\tthis._" + ColumnList[i].Columns + " = " + ColumnList[i].Columns + ";");
            }
            createFile.WriteLine("\t\t}");
            //写入该类字段

            for (int i = 0; i < ColumnList.Count; i++)
            {
                createFile.WriteLine("\t\tprivate " + ColumnList[i].NetType + " _" + ColumnList[i].Columns + ";");
            }
            //属性
            for (int i = 0; i < ColumnList.Count; i++)
            {
                // A field note applies to every table that has a column of that name, because
                // notes are keyed by column name alone.
                foreach (string colName in ItemsNote.Keys)
                {
                    if (colName == ColumnList[i].Columns)
                    {
                        // The note goes directly above the property for that column, not above its
                        // backing field.
                        createFile.WriteLine("\t\t/// <summary>\r\n\t\t/// " + ItemsNote[colName] + "\r\n\t\t/// </summary>");
                    }
                }
                
                // The property name upper-cases the first letter of the column name. Its backing
                // field keeps the original name with an underscore, so the two cannot clash even
                // when the column already starts upper-case.
                createFile.WriteLine("\t\tpublic " + ColumnList[i].NetType + " " + ColumnList[i].Columns.Substring(0, 1).ToUpper() + ColumnList[i].Columns.Substring(1) + "\r\n\t\t{\r\n\t\t\tget{ return _" + ColumnList[i].Columns + "; }\r\n\t\t\tset{ _" + ColumnList[i].Columns + "=value; }\r\n\t\t}");
            }
         

            // Closes the class, and the next line closes the namespace opened earlier.
            createFile.WriteLine("\t}");

            createFile.WriteLine("}");
        }

        private void btnFillUrl_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.ShowDialog();
            // As with the file dialog, the result is not checked, so the box takes SelectedPath
            // whether or not a folder was chosen.
            this.txtFillUrl.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Standard form disposal: owned components are released only on an explicit dispose, then
        /// the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout that sets the state the handlers depend on. plDBName, plCK, plTg2,
        /// plUser and plJava start disabled. rdoSql, rdonet and ckDBValidate start checked. The
        /// server box starts as "." and the suffix boxes as "Info" and "Bean". Only rdoSql and the
        /// two language buttons have CheckedChanged handlers. The form's BackColor equals its
        /// TransparencyKey, so bare form areas draw as transparent.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.txtUsing = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnClassNote = new System.Windows.Forms.Button();
            this.btnSaveNote = new System.Windows.Forms.Button();
            this.btnReading = new System.Windows.Forms.Button();
            this.txtItemNote = new System.Windows.Forms.TextBox();
            this.txtClassNote = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dgvFill = new System.Windows.Forms.DataGridView();
            this.plCK = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.ckTable = new System.Windows.Forms.CheckBox();
            this._checkList = new System.Windows.Forms.CheckedListBox();
            this.SqlService = new System.Windows.Forms.GroupBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.plDBName = new System.Windows.Forms.Panel();
            this.btnTable = new System.Windows.Forms.Button();
            this.cboDBNames = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.plUser = new System.Windows.Forms.Panel();
            this.txtDBPWD = new System.Windows.Forms.TextBox();
            this.txtDBUser = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ckDBValidate = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoOracle = new System.Windows.Forms.RadioButton();
            this.rdoAccess = new System.Windows.Forms.RadioButton();
            this.rdoSql = new System.Windows.Forms.RadioButton();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tpAdd = new System.Windows.Forms.TabPage();
            this.btnSee = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtSqlUrl = new System.Windows.Forms.TextBox();
            this.tpApart = new System.Windows.Forms.TabPage();
            this.cboDBName = new System.Windows.Forms.ComboBox();
            this.btnsever = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.plTg2 = new System.Windows.Forms.Panel();
            this.btnFillUrl = new System.Windows.Forms.Button();
            this.txtFillUrl = new System.Windows.Forms.TextBox();
            this.txtImport = new System.Windows.Forms.TextBox();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tgSqlServer = new System.Windows.Forms.TabPage();
            this.dgvSqlServer = new System.Windows.Forms.DataGridView();
            this.tgAccess = new System.Windows.Forms.TabPage();
            this.dgvMSAccess = new System.Windows.Forms.DataGridView();
            this.tgOracle = new System.Windows.Forms.TabPage();
            this.dgvoracle = new System.Windows.Forms.DataGridView();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdonet = new System.Windows.Forms.RadioButton();
            this.rdojava = new System.Windows.Forms.RadioButton();
            this.plNet = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtNet = new System.Windows.Forms.TextBox();
            this.plJava = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtJava = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFill)).BeginInit();
            this.plCK.SuspendLayout();
            this.SqlService.SuspendLayout();
            this.plDBName.SuspendLayout();
            this.plUser.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tpAdd.SuspendLayout();
            this.tpApart.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.plTg2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tgSqlServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSqlServer)).BeginInit();
            this.tgAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMSAccess)).BeginInit();
            this.tgOracle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvoracle)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.plNet.SuspendLayout();
            this.plJava.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("华文新魏", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(664, 506);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Silver;
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.txtUsing);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.btnClassNote);
            this.tabPage1.Controls.Add(this.btnSaveNote);
            this.tabPage1.Controls.Add(this.btnReading);
            this.tabPage1.Controls.Add(this.txtItemNote);
            this.tabPage1.Controls.Add(this.txtClassNote);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.dgvFill);
            this.tabPage1.Controls.Add(this.plCK);
            this.tabPage1.Controls.Add(this._checkList);
            this.tabPage1.Controls.Add(this.SqlService);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(656, 481);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "代码生成";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label12.Location = new System.Drawing.Point(8, 452);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 12);
            this.label12.TabIndex = 18;
            this.label12.Text = "命名空间/导包";
            // 
            // txtUsing
            // 
            this.txtUsing.Location = new System.Drawing.Point(97, 449);
            this.txtUsing.Name = "txtUsing";
            this.txtUsing.Size = new System.Drawing.Size(350, 21);
            this.txtUsing.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(482, 242);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 16;
            this.label8.Text = "类注释";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(482, 346);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "字段注释";
            // 
            // btnClassNote
            // 
            this.btnClassNote.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClassNote.Location = new System.Drawing.Point(600, 314);
            this.btnClassNote.Name = "btnClassNote";
            this.btnClassNote.Size = new System.Drawing.Size(40, 20);
            this.btnClassNote.TabIndex = 14;
            this.btnClassNote.Text = "save";
            this.btnClassNote.UseVisualStyleBackColor = true;
            this.btnClassNote.Click += new System.EventHandler(this.btnClassNote_Click);
            // 
            // btnSaveNote
            // 
            this.btnSaveNote.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveNote.Location = new System.Drawing.Point(600, 414);
            this.btnSaveNote.Name = "btnSaveNote";
            this.btnSaveNote.Size = new System.Drawing.Size(40, 20);
            this.btnSaveNote.TabIndex = 13;
            this.btnSaveNote.Text = "save";
            this.btnSaveNote.UseVisualStyleBackColor = true;
            this.btnSaveNote.Click += new System.EventHandler(this.btnSaveNote_Click);
            // 
            // btnReading
            // 
            this.btnReading.Location = new System.Drawing.Point(484, 452);
            this.btnReading.Name = "btnReading";
            this.btnReading.Size = new System.Drawing.Size(145, 23);
            this.btnReading.TabIndex = 11;
            this.btnReading.Text = "生成实体类";
            this.btnReading.UseVisualStyleBackColor = true;
            this.btnReading.Click += new System.EventHandler(this.btnReading_Click);
            // 
            // txtItemNote
            // 
            this.txtItemNote.Location = new System.Drawing.Point(484, 372);
            this.txtItemNote.Multiline = true;
            this.txtItemNote.Name = "txtItemNote";
            this.txtItemNote.Size = new System.Drawing.Size(156, 62);
            this.txtItemNote.TabIndex = 10;
            // 
            // txtClassNote
            // 
            this.txtClassNote.Location = new System.Drawing.Point(484, 270);
            this.txtClassNote.Multiline = true;
            this.txtClassNote.Name = "txtClassNote";
            this.txtClassNote.Size = new System.Drawing.Size(156, 64);
            this.txtClassNote.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(261, 243);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "表相关实体类结构";
            // 
            // dgvFill
            // 
            this.dgvFill.AllowUserToAddRows = false;
            this.dgvFill.AllowUserToDeleteRows = false;
            this.dgvFill.AllowUserToOrderColumns = true;
            this.dgvFill.AllowUserToResizeColumns = false;
            this.dgvFill.AllowUserToResizeRows = false;
            this.dgvFill.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFill.BackgroundColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.dgvFill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFill.GridColor = System.Drawing.SystemColors.ControlText;
            this.dgvFill.Location = new System.Drawing.Point(217, 270);
            this.dgvFill.Name = "dgvFill";
            this.dgvFill.ReadOnly = true;
            this.dgvFill.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFill.RowHeadersVisible = false;
            this.dgvFill.RowTemplate.Height = 23;
            this.dgvFill.Size = new System.Drawing.Size(220, 164);
            this.dgvFill.TabIndex = 7;
            // 
            // plCK
            // 
            this.plCK.Controls.Add(this.label5);
            this.plCK.Controls.Add(this.ckTable);
            this.plCK.Enabled = false;
            this.plCK.Location = new System.Drawing.Point(4, 229);
            this.plCK.Name = "plCK";
            this.plCK.Size = new System.Drawing.Size(191, 35);
            this.plCK.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Location = new System.Drawing.Point(12, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(149, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "SqlService表 全选/全不选";
            // 
            // ckTable
            // 
            this.ckTable.AutoSize = true;
            this.ckTable.Location = new System.Drawing.Point(167, 11);
            this.ckTable.Name = "ckTable";
            this.ckTable.Size = new System.Drawing.Size(15, 14);
            this.ckTable.TabIndex = 5;
            this.ckTable.UseVisualStyleBackColor = true;
            this.ckTable.CheckedChanged += new System.EventHandler(this.ckTable_CheckedChanged);
            // 
            // _checkList
            // 
            this._checkList.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this._checkList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._checkList.FormattingEnabled = true;
            this._checkList.Location = new System.Drawing.Point(10, 270);
            this._checkList.Name = "_checkList";
            this._checkList.Size = new System.Drawing.Size(168, 164);
            this._checkList.TabIndex = 3;
            this._checkList.SelectedIndexChanged += new System.EventHandler(this._checkList_SelectedIndexChanged);
            // 
            // SqlService
            // 
            this.SqlService.Controls.Add(this.btnConnect);
            this.SqlService.Controls.Add(this.plDBName);
            this.SqlService.Controls.Add(this.plUser);
            this.SqlService.Controls.Add(this.ckDBValidate);
            this.SqlService.Controls.Add(this.label1);
            this.SqlService.Controls.Add(this.textBox1);
            this.SqlService.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SqlService.Location = new System.Drawing.Point(10, 122);
            this.SqlService.Name = "SqlService";
            this.SqlService.Size = new System.Drawing.Size(636, 107);
            this.SqlService.TabIndex = 2;
            this.SqlService.TabStop = false;
            this.SqlService.Text = "SqlServer数据库";
            // 
            // btnConnect
            // 
            this.btnConnect.Font = new System.Drawing.Font("华文新魏", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnConnect.Location = new System.Drawing.Point(429, 68);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(190, 23);
            this.btnConnect.TabIndex = 5;
            this.btnConnect.Text = "连接数据库";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // plDBName
            // 
            this.plDBName.Controls.Add(this.btnTable);
            this.plDBName.Controls.Add(this.cboDBNames);
            this.plDBName.Controls.Add(this.label4);
            this.plDBName.Enabled = false;
            this.plDBName.Location = new System.Drawing.Point(6, 61);
            this.plDBName.Name = "plDBName";
            this.plDBName.Size = new System.Drawing.Size(380, 40);
            this.plDBName.TabIndex = 4;
            // 
            // btnTable
            // 
            this.btnTable.Font = new System.Drawing.Font("华文新魏", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTable.Location = new System.Drawing.Point(268, 9);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new System.Drawing.Size(109, 23);
            this.btnTable.TabIndex = 4;
            this.btnTable.Text = "显示数据库表";
            this.btnTable.UseVisualStyleBackColor = true;
            this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
            // 
            // cboDBNames
            // 
            this.cboDBNames.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.cboDBNames.FormattingEnabled = true;
            this.cboDBNames.Location = new System.Drawing.Point(71, 10);
            this.cboDBNames.Name = "cboDBNames";
            this.cboDBNames.Size = new System.Drawing.Size(191, 20);
            this.cboDBNames.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Location = new System.Drawing.Point(10, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "数据库名：";
            // 
            // plUser
            // 
            this.plUser.Controls.Add(this.txtDBPWD);
            this.plUser.Controls.Add(this.txtDBUser);
            this.plUser.Controls.Add(this.label3);
            this.plUser.Controls.Add(this.label2);
            this.plUser.Enabled = false;
            this.plUser.Location = new System.Drawing.Point(286, 14);
            this.plUser.Name = "plUser";
            this.plUser.Size = new System.Drawing.Size(344, 38);
            this.plUser.TabIndex = 3;
            // 
            // txtDBPWD
            // 
            this.txtDBPWD.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.txtDBPWD.Location = new System.Drawing.Point(233, 6);
            this.txtDBPWD.Name = "txtDBPWD";
            this.txtDBPWD.Size = new System.Drawing.Size(100, 21);
            this.txtDBPWD.TabIndex = 5;
            // 
            // txtDBUser
            // 
            this.txtDBUser.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.txtDBUser.Location = new System.Drawing.Point(80, 6);
            this.txtDBUser.Name = "txtDBUser";
            this.txtDBUser.Size = new System.Drawing.Size(100, 21);
            this.txtDBUser.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(21, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(186, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "密码：";
            // 
            // ckDBValidate
            // 
            this.ckDBValidate.AutoSize = true;
            this.ckDBValidate.Checked = true;
            this.ckDBValidate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDBValidate.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ckDBValidate.Location = new System.Drawing.Point(184, 24);
            this.ckDBValidate.Name = "ckDBValidate";
            this.ckDBValidate.Size = new System.Drawing.Size(96, 16);
            this.ckDBValidate.TabIndex = 2;
            this.ckDBValidate.Text = "集成安全验证";
            this.ckDBValidate.UseVisualStyleBackColor = true;
            this.ckDBValidate.CheckedChanged += new System.EventHandler(this.ckDBValidate_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(16, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "服务器：";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.textBox1.Location = new System.Drawing.Point(77, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = ".";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoOracle);
            this.groupBox1.Controls.Add(this.rdoAccess);
            this.groupBox1.Controls.Add(this.rdoSql);
            this.groupBox1.Location = new System.Drawing.Point(6, 79);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(644, 36);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据库选择";
            // 
            // rdoOracle
            // 
            this.rdoOracle.AutoSize = true;
            this.rdoOracle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoOracle.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rdoOracle.Location = new System.Drawing.Point(439, 15);
            this.rdoOracle.Name = "rdoOracle";
            this.rdoOracle.Size = new System.Drawing.Size(59, 16);
            this.rdoOracle.TabIndex = 2;
            this.rdoOracle.TabStop = true;
            this.rdoOracle.Text = "Oracle";
            this.rdoOracle.UseVisualStyleBackColor = true;
            // 
            // rdoAccess
            // 
            this.rdoAccess.AutoSize = true;
            this.rdoAccess.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoAccess.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rdoAccess.Location = new System.Drawing.Point(249, 15);
            this.rdoAccess.Name = "rdoAccess";
            this.rdoAccess.Size = new System.Drawing.Size(59, 16);
            this.rdoAccess.TabIndex = 1;
            this.rdoAccess.TabStop = true;
            this.rdoAccess.Text = "Access";
            this.rdoAccess.UseVisualStyleBackColor = true;
            // 
            // rdoSql
            // 
            this.rdoSql.AutoSize = true;
            this.rdoSql.Checked = true;
            this.rdoSql.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSql.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rdoSql.Location = new System.Drawing.Point(39, 15);
            this.rdoSql.Name = "rdoSql";
            this.rdoSql.Size = new System.Drawing.Size(77, 16);
            this.rdoSql.TabIndex = 0;
            this.rdoSql.TabStop = true;
            this.rdoSql.Text = "SqlServer";
            this.rdoSql.UseVisualStyleBackColor = true;
            this.rdoSql.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tpAdd);
            this.tabControl2.Controls.Add(this.tpApart);
            this.tabControl2.Location = new System.Drawing.Point(6, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(644, 67);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tpAdd
            // 
            this.tpAdd.BackColor = System.Drawing.Color.Gainsboro;
            this.tpAdd.Controls.Add(this.btnSee);
            this.tpAdd.Controls.Add(this.btnAdd);
            this.tpAdd.Controls.Add(this.txtSqlUrl);
            this.tpAdd.Location = new System.Drawing.Point(4, 21);
            this.tpAdd.Name = "tpAdd";
            this.tpAdd.Padding = new System.Windows.Forms.Padding(3);
            this.tpAdd.Size = new System.Drawing.Size(636, 42);
            this.tpAdd.TabIndex = 0;
            this.tpAdd.Text = "附加";
            // 
            // btnSee
            // 
            this.btnSee.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSee.Location = new System.Drawing.Point(387, 9);
            this.btnSee.Name = "btnSee";
            this.btnSee.Size = new System.Drawing.Size(75, 23);
            this.btnSee.TabIndex = 2;
            this.btnSee.Text = "浏览....";
            this.btnSee.UseVisualStyleBackColor = true;
            this.btnSee.Click += new System.EventHandler(this.btnSee_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Location = new System.Drawing.Point(468, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "附加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtSqlUrl
            // 
            this.txtSqlUrl.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.txtSqlUrl.Location = new System.Drawing.Point(35, 11);
            this.txtSqlUrl.Name = "txtSqlUrl";
            this.txtSqlUrl.Size = new System.Drawing.Size(346, 21);
            this.txtSqlUrl.TabIndex = 0;
            // 
            // tpApart
            // 
            this.tpApart.BackColor = System.Drawing.Color.Gainsboro;
            this.tpApart.Controls.Add(this.cboDBName);
            this.tpApart.Controls.Add(this.btnsever);
            this.tpApart.Location = new System.Drawing.Point(4, 21);
            this.tpApart.Name = "tpApart";
            this.tpApart.Padding = new System.Windows.Forms.Padding(3);
            this.tpApart.Size = new System.Drawing.Size(636, 42);
            this.tpApart.TabIndex = 1;
            this.tpApart.Text = "分离";
            // 
            // cboDBName
            // 
            this.cboDBName.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.cboDBName.FormattingEnabled = true;
            this.cboDBName.Location = new System.Drawing.Point(111, 11);
            this.cboDBName.Name = "cboDBName";
            this.cboDBName.Size = new System.Drawing.Size(191, 20);
            this.cboDBName.TabIndex = 2;
            // 
            // btnsever
            // 
            this.btnsever.ForeColor = System.Drawing.Color.Black;
            this.btnsever.Location = new System.Drawing.Point(352, 10);
            this.btnsever.Name = "btnsever";
            this.btnsever.Size = new System.Drawing.Size(75, 23);
            this.btnsever.TabIndex = 1;
            this.btnsever.Text = "分离";
            this.btnsever.UseVisualStyleBackColor = true;
            this.btnsever.Click += new System.EventHandler(this.btnsever_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Silver;
            this.tabPage2.Controls.Add(this.plTg2);
            this.tabPage2.Font = new System.Drawing.Font("华文新魏", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(656, 481);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "后台管理";
            // 
            // plTg2
            // 
            this.plTg2.Controls.Add(this.btnFillUrl);
            this.plTg2.Controls.Add(this.txtFillUrl);
            this.plTg2.Controls.Add(this.txtImport);
            this.plTg2.Controls.Add(this.tabControl3);
            this.plTg2.Controls.Add(this.label11);
            this.plTg2.Controls.Add(this.groupBox2);
            this.plTg2.Controls.Add(this.plNet);
            this.plTg2.Controls.Add(this.plJava);
            this.plTg2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plTg2.Enabled = false;
            this.plTg2.Location = new System.Drawing.Point(3, 3);
            this.plTg2.Name = "plTg2";
            this.plTg2.Size = new System.Drawing.Size(650, 475);
            this.plTg2.TabIndex = 8;
            // 
            // btnFillUrl
            // 
            this.btnFillUrl.Location = new System.Drawing.Point(452, 408);
            this.btnFillUrl.Name = "btnFillUrl";
            this.btnFillUrl.Size = new System.Drawing.Size(165, 23);
            this.btnFillUrl.TabIndex = 9;
            this.btnFillUrl.Text = "浏览文件保存路径";
            this.btnFillUrl.UseVisualStyleBackColor = true;
            this.btnFillUrl.Click += new System.EventHandler(this.btnFillUrl_Click);
            // 
            // txtFillUrl
            // 
            this.txtFillUrl.Location = new System.Drawing.Point(16, 411);
            this.txtFillUrl.Name = "txtFillUrl";
            this.txtFillUrl.Size = new System.Drawing.Size(406, 20);
            this.txtFillUrl.TabIndex = 8;
            // 
            // txtImport
            // 
            this.txtImport.Location = new System.Drawing.Point(9, 201);
            this.txtImport.Multiline = true;
            this.txtImport.Name = "txtImport";
            this.txtImport.Size = new System.Drawing.Size(263, 121);
            this.txtImport.TabIndex = 6;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tgSqlServer);
            this.tabControl3.Controls.Add(this.tgAccess);
            this.tabControl3.Controls.Add(this.tgOracle);
            this.tabControl3.Location = new System.Drawing.Point(358, 18);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(289, 336);
            this.tabControl3.TabIndex = 7;
            // 
            // tgSqlServer
            // 
            this.tgSqlServer.Controls.Add(this.dgvSqlServer);
            this.tgSqlServer.Location = new System.Drawing.Point(4, 21);
            this.tgSqlServer.Name = "tgSqlServer";
            this.tgSqlServer.Padding = new System.Windows.Forms.Padding(3);
            this.tgSqlServer.Size = new System.Drawing.Size(281, 311);
            this.tgSqlServer.TabIndex = 0;
            this.tgSqlServer.Text = "SqlServer";
            this.tgSqlServer.UseVisualStyleBackColor = true;
            // 
            // dgvSqlServer
            // 
            this.dgvSqlServer.AllowUserToAddRows = false;
            this.dgvSqlServer.AllowUserToDeleteRows = false;
            this.dgvSqlServer.AllowUserToResizeColumns = false;
            this.dgvSqlServer.AllowUserToResizeRows = false;
            this.dgvSqlServer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSqlServer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSqlServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSqlServer.Location = new System.Drawing.Point(3, 3);
            this.dgvSqlServer.Name = "dgvSqlServer";
            this.dgvSqlServer.ReadOnly = true;
            this.dgvSqlServer.RowHeadersVisible = false;
            this.dgvSqlServer.RowTemplate.Height = 23;
            this.dgvSqlServer.Size = new System.Drawing.Size(275, 305);
            this.dgvSqlServer.TabIndex = 0;
            // 
            // tgAccess
            // 
            this.tgAccess.Controls.Add(this.dgvMSAccess);
            this.tgAccess.Location = new System.Drawing.Point(4, 21);
            this.tgAccess.Name = "tgAccess";
            this.tgAccess.Padding = new System.Windows.Forms.Padding(3);
            this.tgAccess.Size = new System.Drawing.Size(281, 311);
            this.tgAccess.TabIndex = 1;
            this.tgAccess.Text = "MSAccess";
            this.tgAccess.UseVisualStyleBackColor = true;
            // 
            // dgvMSAccess
            // 
            this.dgvMSAccess.AllowUserToAddRows = false;
            this.dgvMSAccess.AllowUserToDeleteRows = false;
            this.dgvMSAccess.AllowUserToResizeColumns = false;
            this.dgvMSAccess.AllowUserToResizeRows = false;
            this.dgvMSAccess.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMSAccess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMSAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMSAccess.Location = new System.Drawing.Point(3, 3);
            this.dgvMSAccess.Name = "dgvMSAccess";
            this.dgvMSAccess.ReadOnly = true;
            this.dgvMSAccess.RowHeadersVisible = false;
            this.dgvMSAccess.RowTemplate.Height = 23;
            this.dgvMSAccess.Size = new System.Drawing.Size(275, 305);
            this.dgvMSAccess.TabIndex = 1;
            // 
            // tgOracle
            // 
            this.tgOracle.Controls.Add(this.dgvoracle);
            this.tgOracle.Location = new System.Drawing.Point(4, 21);
            this.tgOracle.Name = "tgOracle";
            this.tgOracle.Size = new System.Drawing.Size(281, 311);
            this.tgOracle.TabIndex = 2;
            this.tgOracle.Text = "Oracle";
            this.tgOracle.UseVisualStyleBackColor = true;
            // 
            // dgvoracle
            // 
            this.dgvoracle.AllowUserToAddRows = false;
            this.dgvoracle.AllowUserToDeleteRows = false;
            this.dgvoracle.AllowUserToResizeColumns = false;
            this.dgvoracle.AllowUserToResizeRows = false;
            this.dgvoracle.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvoracle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvoracle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvoracle.Location = new System.Drawing.Point(0, 0);
            this.dgvoracle.Name = "dgvoracle";
            this.dgvoracle.ReadOnly = true;
            this.dgvoracle.RowHeadersVisible = false;
            this.dgvoracle.RowTemplate.Height = 23;
            this.dgvoracle.Size = new System.Drawing.Size(281, 311);
            this.dgvoracle.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 177);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "命名空间/导入包";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(330, 65);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "实体类选择";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdonet);
            this.panel1.Controls.Add(this.rdojava);
            this.panel1.Location = new System.Drawing.Point(6, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 41);
            this.panel1.TabIndex = 2;
            // 
            // rdonet
            // 
            this.rdonet.AutoSize = true;
            this.rdonet.Checked = true;
            this.rdonet.Location = new System.Drawing.Point(27, 14);
            this.rdonet.Name = "rdonet";
            this.rdonet.Size = new System.Drawing.Size(92, 16);
            this.rdonet.TabIndex = 0;
            this.rdonet.TabStop = true;
            this.rdonet.Text = ".NET实体类";
            this.rdonet.UseVisualStyleBackColor = true;
            this.rdonet.CheckedChanged += new System.EventHandler(this.rdonet_CheckedChanged);
            // 
            // rdojava
            // 
            this.rdojava.AutoSize = true;
            this.rdojava.Location = new System.Drawing.Point(157, 14);
            this.rdojava.Name = "rdojava";
            this.rdojava.Size = new System.Drawing.Size(89, 16);
            this.rdojava.TabIndex = 1;
            this.rdojava.Text = "Java实体类";
            this.rdojava.UseVisualStyleBackColor = true;
            this.rdojava.CheckedChanged += new System.EventHandler(this.rdonet_CheckedChanged);
            // 
            // plNet
            // 
            this.plNet.Controls.Add(this.label10);
            this.plNet.Controls.Add(this.txtNet);
            this.plNet.Location = new System.Drawing.Point(9, 74);
            this.plNet.Name = "plNet";
            this.plNet.Size = new System.Drawing.Size(263, 45);
            this.plNet.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = ".NET实体后缀";
            // 
            // txtNet
            // 
            this.txtNet.Location = new System.Drawing.Point(119, 11);
            this.txtNet.Name = "txtNet";
            this.txtNet.Size = new System.Drawing.Size(127, 20);
            this.txtNet.TabIndex = 1;
            this.txtNet.Text = "Info";
            // 
            // plJava
            // 
            this.plJava.Controls.Add(this.label9);
            this.plJava.Controls.Add(this.txtJava);
            this.plJava.Enabled = false;
            this.plJava.Location = new System.Drawing.Point(9, 125);
            this.plJava.Name = "plJava";
            this.plJava.Size = new System.Drawing.Size(263, 39);
            this.plJava.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "Java实体后缀";
            // 
            // txtJava
            // 
            this.txtJava.Location = new System.Drawing.Point(119, 9);
            this.txtJava.Name = "txtJava";
            this.txtJava.Size = new System.Drawing.Size(127, 20);
            this.txtJava.TabIndex = 2;
            this.txtJava.Text = "Bean";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // Creater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size(688, 530);
            this.Controls.Add(this.tabControl1);
            this.ForeColor = System.Drawing.Color.Ivory;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Creater";
            this.Text = "Java/.NET实体类生成器";
            this.TransparencyKey = System.Drawing.Color.Red;
            this.Load += new System.EventHandler(this.Creater_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFill)).EndInit();
            this.plCK.ResumeLayout(false);
            this.plCK.PerformLayout();
            this.SqlService.ResumeLayout(false);
            this.SqlService.PerformLayout();
            this.plDBName.ResumeLayout(false);
            this.plDBName.PerformLayout();
            this.plUser.ResumeLayout(false);
            this.plUser.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tpAdd.ResumeLayout(false);
            this.tpAdd.PerformLayout();
            this.tpApart.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.plTg2.ResumeLayout(false);
            this.plTg2.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tgSqlServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSqlServer)).EndInit();
            this.tgAccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMSAccess)).EndInit();
            this.tgOracle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvoracle)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.plNet.ResumeLayout(false);
            this.plNet.PerformLayout();
            this.plJava.ResumeLayout(false);
            this.plJava.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
