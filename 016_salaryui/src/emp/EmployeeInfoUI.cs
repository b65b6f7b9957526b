namespace salaryui.emp
{
	public class EmployeeInfoUI : System.Windows.Forms.Form
	{
	}
}
