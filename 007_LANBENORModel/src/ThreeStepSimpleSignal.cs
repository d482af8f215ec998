/*
 * One signal hit point: security code and name, a type, a date and a profit ratio, encoded under
 * tags 0 to 4. It also implements ISignalProperty, so it can be passed wherever that interface is
 * expected. ReadFrom mirrors the WriteTo tags one for one, and Display prints the five fields in
 * the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 命中点数据
    /// </summary>
    public sealed class ThreeStepSimpleSignal : ProtocolStruct, ISignalProperty
    {
        public ThreeStepSimpleSignal()
        {
        }

        /// <summary>
        /// Both string fields start as empty strings rather than null, so a freshly built object
        /// has no null text fields.
        /// </summary>
        private string _sSecCode = string.Empty;
        /// <summary>
        /// 证券代码
        /// </summary>
        public string sSecCode
        {
            get { return _sSecCode; }
            set { _sSecCode = value; }
        }
        private string _sSecName = string.Empty;
        /// <summary>
        /// 证券名称
        /// </summary>
        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }
        private int _iType;
        /// <summary>
        /// 类型
        /// </summary>
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        /// <summary>
        /// Stored as a plain int. Nothing here checks or converts it, so it is encoded exactly as
        /// it was set.
        /// </summary>
        private int _iDate;
        /// <summary>
        /// 日期
        /// </summary>
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }
        /// <summary>
        /// Held as a float, so the ratio is written and read with single precision.
        /// </summary>
        private float _fProfitRatio;
        /// <summary>
        /// 上涨&下跌概率
        /// </summary>
        public float fProfitRatio
        {
            get { return _fProfitRatio; }
            set { _fProfitRatio = value; }
        }
        #region protocol function
        /// <summary>
        /// The tags run 0 to 4 in declaration order, and ReadFrom must use the same numbers for
        /// each property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(sSecCode, 0);
            encode_stream.Write(sSecName, 1);
            encode_stream.Write(iType, 2);
            encode_stream.Write(iDate, 3);
            encode_stream.Write(fProfitRatio, 4);
        }

        /// <summary>
        /// Each call passes the field's current value, whose type selects the string, int or float
        /// overload. The result is then assigned back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSecCode = _is.Read(sSecCode, 0, false);
            this.sSecName = _is.Read(sSecName, 1, false);
            this.iType = _is.Read(iType, 2, false);
            this.iDate = _is.Read(iDate, 3, false);
            this.fProfitRatio = _is.Read(fProfitRatio, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sSecCode, "sSecCode");
            displayer.Display(sSecName, "sSecName");
            displayer.Display(iType, "iType");
            displayer.Display(iDate, "iDate");
            displayer.Display(fProfitRatio, "fProfitRatio");
        }
        #endregion
    }
}
