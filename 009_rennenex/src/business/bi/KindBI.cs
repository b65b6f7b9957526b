/*
 * Adds kind lookups: the current kind's sub-kinds and types as DataViews, and a load by kind name.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for KindBI.
	/// </summary>
	public interface KindBI:DefaultKindBI, BusinessInterface,BaseBI
	{
		DataView QuerySubKinds();
		DataView QueryTypes();
		bool RetrieveByKindName(string strKindname);
	}

}
