/*
 * Exposes the ten t_productprocedure columns as read-write strings: PRODUCTID and PROCEDUREID,
 * code and name, and UNITPRICE, BADPRICE, WORKTIME and TIMEPRICE as text.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_productprocedure表的字段
	/// </summary>
	public interface DefaultProductProcedureBI : BusinessInterface
	{
		string PRODUCTPROCEDUREID {get; set;}
		string PRODUCTID {get; set;}
		string PROCEDUREID {get; set;}
		string PRODUCTPROCEDURECODE {get; set;}
		string PRODUCTPROCEDURENAME {get; set;}
		string UNITPRICE {get; set;}
		string BADPRICE {get; set;}
		string DESCRIPTION {get; set;}
		string WORKTIME {get; set;}
		string TIMEPRICE {get; set;}
	}
}
