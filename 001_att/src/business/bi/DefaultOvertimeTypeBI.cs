/*
 * Declares a string-only property contract for an overtime type, so callers must parse TIMERATIO
 * before using it in any calculation.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;


namespace att.business.bi
{
	public interface DefaultOvertimeTypeBI : BusinessInterface ,BaseBI 
	{
		string OVERTIMETYPEID{set;get;} 
		string OVERTIMETYPE{set;get;} 
		string TIMERATIO{set;get;} 
		string DESCRIPTION{set;get;} 
	}
}
