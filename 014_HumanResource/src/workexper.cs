/*
 * Typed Crystal Reports class bound to the embedded report resource workexper.rpt.
 */
namespace HumanResource
{
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// 员工工作经历子报表，对应报表文件 workexper.rpt。
	/// </summary>
	public class workexper : ReportClass
	{
		public workexper() : base()
		{ }

		public override string ResourceName
		{
			get
			{
				return "workexper.rpt";
			}
			// Assignments are ignored, so the resource name cannot change.
			set
			{
				// Do nothing
			}
		}
	}
}
