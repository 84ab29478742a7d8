/*
 * Pairs a database type name with a .NET type name as two plain strings, filled either by the
 * two-argument constructor or by setting the properties later.
 */
namespace codeCreaterModels
{
    public class DBTypeAndCodeType
    {

        /// <summary>
        /// DB数据类型
        /// </summary>
        private string dbType;
        public string DbType
        {
            get { return dbType; }
            set { dbType = value; }
        }
        /// <summary>
        /// .net数据类型
        /// </summary>
        private string netType;
        public string NetType
        {
            get { return netType; }
            set { netType = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public DBTypeAndCodeType() { }
        /// <summary>
        /// The database type comes first and the .NET type second; swapping them compiles silently,
        /// and neither value is checked.
        /// </summary>
        public DBTypeAndCodeType(string dbType, string netType)
        {
            this.DbType = dbType;
            this.NetType = netType;
        }
    }
}
