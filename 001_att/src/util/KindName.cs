/*
 * Holds two Chinese kind names as constants, with no array listing them.
 */
namespace att.util
{
    public class KindName
    {
        public const string ATTCHANGETYPE="调班类型";
        public const string ATTIMPORTSQL="考勤记录导入列公式";
    }
}
