/*
 * Declares the BaseSalaryFactorRef columns as string properties on BusinessInterface, so
 * BASESALARY is typed as a string, not a number.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// BaseSalaryFactorRef 表的列属性和基本操作
	/// </summary>
	public interface DefaultBaseSalaryFactorRefBI : BusinessInterface
	{
		string BASESALARYFACTORREFID {get; set;}
		string FACTORNAME {get; set;}
		string BASESALARY {get; set;}
		string DESCRIPTION {get; set;}
	}
}
