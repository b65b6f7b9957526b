using System;

namespace att.business.bi
{
    public struct IssueMachineCnColumn
    {
        public const String ISSUEMACHINEID = "发卡机编号";

        public const String MACHINENO = "机器代码";

        public const String MACHINENAME = "名称";

        public const String SPEC = "发卡机型号";

        public const String CONNECTTYPE = "通讯方式";

        public const String IPADDRESS = "通讯地址";

        public const String SDKTYPE = "接口类型";

        public const String COMMPWD = "通讯密码";

        public const String DESCRIPTION = "备注";

        public static readonly String[] Columns = new String[]{"发卡机编号","机器代码","名称","发卡机型号","通讯方式","通讯地址","接口类型","通讯密码","备注"};
    }
}
