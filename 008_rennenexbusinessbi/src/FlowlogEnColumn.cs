/*
 * The seven lowercase English Flowlog names and a Columns array in the same order, from flowlogid
 * at index 0 to flowobjectid at index 6; userid, activityid and statusid take indexes 2 to 4.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Flowlog数据项的英文名称
    /// </summary>
    public struct FlowlogEnColumn
    {
        public const string FLOWLOGID = "flowlogid";
        public const string FLOWID = "flowid";
        public const string USERID = "userid";
        public const string ACTIVITYID = "activityid";
        public const string STATUSID = "statusid";
        public const string ACTIVITYDATE = "activitydate";
        public const string FLOWOBJECTID = "flowobjectid";
         
        /// <summary>
        /// 表Flowlog的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "flowlogid","flowid","userid","activityid","statusid","activitydate","flowobjectid"};
    }
}
