/*
 * Describes one planned course with dates, times, place and audit values PLANSTATUS, AUDITOR and
 * AUDITDATE, all as strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// TrainingPlan 表的列属性和基本操作
	/// </summary>
	public interface DefaultTrainingPlanBI : BusinessInterface
	{
		string TRAININGPLANID {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string STARTTIME {get; set;}
		string ENDTIME {get; set;}
		string COURSENAME {get; set;}
		string TRAININGTYPE {get; set;}
		string TRAININGMODE {get; set;}
		string TRAININGORG {get; set;}
		string TEACHER {get; set;}
		string TRAININGPLACE {get; set;}
		string PURPOSE {get; set;}
		/// <summary>
		/// Named TRANINGFEES here while the Training interface uses TRAININGFEES, so code copying
		/// fees between them must map the names by hand.
		/// </summary>
		string TRANINGFEES {get; set;}
		string DESCRIPTION {get; set;}
		string PLANSTATUS {get; set;}
		string AUDITOR {get; set;}
		string AUDITDATE {get; set;}
		string ISSTAY {get; set;}
		string STAYDATE {get; set;}
	}
}
