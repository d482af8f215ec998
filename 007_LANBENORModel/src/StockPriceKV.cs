/*
 * Holds a date string and a price that travel over the tagged protocol under tags 0 and 1. It also
 * has an extra KValue property that no protocol method touches. WriteTo, ReadFrom and Display
 * cover only the date and the price.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockPriceKV : ProtocolStruct
    {
        /// <summary>
        ///  时间
        /// </summary>
        private string _sDate = string.Empty;
        /// <summary>
        ///  价格
        /// </summary>
        private double _dPrice;
        public StockPriceKV()
        {

        }
        /// <summary>
        /// The date is a string that starts empty. This type does not parse or validate its format.
        /// </summary>
        public string sDate
        {
            get
            {
                return _sDate;
            }
            set
            {
                _sDate = value;
            }
        }
        public double dPrice
        {
            get
            {
                return _dPrice;
            }
            set
            {
                _dPrice = value;
            }
        }

        /// <summary>
        /// 这个时间点合并后的K线记录（日期、开高低收、量、额）；不在线上传输，由取数据的一方填入
        /// </summary>
        public StockItem KValue { get; set; }
        #region 序列化辅助函数

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // KValue is absent from WriteTo, ReadFrom and Display. It is never sent, and after
            // ReadFrom it keeps whatever value the object held before.
            _os.Write(sDate, 0);
            _os.Write(dPrice, 1);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDate = _is.Read(sDate, 0, false);
            // The price keeps its double type on both sides under tag 1.
            dPrice = _is.Read(dPrice, 1, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDate, "sDate");
            _ds.Display(dPrice, "dPrice");
        }

        #endregion
    }
}
