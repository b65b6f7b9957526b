/*
 * Holds process-wide static settings that any code can read or assign. Until assigned,
 * `bHasInternet` is true, `bregistered` false, `dbType` 0, `bAccessControl` false and every string
 * field null.
 */
namespace rennenex.util.system
{
    public class GlobalParams
    {
        public static string applicationName;
        public static string BaseDirectory;
        public static bool bAccessControl;
        public static bool bHasInternet = true;
        public static bool bregistered = false;
        public static string dbConnectionString;
        public static int dbType = 0;
        public static string proxyname;
        public static string smallversion;
        public static string versionno;
    }
}
