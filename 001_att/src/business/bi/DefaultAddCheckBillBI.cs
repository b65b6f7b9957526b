/*
 * Declares the seventeen string properties of one t_addcheckbill record, which
 * DefaultAddCheckBillBO keeps in private fields. Dates and times are strings too, and CHECKTIME1
 * to CHECKTIME10 are ten separate slots.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 补签卡单的字段接口
	/// </summary>
	public interface DefaultAddCheckBillBI : BusinessInterface ,BaseBI
	{
		string ADDCHECKBILLID{set;get;}
		string EMPLOYEEID{set;get;}
		string CHECKDATE{set;get;}
		string CHECKTIME1{set;get;}
		string CHECKTIME2{set;get;}
		string CHECKTIME3{set;get;}
		string CHECKTIME4{set;get;}
		string CHECKTIME5{set;get;}
		string CHECKTIME6{set;get;}
		string CHECKTIME7{set;get;}
		string CHECKTIME8{set;get;}
		string CHECKTIME9{set;get;}
		string CHECKTIME10{set;get;}
		string DESCRIPTION{set;get;}
		string STATUS{set;get;}
		string AUDITOR{set;get;}
		string ADDCHECKTYPE{set;get;}
	}
}
