/*
 * Groups constant names for value kinds, a single `DataTypes` array and three date and time format
 * patterns. The static constructor fills `DataTypes` once, with eight values returned by
 * `rennenex.util.j.ah`.
 */
namespace rennenex.util
{
    public struct DataType
    {
        public static readonly string[] DataTypes;
        public const string INTEGER = "整数类型";
        public const string BOOL = "是否类型";
        public const string STRING = "字符串类型";
        public const string LONGTEXT = "长文本";
        public const string CHAR = "字符类型";
        public const string TYPENAME = "小类类型";
        public const string DECIMAL = "数字类型";
        public const string DATE = "日期类型";
        public const string DATETIME = "时间类型";
        public const string DATEFORMAT = "yyyy-MM-dd";
        public const string TIMEFORMAT = "HH:mm:ss";
        /// <summary>
        /// `DATETIMEFORMAT` is `DATEFORMAT` and `TIMEFORMAT` joined by one space, and uses .NET
        /// custom date and time pattern letters, where `MM` is month and `mm` is minute.
        /// </summary>
        public const string DATETIMEFORMAT = "yyyy-MM-dd HH:mm:ss";

        static DataType()
        {
            string[] textArray1 = new string[] { rennenex.util.j.ah(""), rennenex.util.j.ah(""), rennenex.util.j.ah(""), rennenex.util.j.ah(""), rennenex.util.j.ah(""), rennenex.util.j.ah(""), rennenex.util.j.ah(""), rennenex.util.j.ah("") };
            DataTypes = textArray1;
        }
    }
}
