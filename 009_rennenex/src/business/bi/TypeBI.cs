/*
 * Declares the business interface for querying types: parent types, subtypes, and subtypes by kind
 * name or by kind ID, each returned as a DataView.
 */
using System.Data;
using System.Data.OleDb;

using rennenex.business.common;
using rennenex.db;
using rennenex.util;

namespace rennenex.business.bi
{
	public interface TypeBI : DefaultTypeBI
	{ 
		DataView QueryParentTypes();
		/// <summary>
		/// 按类型名/编码查询子类型
		/// </summary>
		DataView QueryByKindName(string strKindName);
		DataView QueryByKindID(string strKindID);

		DataView QuerySubTypes();
		DataView TypeDataView{get;}
	} 
}
