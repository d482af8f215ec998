/*
 * Collects string keys as public constants. Three of them, l2Realtime, l2Trans and trans2Tick,
 * have the same values as the constants in the single-key classes BIZ_L2REALTIME_CONST,
 * BIZ_L2TRANS_CONST and BIZ_TRANS2TICK_CONST.
 */
namespace LANBENOR.Model
{
	public class BIZ_CONST
	{
		public const string BIZ_REALTIME = "realtime";

		public const string BIZ_L2REALTIME = "l2Realtime";

		public const string BIZ_L2TRANS = "l2Trans";

		public const string BIZ_TRANS2TICK = "trans2Tick";

		public const string BIZ_L2ORDER = "L2Order";

		public const string BIZ_THOULEVEL = "ThouLevel";

		public const string BIZ_FORCEDISCONNECTED = "forceDisconnected";

		public const string BIZ_ALL_SHORTWIZARD = "ALLShortWizard";

		public const string BIZ_ALL_BLOCK_SHORTWIZARD = "ALLBlockShortWizard";

		public const string BIZ_SHORTWIZARD = "ShortWizard";

		public const string BIZ_STATICS_BASE = "StatisticsBase";

		public BIZ_CONST()
		{
		}
	}
}
