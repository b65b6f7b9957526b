/*
 * Strongly typed access to the toolbar bitmaps embedded as HumanResource.Properties.Resources.
 * Each bitmap property reads its named entry through one lazily created ResourceManager, using
 * Culture for the lookup.
 */
namespace HumanResource.Properties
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
				// The manager is created on first use and kept in the static field for all later
				// calls.
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("HumanResource.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Culture is null by default, in which case ResourceManager looks up resources for the
		/// current UI culture.
		/// </summary>
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		private static Bitmap GetBitmap(string name)
		{
			// GetObject returns null for an unknown name, so a property whose resource is absent
			// yields null. The cast throws if the stored object is not a Bitmap.
			return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
		}

		/// <summary>
		/// Every read of these properties goes through GetBitmap again. Nothing is cached here.
		/// </summary>
		internal static Bitmap application_add { get { return GetBitmap("application_add"); } }
		internal static Bitmap application_edit { get { return GetBitmap("application_edit"); } }
		internal static Bitmap box_world { get { return GetBitmap("box_world"); } }
		internal static Bitmap cross { get { return GetBitmap("cross"); } }
		internal static Bitmap database_lightning { get { return GetBitmap("database_lightning"); } }
		internal static Bitmap disk { get { return GetBitmap("disk"); } }
		internal static Bitmap door_in { get { return GetBitmap("door_in"); } }
		internal static Bitmap group { get { return GetBitmap("group"); } }
		internal static Bitmap lorry { get { return GetBitmap("lorry"); } }
		internal static Bitmap page_find { get { return GetBitmap("page_find"); } }
		internal static Bitmap page_lightning { get { return GetBitmap("page_lightning"); } }
		internal static Bitmap printer_color { get { return GetBitmap("printer_color"); } }
		internal static Bitmap user_cross { get { return GetBitmap("user_cross"); } }
		internal static Bitmap user_tick { get { return GetBitmap("user_tick"); } }
	}
}
