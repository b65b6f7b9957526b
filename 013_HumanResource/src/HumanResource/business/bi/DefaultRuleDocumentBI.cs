/*
 * Describes one rule document that refers to a file through FILEID, with its type, name,
 * UPDATETIME, UPDATEUSER, STARTDATE and EXPIREDATE all kept as plain strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// RuleDocument 表的列属性和基本操作
	/// </summary>
	public interface DefaultRuleDocumentBI : BusinessInterface
	{
		string RULEDOCUMENTID {get; set;}
		string RULEDOCUMENTTYPE {get; set;}
		string DOCUMENTNAME {get; set;}
		string DESCRIPTION {get; set;}
		string UPDATETIME {get; set;}
		string STARTDATE {get; set;}
		string EXPIREDATE {get; set;}
		string UPDATEUSER {get; set;}
		string FILEID {get; set;}
	}
}
