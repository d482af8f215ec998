/*
 * Carries the settings of one strategy run (a time window, starting cash, three ratios and two
 * integer switches) and converts them to and from the tagged binary protocol of ProtocolStruct,
 * plus a readable text dump. WriteTo and ReadFrom must give each field the same tag, 0 through 7
 * in declaration order, or a peer reads values into the wrong fields.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RunningPara : ProtocolStruct
    {
        public string start_time {get;set;}= string.Empty;
        public string end_time { get; set; } = string.Empty;
        public double initial_cash { get; set; }
        public double transaction_ratio { get; set; }
        public double commission_ratio { get; set; }
        public double slippage_ratio { get; set; }
        public int adjust { get; set; }
        public int check_cache { get; set; }
        /// <summary>
        /// Each property goes out under a fixed tag, so changing a tag or a property's type breaks
        /// decoding on the other side.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);
            _os.Write(start_time, 0);
            _os.Write(end_time, 1);
            _os.Write(initial_cash, 2);
            _os.Write(transaction_ratio, 3);
            _os.Write(commission_ratio, 4);
            _os.Write(slippage_ratio, 5);
            _os.Write(adjust, 6);
            _os.Write(check_cache, 7);
        }
        /// <summary>
        /// Reads tags 0 to 7 back in the order WriteTo wrote them, passing the current property
        /// value with each tag and true as the third argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            start_time = _is.Read(start_time, 0, true);
            end_time = _is.Read(end_time, 1, true);
            initial_cash = _is.Read(initial_cash, 2, true);
            transaction_ratio = _is.Read(transaction_ratio, 3, true);
            commission_ratio = _is.Read(commission_ratio, 4, true);
            slippage_ratio = _is.Read(slippage_ratio, 5, true);
            adjust = _is.Read(adjust, 6, true);
            check_cache = _is.Read(check_cache, 7, true);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(start_time, "start_time");
            _ds.Display(end_time, "end_time");
            _ds.Display(initial_cash, "initial_cash");
            _ds.Display(transaction_ratio, "transaction_ratio");
            _ds.Display(commission_ratio, "commission_ratio");
            _ds.Display(slippage_ratio, "slippage_ratio");
            _ds.Display(adjust, "adjust");
            _ds.Display(check_cache, "check_cache");
        }
    }
}
