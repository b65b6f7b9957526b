/*
 * Declares the column properties of one recruit-plan detail row as string get/set members on top
 * of BusinessInterface.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// RecruitPlanDetail 表的列属性和基本操作
	/// </summary>
	public interface DefaultRecruitPlanDetailBI : BusinessInterface
	{
		string RECRUITPLANDETAILID {get; set;}
		string RECRUITPLANID {get; set;}
		string DEPTPOSITIONID {get; set;}
		string POSITIONNAME {get; set;}
		string CURRENTCOUNT {get; set;}
		string CHANGECOUNT {get; set;}
		string SAVECOUNT {get; set;}
	}
}
