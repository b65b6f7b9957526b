/*
 * Declares a stored-file record that keeps the display file name separate from a physical name. It
 * also holds a type, creation and change dates, a zipped flag and a description, all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultFileBI.
	/// </summary>
	public interface DefaultFileBI:BusinessInterface, BaseBI
	{
		string FILEID {get;set;}
		string FILENAME {get;set;}
		string FILETYPE {get;set;}
		string PHYSICALNAME {get;set;}
		string CREATEDATE {get;set;}
		string CHANGEDATE {get;set;}
		string ISZIPPED {get;set;}
		string DESCRIPTION {get;set;}

	}
}
