using System;

namespace att.business.bi
{
    public struct AttUserInfoCnColumn
    {
        public const String ATTUSERINFOID = "考勤用户编号";

        public const String EMPLOYEEID = "员工编号";

        public const String ENROLLNO = "考勤登记号码";

        public const String CARDNO = "卡号";

        public const String AMOUNT = "余额";

        public const String PASSWORD = "密码";

        public const String PRIVILEGE = "权限";

        public const String DESCRIPTION = "备注";
        
        public const String CARDSTATUS = "卡状态";
        
        public static readonly String[] Columns = new String[]{"考勤用户编号","员工编号","考勤登记号码","卡号","余额","密码","权限","备注","卡状态"};
    }
}
