/*
 * String properties for t_payeditemformat: its id, SALARYDATE, ITEMFORMATID, PAYEDDATE and
 * DESCRIPTION, with the dates held as text.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_payeditemformat表的字段
	/// </summary>
	public interface DefaultPayedItemFormatBI : BusinessInterface
	{
		string PAYEDITEMFORMATID {get; set;}
		string SALARYDATE {get; set;}
		string ITEMFORMATID {get; set;}
		string PAYEDDATE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
