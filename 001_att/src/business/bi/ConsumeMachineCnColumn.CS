using System;

namespace att.business.bi
{
    public struct ConsumeMachineCnColumn
    {
        public const String CONSUMEMACHINEID = "消费机编号";

        public const String MACHINENO = "消费机代码";

        public const String MACHINENAME = "名称";

        public const String SPEC = "消费机型号";

        public const String CONNECTTYPE = "通讯方式";

        public const String IPADDRESS = "IP地址";

        public const String SERIALNO = "序列号";

        public const String REGISTERNO = "注册码";

        public const String SDKTYPE = "接口类型";

        public const String COMMPWD = "通讯密码";

        public const String DESCRIPTION = "备注";

        public static readonly String[] Columns = new String[]{"消费机编号","消费机代码","名称","消费机型号","通讯方式","IP地址","序列号","注册码","接口类型","通讯密码","备注"};
    }
}
