/*
 * Holds one string constant, `ENCRYPTPWS`, for use as a parameter name.
 */
namespace rennenex.util
{
    public struct ParamName
    {
        public const string ENCRYPTPWS = "密码加密";
    }
}
