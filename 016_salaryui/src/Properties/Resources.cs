/*
 * Strongly typed access to the bitmaps in the salaryui.Properties.Resources resource set. It loads
 * them through one lazily created ResourceManager and looks them up under an optional Culture
 * override.
 */
namespace salaryui.Properties
{
	using System.Drawing;
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// 强类型资源类：工具栏按钮的图标（Properties/Resources.resx）。
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		internal static ResourceManager ResourceManager
		{
			get
			{
				// The manager is created on first access and then reused by every property.
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("salaryui.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static CultureInfo Culture
		{
			// While this is left null, lookups use the current UI culture of the thread.
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		private static Bitmap GetBitmap(string name)
		{
			// Each lookup passes the Culture override. A name that is not in the resources gives
			// null, and an object of another type makes the cast throw.
			return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
		}

		/// <summary>
		/// Each property fetches its bitmap on every access, using the resource name equal to the
		/// property name.
		/// </summary>
		internal static Bitmap application_add { get { return GetBitmap("application_add"); } }
		internal static Bitmap application_double { get { return GetBitmap("application_double"); } }
		internal static Bitmap application_edit { get { return GetBitmap("application_edit"); } }
		internal static Bitmap bookmark_edit { get { return GetBitmap("bookmark_edit"); } }
		internal static Bitmap computer_go { get { return GetBitmap("computer_go"); } }
		internal static Bitmap cross { get { return GetBitmap("cross"); } }
		internal static Bitmap disk_edit { get { return GetBitmap("disk_edit"); } }
		internal static Bitmap door_in { get { return GetBitmap("door_in"); } }
		internal static Bitmap group { get { return GetBitmap("group"); } }
		internal static Bitmap page_back { get { return GetBitmap("page_back"); } }
		internal static Bitmap page_excel { get { return GetBitmap("page_excel"); } }
		internal static Bitmap page_forward { get { return GetBitmap("page_forward"); } }
		internal static Bitmap page_gear { get { return GetBitmap("page_gear"); } }
		internal static Bitmap page_save { get { return GetBitmap("page_save"); } }
		internal static Bitmap printer_color { get { return GetBitmap("printer_color"); } }
		internal static Bitmap table_row_insert { get { return GetBitmap("table_row_insert"); } }
		internal static Bitmap user_tick { get { return GetBitmap("user_tick"); } }
	}
}
