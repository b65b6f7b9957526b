/*
 * String properties for t_attcolumn rows: id, COLUMNNAME, COLUMNCAPTION and DESCRIPTION, each
 * readable and writable.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_attcolumn表的字段
	/// </summary>
	public interface DefaultAttColumnBI : BusinessInterface
	{
		string ATTCOLUMNID {get; set;}
		string COLUMNNAME {get; set;}
		string COLUMNCAPTION {get; set;}
		string DESCRIPTION {get; set;}
	}
}
