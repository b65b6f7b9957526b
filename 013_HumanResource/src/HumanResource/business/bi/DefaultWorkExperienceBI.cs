/*
 * Holds one work experience entry of an EMPLOYEEID with COMPANY, POSITION, REASON and a STARTDATE
 * to ENDDATE span, all kept as strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// WorkExperience 表的列属性和基本操作
	/// </summary>
	public interface DefaultWorkExperienceBI : BusinessInterface
	{
		string WORKEXPERIENCEID {get; set;}
		string EMPLOYEEID {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string POSITION {get; set;}
		string COMPANY {get; set;}
		string REASON {get; set;}
		string DESCRIPTION {get; set;}
	}
}
