/*
 * Holds one constant whose value matches BIZ_CONST.BIZ_TRANS2TICK.
 */
namespace LANBENOR.Model
{
	public class BIZ_TRANS2TICK_CONST
	{
		public const string BIZ_TRANS2TICK = "trans2Tick";

		public BIZ_TRANS2TICK_CONST()
		{
		}
	}
}
