using System;

namespace att.business.bi
{
    public struct AttUserInfoEnColumn
    {
        public const String ATTUSERINFOID = "attuserinfoid";

        public const String EMPLOYEEID = "employeeid";

        public const String ENROLLNO = "enrollno";

        public const String CARDNO = "cardno";

        public const String AMOUNT = "amount";

        public const String PASSWORD = "password";

        public const String PRIVILEGE = "privilege";

        public const String DESCRIPTION = "description";
        
        public const String CARDSTATUS = "cardstatus";
        
        public static readonly String[] Columns = new String[]{"attuserinfoid","employeeid","enrollno","cardno","amount","password","privilege","description","cardstatus"};
    }
}
