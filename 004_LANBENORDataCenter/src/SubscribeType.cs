/*
 * Subscription targets: none, a block, or the self-selected stock list.
 */
namespace LANBENOR.DataCenter
{
    public enum SubscribeType
    {
        NONE = 0,
        BLOCK, //板块
        STOCK,//自选股
    }
}
