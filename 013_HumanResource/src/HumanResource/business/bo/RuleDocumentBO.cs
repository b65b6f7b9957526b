/*
 * Exposes DefaultRuleDocumentBO's behaviour as a RuleDocumentBI, adding no members of its own.
 */
namespace humanresource.business.bo
{
    using rennenex.business;
    using rennenex.util;
    using humanresource.business.bi;
    using rennenex.business.bo;
    using rennenex.db;
 
    public class RuleDocumentBO:DefaultRuleDocumentBO, RuleDocumentBI
	{
		public RuleDocumentBO()
		{
		}
	}
}
