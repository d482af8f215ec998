/*
 * Carries one return-message string as a protocol struct. WriteTo encodes it under tag 0, ReadFrom
 * decodes the same tag back into the property, and Display appends it to a text dump under the
 * name "sRetMsg".
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    public  sealed class UptDomainListRsp : ProtocolStruct 
    	{
        /// <summary>
        /// Starts as an empty string rather than null, so a fresh instance holds a non-null message
        /// before any ReadFrom.
        /// </summary>
        private string _sRetMsg = string.Empty;   
        public UptDomainListRsp() 
        {
        }
        /// <summary>
        /// 返回消息
        /// </summary>
        public string sRetMsg
        {
            get
            {
                return this._sRetMsg;
            }
            set
            {
                this._sRetMsg  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sRetMsg, 0);
         }
        /// <summary>
        /// Uses tag 0, the same tag WriteTo writes, so the two must change together.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sRetMsg = _is.Read(sRetMsg, 0, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sRetMsg, "sRetMsg");
        }
    }
}
