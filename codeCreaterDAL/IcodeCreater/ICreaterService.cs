/*
 * Contract for database services: AddSql and SeverSql take a database name, and DBNames and
 * TableName return lists of names.
 */
using System.Collections.Generic;

namespace IcodeCreater
{
    /// <summary>
    /// 数据库操作接口，由各数据库的CreaterService实现
    /// </summary>
    public interface ICreaterService
    {
        void AddSql(string sqlName, string sqlUrl);
        void SeverSql(string sqlName);
        List<string> DBNames();
        List<string> DBNames(string connString);
        List<string> TableName(string DBName);
    }
}
