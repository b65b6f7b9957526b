/*
 * Ties a FIELDNAME on a WEBSITENAME to a STARTWORD and ENDWORD pair, all strings, keyed by
 * RESUMEDETAILID.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// ResumeDetail 表的列属性和基本操作
	/// </summary>
	public interface DefaultResumeDetailBI : BusinessInterface
	{
		string RESUMEDETAILID {get; set;}
		string FIELDNAME {get; set;}
		string WEBSITENAME {get; set;}
		string STARTWORD {get; set;}
		string ENDWORD {get; set;}
	}
}
