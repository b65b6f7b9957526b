/*
 * Holds the two sex labels as constants and in Types.
 */
namespace HumanResource.Util
{
	public class SexName
	{
		public const string MALE="男";
		public const string WOMAN="女";
		public static readonly string[] Types = new string[] { MALE, WOMAN };

		public SexName()
		{

		}
	}
}
