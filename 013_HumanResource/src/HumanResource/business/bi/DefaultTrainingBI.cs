/*
 * Holds one training record for an EMPLOYEEID with a TRAININGPLANID, and repeats most TrainingPlan
 * properties such as COURSENAME, TEACHER and the dates, so its values are stored apart from the
 * plan's.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Training 表的列属性和基本操作
	/// </summary>
	public interface DefaultTrainingBI : BusinessInterface
	{
		string TRAININGID {get; set;}
		string EMPLOYEEID {get; set;}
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
		string DESCRIPTION {get; set;}
		/// <summary>
		/// TRAININGFEES, COMPANYPAID and SELFPAID are separate strings; nothing here makes them add
		/// up.
		/// </summary>
		string TRAININGFEES {get; set;}
		string COMPANYPAID {get; set;}
		string RESULT {get; set;}
		string ISPASSED {get; set;}
		string COMMENT {get; set;}
		string CERTIFICATION {get; set;}
		string SELFPAID {get; set;}
		string ISSTAY {get; set;}
		string STAYDATE {get; set;}
	}
}
