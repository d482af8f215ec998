/*
 * Response holding two TransStat lists, stTransStatBuy at tag 0 and stTransStatSell at tag 1, then
 * four long totals and one float at tags 2 to 6. WriteTo, ReadFrom and Display handle the fields
 * in that order. The nested lists are read with the generic Read<TransStat> call, and the scalars
 * by passing their current values. Each TransStat in turn holds a list of TransStatDesc entries.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{

    /// <summary>
    ///  批量成交量统计响应
    /// </summary>
    public sealed class TransStatRsp : ProtocolStruct
    {
        //Responses
        public TransStatRsp()
        {
        }




        /// <summary>
        /// Null until it is set or decoded, as is stTransStatSell.
        /// </summary>
        private TransStat _stTransStatBuy;

        public TransStat stTransStatBuy
        {
            get { return _stTransStatBuy; }
            set { _stTransStatBuy = value; }
        }

        private TransStat _stTransStatSell;

        public TransStat stTransStatSell
        {
            get { return _stTransStatSell; }
            set { _stTransStatSell = value; }
        }

        /// <summary>
        /// The totals are longs, so they travel as whole numbers, unlike fPriceAvg.
        /// </summary>
        private long _lTotalBuyAmt;

        public long lTotalBuyAmt
        {
            get { return _lTotalBuyAmt; }
            set { _lTotalBuyAmt = value; }
        }

        private long _lTotalSellAmt;

        public long lTotalSellAmt
        {
            get { return _lTotalSellAmt; }
            set { _lTotalSellAmt = value; }
        }

        /// <summary>
        /// A single float, which carries only about seven significant decimal digits.
        /// </summary>
        private float _fPriceAvg;

        public float fPriceAvg
        {
            get { return _fPriceAvg; }
            set { _fPriceAvg = value; }
        }

        private long _lTotalBuyVol;

        public long lTotalBuyVol
        {
            get { return _lTotalBuyVol; }
            set { _lTotalBuyVol = value; }
        }

        private long _lTotalSellVol;

        public long lTotalSellVol
        {
            get { return _lTotalSellVol; }
            set { _lTotalSellVol = value; }
        }


        #region ProtocolStruct override methods

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);

            _os.Write(stTransStatBuy, 0);

            _os.Write(stTransStatSell, 1);

            _os.Write(lTotalBuyAmt, 2);

            _os.Write(lTotalSellAmt, 3);

            _os.Write(fPriceAvg, 4);

            _os.Write(lTotalBuyVol, 5);

            _os.Write(lTotalSellVol, 6);
        }

        /// <summary>
        /// Every field is assigned from its own tag, in the same order as WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stTransStatBuy = _is.Read<TransStat>(0, false);

            stTransStatSell = _is.Read<TransStat>(1, false);

            lTotalBuyAmt = _is.Read(lTotalBuyAmt, 2, false);

            lTotalSellAmt = _is.Read(lTotalSellAmt, 3, false);

            fPriceAvg = _is.Read(fPriceAvg, 4, false);

            lTotalBuyVol = _is.Read(lTotalBuyVol, 5, false);

            lTotalSellVol = _is.Read(lTotalSellVol, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stTransStatBuy, "stTransStatBuy");

            _ds.Display(stTransStatSell, "stTransStatSell");

            _ds.Display(lTotalBuyAmt, "lTotalBuyAmt");

            _ds.Display(lTotalSellAmt, "lTotalSellAmt");

            _ds.Display(fPriceAvg, "fPriceAvg");

            _ds.Display(lTotalBuyVol, "lTotalBuyVol");

            _ds.Display(lTotalSellVol, "lTotalSellVol");
        }

        #endregion
    }
}
