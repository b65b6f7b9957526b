/*
 * Extends `GlobalParams` with two static URL strings, one for login and one for failed access.
 */
namespace rennenex.util.system
{
    public class WebGlobalParams : GlobalParams
    {
        public static string accessFailedUrl;
        public static string loginUrl;
    }
}
