/*
 * Exposes the inherited DefaultEquCardBO behaviour as an EquCardBI implementation and adds no
 * members.
 */
namespace humanresource.business.bo
{
    using static humanresource.business.ABusinessFactory;
    using humanresource.business;
    using humanresource.business.bi;
    using rennenex.business.bi;
    using rennenex.business.common;
    using rennenex.business.util;
    using rennenex.db;
    using rennenex.util;

    public class EquCardBO : DefaultEquCardBO, EquCardBI
    {
    }
}
