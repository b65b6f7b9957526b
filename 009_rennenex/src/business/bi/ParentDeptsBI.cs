using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for ParentDeptsBI.
	/// </summary>
	public interface ParentDeptsBI:DefaultParentDeptsBI, BusinessInterface,BaseBI
	{
		/// <summary>
		/// Takes no arguments.
		/// </summary>
		DataView QueryDeletedDepts();
	}
}
