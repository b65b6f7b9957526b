using System;

namespace att.business.bi
{
    public struct ConsumeMachineEnColumn
    {
        public const String CONSUMEMACHINEID = "consumemachineid";

        public const String MACHINENO = "machineno";

        public const String MACHINENAME = "machinename";

        public const String SPEC = "spec";

        public const String CONNECTTYPE = "connecttype";

        public const String IPADDRESS = "ipaddress";

        public const String SERIALNO = "serialno";

        public const String REGISTERNO = "registerno";

        public const String SDKTYPE = "sdktype";

        public const String COMMPWD = "commpwd";

        public const String DESCRIPTION = "description";

        public static readonly String[] Columns = new String[]{"consumemachineid","machineno","machinename","spec","connecttype","ipaddress","serialno","registerno","sdktype","commpwd","description"};
    }
}
