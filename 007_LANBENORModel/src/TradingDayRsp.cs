/*
 * A one-field response carrying the int iTradingDay under tag 0 for encoding, decoding and
 * display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TradingDayRsp : ProtocolStruct
    {
        /// <summary>
        /// Defaults to 0 and is not validated. This code does not define how the day is laid out in
        /// the int.
        /// </summary>
        private int _iTradingDay;

        public TradingDayRsp()
        {
        }

        public int iTradingDay
        {
            get
            {
                return _iTradingDay;
            }
            set
            {
                _iTradingDay = value;
            }
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iTradingDay, 0);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            // Reads tag 0 with the current value passed in and replaces iTradingDay with the
            // result.
            iTradingDay = _is.Read(iTradingDay, 0, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level)
        {

            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iTradingDay, "iTradingDay");

        }

        #endregion


    }
}
