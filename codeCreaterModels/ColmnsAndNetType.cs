/*
 * Pairs a column name with a C# type name as two plain strings, filled either by the two-argument
 * constructor or by setting the properties after the empty constructor.
 */
namespace codeCreaterModels
{
    public class ColmnsAndNetType
    { /// <summary> 
      /// 列名
      /// </summary> 
        private string columns;
        public string Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        /// <summary> 
        /// C#数据类型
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
        public ColmnsAndNetType() { }
        /// <summary>
        /// Stores both arguments unchanged through the properties, with no checks, so null or empty
        /// names are kept.
        /// </summary>
        public ColmnsAndNetType(string columns, string netType)
        {
            this.Columns = columns;
            this.NetType = netType;
        }
    }
}
