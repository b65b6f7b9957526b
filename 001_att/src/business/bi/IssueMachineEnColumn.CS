using System;

namespace att.business.bi
{
    public struct IssueMachineEnColumn
    {
        public const String ISSUEMACHINEID = "issuemachineid";

        public const String MACHINENO = "machineno";

        public const String MACHINENAME = "machinename";

        public const String SPEC = "spec";

        public const String CONNECTTYPE = "connecttype";

        public const String IPADDRESS = "ipaddress";

        public const String SDKTYPE = "sdktype";

        public const String COMMPWD = "commpwd";

        public const String DESCRIPTION = "description";

        public static readonly String[] Columns = new String[]{"issuemachineid","machineno","machinename","spec","connecttype","ipaddress","sdktype","commpwd","description"};
    }
}
