/*
 * Declares sixteen string properties of an AttClass record: check-in and check-out times with
 * their start and end windows, ignore values, need flags, counts and display color, all held as
 * strings.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤时段的字段接口
	/// </summary>
	public interface DefaultAttClassBI : BusinessInterface ,BaseBI
	{
		string ATTCLASSID{set;get;}
		string ATTCLASSNAME{set;get;}
		string CHECKINTIME{set;get;}
		string CHECKOUTTIME{set;get;}
		string STARTCHECKIN{set;get;}
		string ENDCHECKIN{set;get;}
		string STARTCHECKOUT{set;get;}
		string ENDCHECKOUT{set;get;}
		string DISPLAYCOLOR{set;get;}
		string LATEIGNORE{set;get;}
		string LEAVEIGNORE{set;get;}
		string NEEDCHECKIN{set;get;}
		string NEEDCHECKOUT{set;get;}
		string COUNTDAY{set;get;}
		string COUNTMINUTE{set;get;}
		string DESCRIPTION{set;get;}
	}
}
