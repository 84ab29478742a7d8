/*
 * Gives the rest of the program static, one-line entry points. Database connection and schema
 * calls go to a service built once from a factory chosen by sqlType. Type mappings, namespaces,
 * imports and fill variables come from one shared LoadXML instance. Each method only forwards its
 * arguments and returns the callee's result.
 */
using codeCreaterDAL;
using codeCreaterFactory;
using IcodeCreater;
using codeCreaterModels;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace codeCreaterBLL
{
    public class codeCreaterManager
    {
        #region 生成方法

       /// <summary>
       /// Static initializers run in textual order, so this value is set before factory is chosen
       /// below. Assigning it later leaves factory and createrService as first built, but
       /// getGetDbTypeByCodeType reads the current value on every call.
       /// </summary>
       public static  string sqlType = "SqlServer";

        /// <summary>
        /// 组件接口
        /// </summary>
        public static LoadXML loadXML = new LoadXML();

        // 创建工厂
        private static AbstractDALFactory factory = AbstractDALFactory.ChooseFactory(sqlType);

        /// <summary>
        /// 创建接口service
        /// </summary>
        private static ICreaterService createrService = factory.CreateCreaterService();

        //连接数据库方法
        public static void AddSql(string sqlName, string sqlUrl)
        {
            // sqlName is the same argument SeverSql takes, and both calls reach the one shared
            // createrService.
            createrService.AddSql(sqlName, sqlUrl);
        }
        //断开链接
        public static void SeverSql(string sqlName)
        {
            createrService.SeverSql(sqlName);
        }
        //获取数据库名
        public static List<String> DBNames()
        {
            return createrService.DBNames();
        }
        //连接数据库获取数据库名
        public static List<String> DBNames(string connString)
        {
            // This overload hands connString to the service; the parameterless DBNames passes
            // nothing, so createrService decides what it reads.
            return createrService.DBNames(connString);
        }
        //获取表名
        public static List<String> TableName(string DBName)
        {
            return createrService.TableName(DBName);
        }
        //获取对应选中区域的类型
        public static List<ColmnsAndNetType> getGetDbTypeByCodeType(string TableName, string DBName, string CodeType)
        {
            // Unlike the other XML lookups, this one also passes sqlType, so the mapping follows
            // whatever sqlType holds at call time.
            return loadXML.getGetDbTypeByCodeType(TableName, DBName, CodeType,sqlType);
        }
        //添加XML文档
        public static void AddXML()
        {
            loadXML.AddXML();
        }
        //SqlServer to Net
        public static List<DBTypeAndCodeType> NetSqltype()
        {
            return loadXML.NetSqltypes();
        }
        //SqlServer to Java
        public static List<DBTypeAndCodeType> JavaSqltype()
        {
            return loadXML.JavaSqltypes();
        }
        //MSAccess to Net
        public static List<DBTypeAndCodeType> NetMSAccess()
        {
            return loadXML.NetMSAccesss();
        }
        //MSAccess to Java
        public static List<DBTypeAndCodeType> JavaMSAccess()
        {
            return loadXML.JavaMSAccesss();
        }
        //Oracle to Net
        public static List<DBTypeAndCodeType> NetOracle()
        {
            return loadXML.NetOracles();
        }
        //Oracle to Java
        public static List<DBTypeAndCodeType> JavaOracle()
        {
            return loadXML.JavaOracles();
        }
        //加载Net命名空间
        public static List<string> NetNamespace()
        {
            return loadXML.NetNamespace();

        }
        //加载Java导入语句
        public static List<string> JavaImport()
        {
            return loadXML.JavaImports();

        }


        /// <summary>
        /// 加载自定义填充变量
        /// </summary>
        /// <returns>变量名：变量内容；变量名：变量内容——</returns>
        public static string LoadFillUrl()
        {
            // The string is returned exactly as the loader builds it, with no splitting into name
            // and content pairs here.
            return loadXML.LoadFillUrl();

        }

  

        #endregion
    }
}
