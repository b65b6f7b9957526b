/*
 * Declares the Education columns as string get/set properties over BusinessInterface. Each row
 * ties a school, major, degree and date span to EMPLOYEEID.
 */
using System;
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Education 表的列属性和基本操作
	/// </summary>
	public interface DefaultEducationBI : BusinessInterface
	{
		string EDUCATIONID {get; set;}
		string EMPLOYEEID {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string DEGREE {get; set;}
		string SHOOLNAME {get; set;}
		string MAJOR {get; set;}
		string DESCRIPTION {get; set;}
	}
}
