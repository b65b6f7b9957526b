/*
 * Declares the nine rule-document fields as lowercase keys in RuleDocumentEnColumn and as Chinese
 * captions in RuleDocumentCnColumn, with Columns arrays in the same order. The RuleDocumentBI
 * interface adds no members of its own, so it offers only what DefaultRuleDocumentBI declares.
 */
using System;

using rennenex;
using rennenex.db;
using rennenex.util;
using rennenex.business;
using rennenex.business.common;

using humanresource.business;
using humanresource.business.bi;

namespace humanresource.business.bi
{
	public struct RuleDocumentEnColumn
	{										
		public const string  RULEDOCUMENTID ="ruledocumentid";
		public const string  RULEDOCUMENTTYPE ="ruledocumenttype";
		public const string  DOCUMENTNAME="documentname";
		public const string  DESCRIPTION="description";
		public const string  UPDATETIME="updatetime";
		public const string  STARTDATE="startdate";
		public const string  EXPIREDATE="expiredate";
		public const string  UPDATEUSER="updateuser";
		public const string  FILEID="fileid";
		/// <summary>
		/// Holds nine keys; index 8 is "fileid" here and "附件编号" in the caption array, so the two
		/// arrays must change together.
		/// </summary>
		public static readonly String[] Columns={RULEDOCUMENTID,RULEDOCUMENTTYPE,DOCUMENTNAME,
				DESCRIPTION,UPDATETIME,STARTDATE,EXPIREDATE,UPDATEUSER,FILEID};
	}
	
	public struct RuleDocumentCnColumn
	{
		public const string  RULEDOCUMENTID="文档编号";
		public const string  RULEDOCUMENTTYPE="文档类型";
		public const string  DOCUMENTNAME="名称";
		public const string  DESCRIPTION="备注";
		public const string  UPDATETIME="更新时间";
		public const string  STARTDATE="生效日期";
		public const string  EXPIREDATE="失效日期";
		public const string  UPDATEUSER="更新用户";
		public const string  FILEID="附件编号";
		/// <summary>
		/// Mirrors the English array entry for entry, including STARTDATE before EXPIREDATE.
		/// </summary>
		public static readonly String[] Columns={RULEDOCUMENTID,RULEDOCUMENTTYPE,DOCUMENTNAME,
				DESCRIPTION,UPDATETIME,STARTDATE,EXPIREDATE,UPDATEUSER,FILEID};
	}

	/// <summary>
	/// RuleDocument 业务处理逻辑接口
	/// </summary>
	public interface RuleDocumentBI : DefaultRuleDocumentBI
	{
	}
}
