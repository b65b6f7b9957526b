/*
 * Extends the shared `GlobalParams` with a static `LoginBI` field and a static process name.
 */
namespace rennenex.util.system
{
    using rennenex.business.bi;

    public class AppGlobalParams : GlobalParams
    {
        public static LoginBI loginBI;
        public static string processName;
    }
}
