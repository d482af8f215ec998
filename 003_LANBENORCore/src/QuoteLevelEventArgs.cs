/*
 * Carries a quote level change as its old and new values, held in public fields.
 */
using System.Net.WebSockets;
using GalaSoft.MvvmLight;
namespace LANBENOR.Core
{
	public class QuoteLevelEventArgs
	{
		public QuoteLevel OldLevel;
		public QuoteLevel NewLevel;
		public QuoteLevelEventArgs(QuoteLevel oldLevel, QuoteLevel newLevel)
		{
			OldLevel = oldLevel;
			NewLevel = newLevel;

		}
	}
}
