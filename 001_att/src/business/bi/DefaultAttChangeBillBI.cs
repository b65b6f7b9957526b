/*
 * Declares the six string properties of an AttChangeBill record, from its key to STATUS and
 * AUDITOR.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 调班单的字段接口
	/// </summary>
	public interface DefaultAttChangeBillBI : BusinessInterface ,BaseBI
	{
		string ATTCHANGEBILLID{set;get;}
		string CHANGEBILLNO{set;get;}
		string CHANGETYPE{set;get;}
		string REASON{set;get;}
		string STATUS{set;get;}
		string AUDITOR{set;get;}
	}
}
