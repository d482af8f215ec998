/*
 * Carries the stock selection type chosen for a selection message.
 */
namespace LANBENOR.Model
{
    public class MStockSelectionMsgParam
    {
        public MStockSelectionMsgParam()
        {
        }

        public StockSelectionTypeEnum StockSelectionType { get; set; }
    }
}
