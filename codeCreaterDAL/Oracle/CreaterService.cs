/*
 * Gives Oracle an ICreaterService of its own, but every member here only throws a System.Exception
 * carrying one fixed message, so nothing reaches an Oracle server. The Oracle type mappings that
 * LoadXML reads from UserSetting.xml are served by LoadXML's accessors; this class has none.
 */
using System;
using System.Collections.Generic;
using IcodeCreater;
using codeCreaterModels;

namespace codeCreaterDAL.Oracle
{
    /// <summary>
    /// Oracle数据库的业务层实现方法
    /// </summary>
    public class CreaterService : ICreaterService
    {
        public void AddSql(string sqlName, string sqlUrl)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SeverSql(string sqlName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<string> DBNames()
        {
            throw new Exception("The method or operation is not implemented.");
            
        }

        /// <summary>
        /// Throws like the parameterless overload, and the given connection string is never opened.
        /// </summary>
        public List<string> DBNames(string connString)
        {
            throw new Exception("The method or operation is not implemented.");
            
        }

        public List<string> TableName(string DBName)
        {
            throw new Exception("The method or operation is not implemented.");
            
        }

        public void AddXML()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Throws before using either argument, so no table or database name is checked.
        /// </summary>
        public List<ColmnsAndNetType> getGetDbTypeByCodeType(string TableName, string DBName)
        {
            throw new Exception("The method or operation is not implemented.");
            
        }
    }
}
