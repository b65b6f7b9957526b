/*
 * Defines a DataSet holding a single table, t_attfingerprint, with one row per fingerprint
 * template. Each row is keyed by employee, enroll number and finger index. The table is built in
 * the constructor and exposed through a read-only property.
 */
using System.Data;

namespace att.business.dataset
{
	/// <summary>
	/// 指纹模板数据集：考勤机上下载和上传的指纹
	/// </summary>
	public class DSAttFingerPrint : DataSet
	{
		private DataTable tablet_attfingerprint;

		public DSAttFingerPrint()
		{
			this.DataSetName = "DSAttFingerPrint";
			tablet_attfingerprint = new DataTable("t_attfingerprint");
			tablet_attfingerprint.Columns.Add("attfingerprintid", typeof(string));
			tablet_attfingerprint.Columns.Add("employeeid", typeof(string));
			tablet_attfingerprint.Columns.Add("enrollno", typeof(string));
			tablet_attfingerprint.Columns.Add("fingerindex", typeof(int));
			// The device control classes read and write template text in this column.
			tablet_attfingerprint.Columns.Add("TMPTMP", typeof(string));
			tablet_attfingerprint.Columns.Add("description", typeof(string));
			this.Tables.Add(tablet_attfingerprint);
		}

		public DataTable t_attfingerprint
		{
			get { return tablet_attfingerprint; }
		}
	}
}
