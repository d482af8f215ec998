/*
 * A one-field request: the string sDay is written, read and displayed under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TradingDayReq : ProtocolStruct 
    {
        /// <summary>
        /// Starts as string.Empty. This code places no format or validation on the day string.
        /// </summary>
        private string _sDay = string.Empty;

        public TradingDayReq()
        {
        }

        public string sDay 
        {
            get {
                return _sDay;
            } 
            set {
                _sDay = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            _os.Write(sDay, 0);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            // Reads tag 0 with the current value passed in and replaces sDay with the result. The
            // tag must match the one in WriteTo.
            sDay = _is.Read(sDay, 0, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(sDay, "sDay");
            

        }

        #endregion


    }
}
