/*
 * String properties for t_function: id, FUNCTIONNAME, FUNCTIONTYPE, FUNCTIONFORMULA and
 * DESCRIPTION, each readable and writable.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_function表的字段
	/// </summary>
	public interface DefaultFunctionBI : BusinessInterface
	{
		string FUNCTIONID {get; set;}
		string FUNCTIONNAME {get; set;}
		string FUNCTIONTYPE {get; set;}
		string FUNCTIONFORMULA {get; set;}
		string DESCRIPTION {get; set;}
	}
}
