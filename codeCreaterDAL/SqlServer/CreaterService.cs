/*
 * Implements ICreaterService against SQL Server. It attaches and detaches databases through the
 * system procedures, lists database names and lists the tables of one database. All methods but
 * one use the ConnectionString entry from the application's configuration; one DBNames overload
 * takes its own connection string. Each method opens its own connection and disposes it before
 * returning, so no state is kept between calls besides the two configuration strings read at
 * construction. Results reach the user through Windows Forms message boxes as well as return
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IcodeCreater;
using System.Data.SqlClient;
using System.Configuration;
using codeCreaterModels;
using System.Windows.Forms;
using System.Data;

namespace codeCreaterDAL.SqlServer
{
    /// <summary>
    /// SQlServer数据库的业务层实现方法
    /// </summary>
    public class CreaterService : ICreaterService
    {
        /// <summary>
        /// 从配置文件中读取连接字符串
        /// </summary>
        readonly string sqlserverconnString = ConfigurationManager.ConnectionStrings["ConnectionString"].ToString();
        /// <summary>
        /// Prefixed to the system procedure names, so sp_attach_db and sp_detach_db are called as
        /// owner.procedure. A missing entry makes construction throw.
        /// </summary>
        readonly string dbo = ConfigurationManager.ConnectionStrings["DataBaseOwner"].ToString();


        #region ICreaterService 成员

        /// <summary>
        /// 附加数据库
        /// </summary>
        /// <param name="sqlName">数据库</param>
        /// <param name="sqlUrl">数据库路径</param>
        public void AddSql(string sqlName, string sqlUrl)
        {
            using (SqlConnection conn = new SqlConnection(sqlserverconnString))
            {
                SqlCommand cmd = new SqlCommand(dbo + ".sp_attach_db", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@dbname", sqlName);
                cmd.Parameters.AddWithValue("@filename1", sqlUrl);
                conn.Open();
                
                // The count from ExecuteNonQuery decides the message: zero shows nothing, and any
                // other value, including -1, shows success. A failure in the procedure surfaces as
                // a SqlException that propagates, since nothing here catches it.
                int count = cmd.ExecuteNonQuery();

                if (count != 0)
                {
                    MessageBox.Show("附加成功", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 分离数据库
        /// </summary>
        /// <param name="sqlName">数据库</param>
        public void SeverSql(string sqlName)
        {
            int count = 0;
            using (SqlConnection conn = new SqlConnection(sqlserverconnString))
            {
                SqlCommand cmd = new SqlCommand(dbo + ".sp_detach_db", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@dbname", sqlName);
                conn.Open();
                // count is read inside the using and tested after it, so the connection is already
                // closed when the message box blocks.
                count = cmd.ExecuteNonQuery();
            }
            if (count != 0)
            {
                MessageBox.Show("分离数据库成功", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 查询现有的数据库
        /// </summary>
        /// <returns></returns>
        public List<string> DBNames()
        {
            List<string> list = new List<string>();
            using (SqlConnection conn = new SqlConnection(sqlserverconnString))
            {
                // Uses the configured connection and lets any open or query error propagate,
                // unlike the overload below.
                string strsql = "select name from sys.databases";
                SqlCommand cmd = new SqlCommand(strsql, conn);
                conn.Open();
                using(SqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        list.Add(dr["name"].ToString());
                    }
                }
            }
            return list;
        }

        public List<string> DBNames(string connString)
        {
            List<string> list = new List<string>();
            // The constructor runs outside the try, so a connection string with an invalid format
            // throws to the caller instead of showing the message.
            using (SqlConnection conn = new SqlConnection(connString))
            {
                string strsql = "select name from sys.databases";
                SqlCommand cmd = new SqlCommand(strsql, conn);
                try
                {
                    conn.Open();
                    using(SqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                    {
                        while (dr.Read())
                        {
                            list.Add(dr["name"].ToString());
                        }
                    }
                }
                catch(Exception)
                {
                    // Every exception, whatever its cause, shows this same message. The method
                    // then returns the list as read so far, which is empty when opening failed.
                    MessageBox.Show("用户名或密码错误", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return list;
        }

        /// <summary>
        /// 根据选定的数据库来动态加载表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public List<string> TableName(string DBName)
        {
            List<string> list = new List<string>();
            // The database name is wrapped in brackets with each ] doubled, so my]db becomes
            // [my]]db]. A null argument becomes [].
            string strsql = string.Format("USE {0} SELECT name FROM sys.tables", "[" + (DBName ?? string.Empty).Replace("]", "]]") + "]");
            using (SqlConnection conn = new SqlConnection(sqlserverconnString))
            {
                SqlCommand cmd = new SqlCommand(strsql, conn);
                // USE switches the session to that database within the same batch, so sys.tables
                // lists that database's tables. Names come without schema, so a name used in two
                // schemas appears twice.
                conn.Open();
                using(SqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        list.Add(dr["name"].ToString());
                    }
                }
            }
            return list;
        }

        #endregion
    }
}
