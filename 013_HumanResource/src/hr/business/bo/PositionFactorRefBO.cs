/*
 * Exposes the inherited DefaultPositionFactorRefBO behaviour under the PositionFactorRefBI
 * interface and adds no members.
 */
namespace hr.business.bo
{
    using static humanresource.business.ABusinessFactory;
    using hr.business;
    using hr.business.bi;
    using hr.util;
    using rennenex.business.bi;
    using rennenex.business.common;
    using rennenex.business.util;
    using rennenex.db;
    using rennenex.util;

    public class PositionFactorRefBO : DefaultPositionFactorRefBO, PositionFactorRefBI
    {
    }
}
