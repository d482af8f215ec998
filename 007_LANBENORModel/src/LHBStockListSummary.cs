/*
 * Three integer counters, serialised with tags 0 to 2 and printed in the same order.
 * LHBStockListSummaryRsp embeds one of these as its tag 3 field.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListSummary : ProtocolStruct
    {
        public LHBStockListSummary()
        {
        }

        /// <summary>
        /// The three counters are independent fields, and the code neither computes nor checks any
        /// relation between them. A total of 10 with 6 and 3 in the other two is kept exactly as
        /// given.
        /// </summary>
        private int _iTotalNum;
        //!< 龙虎榜个股数

        public int iTotalNum
        {
            get { return _iTotalNum; }
            set
            {
                _iTotalNum = value;
            }
        }

        private int _iShangHaiNum;
        //!< 上海数量

        public int iShangHaiNum
        {
            get { return _iShangHaiNum; }
            set
            {
                _iShangHaiNum = value;
            }
        }

        private int _iShenZhenNum;
        //!< 深圳数量

        public int iShenZhenNum
        {
            get { return _iShenZhenNum; }
            set
            {
                _iShenZhenNum = value;
            }
        }


        /// <summary>
        /// Tag numbers follow declaration order and must match those used in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iTotalNum, 0);

            _os.Write(iShangHaiNum, 1);

            _os.Write(iShenZhenNum, 2);
        }

        /// <summary>
        /// Each counter keeps whatever Read returns for its tag. All three start at zero on a new
        /// instance.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iTotalNum = _is.Read(iTotalNum, 0, false);

            iShangHaiNum = _is.Read(iShangHaiNum, 1, false);

            iShenZhenNum = _is.Read(iShenZhenNum, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iTotalNum, l.ej(1628059806));

            _ds.Display(iShangHaiNum, l.ej(1628105785));

            _ds.Display(iShenZhenNum, l.ej(1628105766));
        }

    }
}
