/*
 * Defines the Chinese names of attendance parameters as string constants. They cover audit
 * switches for bills, punch interval and cross-day settings, overtime and absence thresholds in
 * minutes, late, early-leave and missed-punch counters, report display options and the current
 * attendance month. AllTypes lists only part of them.
 */
namespace att.util
{
    public class ParamName
    {
        /// <summary>
        /// Each of these four names asks whether a kind of bill needs auditing: add-check, leave,
        /// shift change and overtime.
        /// </summary>
        public const string ADDCHECKAUDIT="补签需要审核";
        public const string LEAVEBILLAUDIT="请假需要审核";
        public const string CHANGEBILLAUDIT="调班需要审核";
        public const string OVERTIMEBILLAUDIT="加班需要审核";

        public const string INTERVALMINUTE="打卡间隔分钟";
        public const string ISMULTIDAY="是否跨天";

        /// <summary>
        /// These names carry minute thresholds: early arrival or late departure counted as
        /// overtime, and lateness or early leave counted as absence.
        /// </summary>
        public const string COUNTOVERTIMEEARLIER="上班提前多少分钟计加班";
        public const string COUNTOVERTIMELATER="下班延后多少分钟计加班";
        public const string COUNTLEAVELATER="迟到多少分钟算旷工";
        public const string COUNTLEAVEEARLIER="早退多少分钟算旷工";
        public const string OUTDATEISDAY="离职当天是否算考勤";
        public const string DATEDELETERECORD="当天是否删除签卡记录";
        public const string EARILERMIN="产生数据早几分钟";
        public const string LATERMIN="产生数据晚几分钟";
        public const string LATECOUNT="产生迟到次数";
        public const string LATEMINUTE="产生迟到分数";
        public const string LEAVECOUNT="产生早退次数";
        public const string LEAVEMINUTE="产生早退分数";
        public const string MISSCOUNT="产生漏卡次数";
        public const string ATTIDCONFIGTYPE="考勤登记号设置";
        public const string ATTDAILYHASCOLOR="日报表显示颜色";
        public const string ATTDAILYSHOWABNORMAL="日报表异常报表";
        public const string ISENROLLNOEQUALCARDNO="注册号是否等于卡号";
        public const string CURRENTATTMONTH="当前考勤月份";
        
        /// <summary>
        /// Holds 10 of the 24 names: the four audit switches, the interval, cross-day, early-leave
        /// minutes and count, missed-punch count and current month. Early-leave minutes comes
        /// before its count here, the reverse of the declarations.
        /// </summary>
        public static readonly string[] AllTypes=new string[]
        {
            ADDCHECKAUDIT,
            LEAVEBILLAUDIT,
            CHANGEBILLAUDIT,
            OVERTIMEBILLAUDIT,
            INTERVALMINUTE,
            ISMULTIDAY,
            LEAVEMINUTE,
            LEAVECOUNT,
            MISSCOUNT,
            CURRENTATTMONTH
        };
    }
}
