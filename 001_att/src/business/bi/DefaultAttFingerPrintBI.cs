/*
 * Declares six string properties: key, EMPLOYEEID, FINGERINDEX, TEXTPRINT, IMAGEPRINT and
 * DESCRIPTION; the template data is kept as strings.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 指纹的字段接口
	/// </summary>
	public interface DefaultAttFingerPrintBI : BusinessInterface ,BaseBI
	{
		string ATTFINGERPRINTID{set;get;}
		string EMPLOYEEID{set;get;}
		string FINGERINDEX{set;get;}
		string TEXTPRINT{set;get;}
		string IMAGEPRINT{set;get;}
		string DESCRIPTION{set;get;}
	}
}
