/*
 * Holds one constant whose value matches BIZ_CONST.BIZ_L2TRANS.
 */
namespace LANBENOR.Model
{
	public class BIZ_L2TRANS_CONST
	{
		public const string BIZ_L2TRANS = "l2Trans";

		public BIZ_L2TRANS_CONST()
		{
		}
	}
}
