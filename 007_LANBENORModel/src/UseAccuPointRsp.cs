using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 使用（或给予）累计积分回包
    /// </summary>
    public  sealed class UseAccuPointRsp : ProtocolStruct 
    	{
        private int _iLeftAccuPoint = 0;   
        public UseAccuPointRsp() 
        {
        }
        /// <summary>
        /// 剩余的积分额度
        /// </summary>
        public int iLeftAccuPoint
        {
            get
            {
                return this._iLeftAccuPoint;
            }
            set
            {
                this._iLeftAccuPoint  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iLeftAccuPoint, 0);
         }
        /// <summary>
        /// A missing tag 0 keeps the current value, 0 on a new instance, which cannot be told apart
        /// from a real balance of 0.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iLeftAccuPoint = _is.Read(iLeftAccuPoint, 0, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iLeftAccuPoint, "iLeftAccuPoint");
        }
    }
}
