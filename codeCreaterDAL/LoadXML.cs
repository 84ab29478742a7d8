/*
 * Reads the user's UserSetting.xml into in-memory lists and answers lookups from them: .NET
 * namespaces, Java imports, a save path and six database-to-code type tables. AddXML must run
 * first. Until it does, every list is empty and the save path is an empty string, so
 * getGetDbTypeByCodeType maps no column and returns an empty list. getGetDbTypeByCodeType picks
 * one of the SQL Server tables by code type, reads a table's column names and type names from SQL
 * Server, and keeps only the columns whose type that table maps. The accessor methods hand out the
 * same list instances the loader fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using codeCreaterModels;
using System.Data.SqlClient;
using System.Configuration;

namespace codeCreaterDAL
{
    public class LoadXML
    {
        /// <summary>
        /// 从配置文件中读取连接字符串
        /// </summary>
        readonly string sqlserverconnString = ConfigurationManager.ConnectionStrings["ConnectionString"].ToString();
        /// <summary>
        /// Like the connection string above, this entry is read when the object is constructed. A
        /// missing DataBaseOwner entry makes construction fail, because the indexer yields null and
        /// ToString then throws.
        /// </summary>
        readonly string dbo = ConfigurationManager.ConnectionStrings["DataBaseOwner"].ToString();

        /// <summary>
        /// Each of the six mapping lists holds DbType/NetType pairs in the order they appear in the
        /// XML. Only the two SQL Server lists are used by the column lookup below; the others are
        /// reached only through their accessors.
        /// </summary>
        List<DBTypeAndCodeType> NetSqltype = new List<DBTypeAndCodeType>();
        List<DBTypeAndCodeType> JavaSqltype = new List<DBTypeAndCodeType>();
        List<DBTypeAndCodeType> NetMSAccess = new List<DBTypeAndCodeType>();
        List<DBTypeAndCodeType> JavaMSAccess = new List<DBTypeAndCodeType>();
        List<DBTypeAndCodeType> NetOracle = new List<DBTypeAndCodeType>();
        List<DBTypeAndCodeType> JavaOracle = new List<DBTypeAndCodeType>();
        /// <summary>
        /// 命名空间
        /// </summary>
        List<string> NETnamespace = new List<string>();
        /// <summary>
        /// Java包
        /// </summary>
        List<string> JavaImport = new List<string>();
        /// <summary>
        /// 代码生成路径
        /// </summary>
        string FillUrl = string.Empty;
        /// <summary>
        /// 加载XMLUserSetting.xml配置文件，读取用户自定义内容
        /// </summary>
        public void AddXML()
        {
            // The file name is relative, so it is resolved against the process's current working
            // directory. A missing or malformed file throws out of this method before any list is
            // touched.
            XmlDocument doc = new XmlDocument();
            doc.Load("UserSetting.xml");//加载XMLUserSetting.xml配置文件
            // Enumerating the document visits its top-level nodes, such as an XML declaration and
            // the root element. Only a node named Setting is read, so a root element with any
            // other name loads nothing.
            foreach (XmlNode ac in doc)
            {
                if (ac.Name == "Setting")//判断Setting是否是Setting节点
                {
                    // Children are matched by exact name, and a node with any other name is
                    // skipped. Each run appends, so calling AddXML twice duplicates every list
                    // entry, while SavePath is overwritten.
                    foreach (XmlNode xn in ac.ChildNodes)
                    {
                        switch (xn.Name)
                        {
                            case "NetReferences"://判断是否是NetReferences节点
                                foreach (XmlNode xna in xn.ChildNodes)
                                {
                                    // Each child's InnerText becomes one entry as it stands, with
                                    // no trimming or duplicate check.
                                    NETnamespace.Add(xna.InnerText);
                                }
                                break;
                            case "JavaReferences"://判断是否是JavaReferences节点
                                foreach (XmlNode xna in xn.ChildNodes)
                                {
                                    JavaImport.Add(xna.InnerText);
                                }
                                break;
                            case "SavePath"://判断是否是SavePath节点
                                // If SavePath appears more than once, the last one wins.
                                FillUrl = xn.InnerText;
                                break;
                            case "DataTypeMapping"://判断是否是DataTypeMapping节点
                                foreach (XmlNode xna in xn.ChildNodes)
                                {
                                    // Each known section fills its own list with the same steps,
                                    // and a section with an unknown name is ignored.
                                    switch (xna.Name)
                                    {
                                        case "NetSqlServer"://判断是否是NetSqlServer节点
                                            foreach (XmlNode xnb in xna.ChildNodes)
                                            {
                                                // Each child of a section becomes one pair, whatever
                                                // its element name. Inside it, a child named DBType
                                                // sets DbType and a child with any other name sets
                                                // NetType, in the Java sections too; when several
                                                // such children exist, the last one wins. For
                                                // example,
                                                // <Map><DBType>int</DBType><Code>Integer</Code></Map>
                                                // under JavaSqlServer adds DbType int with NetType
                                                // Integer.
                                                DBTypeAndCodeType dtac = new DBTypeAndCodeType();
                                                foreach (XmlNode xnc in xnb.ChildNodes)
                                                {
                                                    if (xnc.Name == "DBType") { dtac.DbType = xnc.InnerText; } else { dtac.NetType = xnc.InnerText; }
                                                }
                                                NetSqltype.Add(dtac);
                                            }
                                            break;
                                        case "JavaSqlServer"://判断是否是JavaSqlServer节点
                                            foreach (XmlNode xnb in xna.ChildNodes)
                                            {
                                                DBTypeAndCodeType dtac = new DBTypeAndCodeType();
                                                foreach (XmlNode xnc in xnb.ChildNodes)
                                                {
                                                    if (xnc.Name == "DBType") { dtac.DbType = xnc.InnerText; } else { dtac.NetType = xnc.InnerText; }
                                                }
                                                JavaSqltype.Add(dtac);
                                            }
                                            break;
                                        case "NetMSAccess"://判断是否是NetMSAccess节点
                                            foreach (XmlNode xnb in xna.ChildNodes)
                                            {
                                                DBTypeAndCodeType dtac = new DBTypeAndCodeType();
                                                foreach (XmlNode xnc in xnb.ChildNodes)
                                                {
                                                    if (xnc.Name == "DBType") { dtac.DbType = xnc.InnerText; } else { dtac.NetType = xnc.InnerText; }
                                                }
                                                NetMSAccess.Add(dtac);
                                            }
                                            break;
                                        case "JavaMSAccess"://判断是否是JavaMSAccess节点
                                            foreach (XmlNode xnb in xna.ChildNodes)
                                            {
                                                DBTypeAndCodeType dtac = new DBTypeAndCodeType();
                                                foreach (XmlNode xnc in xnb.ChildNodes)
                                                {
                                                    if (xnc.Name == "DBType") { dtac.DbType = xnc.InnerText; } else { dtac.NetType = xnc.InnerText; }
                                                }
                                                JavaMSAccess.Add(dtac);
                                            }
                                            break;
                                        case "NetOracle"://判断是否是NetOracle节点
                                            foreach (XmlNode xnb in xna.ChildNodes)
                                            {
                                                DBTypeAndCodeType dtac = new DBTypeAndCodeType();
                                                foreach (XmlNode xnc in xnb.ChildNodes)
                                                {
                                                    if (xnc.Name == "DBType") { dtac.DbType = xnc.InnerText; } else { dtac.NetType = xnc.InnerText; }
                                                }
                                                NetOracle.Add(dtac);
                                            }
                                            break;
                                        case "JavaOracle"://判断是否是JavaOracle节点
                                            foreach (XmlNode xnb in xna.ChildNodes)
                                            {
                                                DBTypeAndCodeType dtac = new DBTypeAndCodeType();
                                                foreach (XmlNode xnc in xnb.ChildNodes)
                                                {
                                                    if (xnc.Name == "DBType") { dtac.DbType = xnc.InnerText; } else { dtac.NetType = xnc.InnerText; }
                                                }
                                                JavaOracle.Add(dtac);
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }


        #region 公开方法，与BLL调用

        /// <summary>
        /// 根据所选的处理数据库类型的方式返回字段的类型
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="DBName">数据库名</param>
        /// <param name="CodeType">代码规范类型如:Java，Net</param>
        /// <param name="SqlType">数据库类型如SqlServer，Access，Oracle</param>
        /// <returns></returns>
        public List<ColmnsAndNetType> getGetDbTypeByCodeType(string TableName, string DBName,string CodeType,string SqlType)
        {
            // Only the two SQL Server combinations pick a table, and the comparison is exact and
            // case-sensitive. In those cases dtac refers to the loaded list itself, not a copy.
            // Any other pair, such as Net with Oracle, leaves this empty list, so every column
            // maps to an empty string and the method returns an empty list after still querying
            // the server.
            List<DBTypeAndCodeType> dtac = new List<DBTypeAndCodeType>();
            if (CodeType == "Java" && SqlType == "SqlServer")
            {
                dtac = JavaSqltype;
            }
            else if (CodeType == "Net" && SqlType == "SqlServer")
            {
                dtac = NetSqltype;
            }
            

            List<ColmnsAndNetType> list = new List<ColmnsAndNetType>();
            // The database name is bracket-quoted the same way as in the table listing. The table
            // name is passed as a parameter. A column's system type id is the user type id of one
            // built-in type only, so alias types such as sysname add no rows, and a column of an
            // alias type is read as its base type.
            string strsql = string.Format("use {0} select c.name,b.Name from sys.columns as c "
                                        + "\r\ninner join sys.types as b on c.system_type_id = b.user_type_id"
                                        + "\r\nwhere object_id=(select object_id from sys.tables where name=@TableName)", "[" + (DBName ?? string.Empty).Replace("]", "]]") + "]");
            using (SqlConnection conn = new SqlConnection(sqlserverconnString))
            {
                SqlCommand cmd = new SqlCommand(strsql, conn);
                // The name is matched on the server against sys.tables. With no match, the
                // subquery is NULL and no column row comes back. If tables in two schemas share
                // the name, the subquery returns two values, which SQL Server rejects, so
                // ExecuteReader throws.
                cmd.Parameters.AddWithValue("@TableName", TableName ?? string.Empty);
                conn.Open();
                // CloseConnection closes the connection when the reader is disposed, and the outer
                // using still disposes it if an exception escapes. The query has no ORDER BY, so
                // column order is whatever the server returns.
                using(SqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        ColmnsAndNetType ac = new ColmnsAndNetType();
                        ac.Columns = Convert.ToString(dr["name"]);
                        // The reader matches "Name" case-sensitively before it falls back to a
                        // case-insensitive match, so this reads the type name b.Name.
                        ac.NetType = GetDbTypeByCodeType(dr["Name"].ToString(),dtac);
                        // Columns whose type has no entry in the chosen mapping are dropped. A
                        // table with an int and an xml column, where only int is mapped, yields
                        // one item.
                        if(!string.IsNullOrEmpty(ac.NetType))list.Add(ac);
                    }
                }
            }
            return list;
        }


        /// <summary>
        /// 从一个List<DBTypeAndCodeType>中根据数据库字段类型赋值的代码
        /// </summary>
        /// <param name="dbType">数据库类型</param>
        /// <param name="list">List集合</param>
        /// <returns>代码类型(如.Net().Int等)</returns>
        private string GetDbTypeByCodeType(string dbType, List<DBTypeAndCodeType> list)
        {
            // Linear scan in list order, so when DbType entries are duplicated, the first one from
            // the XML wins. The comparison is ordinal and case-sensitive, so a mapping written as
            // INT does not match the lowercase int that sys.types reports.
            for (int i = 0; i < list.Count; i++)
            {
                if (dbType.Equals(list[i].DbType))
                {
                    return list[i].NetType;
                }
            }
            // The empty string, not null, signals no match, and the caller tests for it with
            // IsNullOrEmpty.
            return "";
        }

        /// <summary>
        /// 返回.NET-Sqlserver的XML对应关系集合
        /// </summary>
        /// <returns></returns>
        public List<DBTypeAndCodeType> NetSqltypes()
        {
            // Each accessor returns the live list rather than a copy. A caller that adds or
            // removes items changes what later lookups in this instance see.
            return NetSqltype;
        }

        /// <summary>
        /// 返回JAVA-Sqlserver的XML对应关系集合
        /// </summary>
        /// <returns></returns>
        public List<DBTypeAndCodeType> JavaSqltypes()
        {
            return JavaSqltype;
        }

        /// <summary>
        /// 返回.NET-MsAccess的XML对应关系集合
        /// </summary>
        /// <returns></returns>
        public List<DBTypeAndCodeType> NetMSAccesss()
        {
            return NetMSAccess;
        }


        /// <summary>
        /// 返回JAVA-MsAccess的XML对应关系集合
        /// </summary>
        /// <returns></returns>
        public List<DBTypeAndCodeType> JavaMSAccesss()
        {
            return JavaMSAccess;
        }

        /// <summary>
        /// 返回.NET-Oracle的XML对应关系集合
        /// </summary>
        /// <returns></returns>
        public List<DBTypeAndCodeType> NetOracles()
        {
            return NetOracle;
        }


        /// <summary>
        /// 返回JAVA-Oracle的XML对应关系集合
        /// </summary>
        /// <returns></returns>
        public List<DBTypeAndCodeType> JavaOracles()
        {
            return JavaOracle;
        }

        /// <summary>
        /// 返回.NET代码的引用命名空间
        /// </summary>
        /// <returns></returns>
        public List<string> NetNamespace()
        {
            return NETnamespace;
        }

        /// <summary>
        /// 返回JAVA代码的引用包
        /// </summary>
        /// <returns></returns>
        public List<string> JavaImports()
        {
            return JavaImport;
        }

        /// <summary>
        /// 返回代码生成的路径
        /// </summary>
        /// <returns></returns>
        public string LoadFillUrl()
        {
            // Stays an empty string until AddXML reads a SavePath node.
            return FillUrl;
        }
        #endregion
    }
}
