/*
 * Extends UserBI so the desk background can be set from a file path or from bytes together with a
 * position, deleted, or read back as bytes.
 */
using System;
using rennenex.business.bi;

namespace humanresource.business.bi
{
	/// <summary>
	/// UserExpand 业务处理逻辑接口
	/// </summary>
	public interface UserExpandBI : UserBI
	{
		bool SetAppDeskBackground(string filePath, string position);
		bool SetAppDeskBackground(Byte[] MyData,string position);
		bool DelAppDeskBackground();
		byte[] GetAppDeskBackground();
	}
}
