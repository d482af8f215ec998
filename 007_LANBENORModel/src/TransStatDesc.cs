/*
 * Seven fields, in declaration order a string, two ints, two longs, a float and an int, are
 * encoded by WriteTo under tags 0 to 6. ReadFrom decodes them from the same tags and Display
 * prints them by name. TransStat carries these entries in its list.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    ///  批量成交量统计
    /// </summary>
    public sealed class TransStatDesc : ProtocolStruct
    {
        /// <summary>
        /// Empty string rather than null until it is set.
        /// </summary>
        private string _sDtSecCode = string.Empty;

        //Responses
        public TransStatDesc()
        {
        }




        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        /// <summary>
        /// Held as a plain int, so any value passes through encoding and decoding with no range
        /// check.
        /// </summary>
        private int _eTranStatType;

        public int eTranStatType
        {
            get { return _eTranStatType; }
            set { _eTranStatType = value; }
        }

        private int _iNo;

        public int iNo
        {
            get { return _iNo; }
            set { _iNo = value; }
        }

        private long _lTotalAmt;

        public long lTotalAmt
        {
            get { return _lTotalAmt; }
            set { _lTotalAmt = value; }
        }

        private float _fPriceAvg;

        public float fPriceAvg
        {
            get { return _fPriceAvg; }
            set { _fPriceAvg = value; }
        }

        private long _lTotalVol;

        public long lTotalVol
        {
            get { return _lTotalVol; }
            set { _lTotalVol = value; }
        }

        /// <summary>
        /// A raw int. Nothing here parses it as a time, unlike TransModel.Convert.
        /// </summary>
        private int _iLastTime;

        public int iLastTime
        {
            get { return _iLastTime; }
            set { _iLastTime = value; }
        }


        #region ProtocolStruct override methods

        /// <summary>
        /// Tag numbers identify each field on the wire, so a tag changed here needs the same change
        /// in ReadFrom, or the two stop matching.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);

            _os.Write(sDtSecCode, 0);

            _os.Write(eTranStatType, 1);

            _os.Write(iNo, 2);

            _os.Write(lTotalAmt, 3);

            _os.Write(fPriceAvg, 4);

            _os.Write(lTotalVol, 5);

            _os.Write(iLastTime, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);

            eTranStatType = _is.Read(eTranStatType, 1, false);

            iNo = _is.Read(iNo, 2, false);

            lTotalAmt = _is.Read(lTotalAmt, 3, false);

            fPriceAvg = _is.Read(fPriceAvg, 4, false);

            lTotalVol = _is.Read(lTotalVol, 5, false);

            iLastTime = _is.Read(iLastTime, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, "sDtSecCode");

            _ds.Display(eTranStatType, "eTranStatType");

            _ds.Display(iNo, "iNo");

            _ds.Display(lTotalAmt, "lTotalAmt");

            _ds.Display(fPriceAvg, "fPriceAvg");

            _ds.Display(lTotalVol, "lTotalVol");

            _ds.Display(iLastTime, "iLastTime");
        }

        #endregion
    }
}
