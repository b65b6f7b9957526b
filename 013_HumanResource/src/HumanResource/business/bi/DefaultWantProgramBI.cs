/*
 * Has no id property of its own; DEPTPOSITIONID comes first, and INREASONCOUT, RCOUNT,
 * PROGRAMCOUNT and the degree and age values are plain strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// WantProgram 表的列属性和基本操作
	/// </summary>
	public interface DefaultWantProgramBI : BusinessInterface
	{
		string DEPTPOSITIONID {get; set;}
		string INREASONCOUT {get; set;}
		string RCOUNT {get; set;}
		string DEGREEDESIRE {get; set;}
		string AGEDESIRE {get; set;}
		string PROGRAMCOUNT {get; set;}
		string DESCRIPTION {get; set;}
	}
}
