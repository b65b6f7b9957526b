/*
 * Adds file content operations: an update from a path, two open calls that each return a string,
 * and reading the content as a byte array.
 */
using rennenex.business.common;
using rennenex.business.bidao;

using System.Windows.Forms;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for FileBI.
	/// </summary>
	public interface FileBI:DefaultFileBI, BusinessInterface,BaseBI
	{
		bool UpdateFromFile(string strPath);
		string OpenFile();
		string OpenFileTo(string strPath);
		byte[] GetBinaryFile();
	}
}
