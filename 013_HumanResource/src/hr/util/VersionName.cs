/*
 * Edition display names and numeric module codes; ModuleCode gives ten modules the distinct values
 * 0 through 9 so they can be referred to by number.
 */
namespace hr.util
{
    public class VersionName
    {
        public const string ENTERPRISE = "企业版";
        public const string PROFESSIONAL = "专业版";
        public const string PERSONAL = "基础版";
        public const string CUSTOMER = "忘不了客户关系专业版";
        public const string BASE = "人事988版";
        public const string ATTENDANCE = "人事考勤版";
        public const string SALARY = "人事工资版";
        public const string BLOC = "集团版";
    }

    public class ModuleCode
    {
        public const int SCHEDULER = 0;
        public const int CAREERS = 1;
        public const int ATTMANAGEMENT = 2;
        public const int COMPENSATIONBENEFIT = 3;
        public const int LOGISTICMESSAGE = 4;
        public const int TRAINING = 5;
        public const int FLOWMANAGER = 6;
        public const int INSURANCE = 7;
        public const int JOBEVALUATION = 8;
        public const int BACCOUNT = 9;
    }

}
