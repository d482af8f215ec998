using LANBENOR.Model;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// One queued order of a Level-2 price level as listed under the level: its volume in hands and its side.
    /// </summary>
    public class L2OrderModel
    {
        public string Display { get; set; }

        public long Volume { get; set; }

        public QueueType QueueType { get; set; }

        /// <summary>
        /// Volumes come in shares and are shown in hands (integer division by 100, as for the level's volume).
        /// </summary>
        public static L2OrderModel Convert(OrderInfo info)
        {
            long hands = (info?.lOrderVol ?? 0) / 100;
            return new L2OrderModel { Volume = hands, Display = hands.ToString() };
        }
    }
}
