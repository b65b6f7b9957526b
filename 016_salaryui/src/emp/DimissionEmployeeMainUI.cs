namespace salaryui.emp
{
	public class DimissionEmployeeMainUI : System.Windows.Forms.Form
	{
	}
}
