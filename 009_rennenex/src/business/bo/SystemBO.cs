/*
 * Declares a class with no members of its own, so it inherits all its behavior from its base
 * class.
 */
namespace rennenex.business.bo
{
    public class SystemBO : rennenex.business.bo.DefaultSystemBO, rennenex.business.bi.DefaultSystemBI, rennenex.business.bi.SystemBI, BusinessInterface, rennenex.business.common.BaseBI
    {
    }
}
