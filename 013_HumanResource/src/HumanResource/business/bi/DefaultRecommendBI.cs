/*
 * Holds RECOMMENDEEID and RECOMMENDERID as ids, while RECOMMENDERNAME, TELEPHONE and ADDRESS are
 * kept as separate strings beside them, with nothing tying them to the ids.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Recommend 表的列属性和基本操作
	/// </summary>
	public interface DefaultRecommendBI : BusinessInterface
	{
		string RECOMMENDID {get; set;}
		string RECOMMENDEEID {get; set;}
		string RECOMMENDERID {get; set;}
		string RECOMMENDERNAME {get; set;}
		string TELEPHONE {get; set;}
		string ADDRESS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
