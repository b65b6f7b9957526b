/*
 * Stores one changed item under a TRANSFERID, naming it by TRANSFERITEM and DBITEM with
 * BEFOREVALUE and AFTERVALUE strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// TransferDetail 表的列属性和基本操作
	/// </summary>
	public interface DefaultTransferDetailBI : BusinessInterface
	{
		string TRANSFERDETAILID {get; set;}
		string TRANSFERID {get; set;}
		string TRANSFERITEM {get; set;}
		string DBITEM {get; set;}
		string BEFOREVALUE {get; set;}
		string AFTERVALUE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
