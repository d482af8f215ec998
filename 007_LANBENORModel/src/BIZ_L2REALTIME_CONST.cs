/*
 * Holds one constant whose value matches BIZ_CONST.BIZ_L2REALTIME.
 */
namespace LANBENOR.Model
{
	public class BIZ_L2REALTIME_CONST
	{
		public const string BIZ_L2REALTIME = "l2Realtime";

		public BIZ_L2REALTIME_CONST()
		{
		}
	}
}
