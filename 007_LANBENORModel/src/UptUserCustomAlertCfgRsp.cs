/*
 * Response to the custom-alert update that returns a custom-alert stock configuration under tag 0
 * and a return code under tag 1. WriteTo and ReadFrom use these tags in the same order, and
 * Display lists both fields by name.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 添加自动预警个股设置返回
    /// </summary>
    public  sealed class UptUserCustomAlertCfgRsp : ProtocolStruct 
    	{
        private StockCustomAlert _stStockCustomAlert = null;   
        /// <summary>
        /// Defaults to 0, the normal-result value, so an instance whose code is never assigned
        /// carries the normal result.
        /// </summary>
        private int _iRetCode = 0;   
        public UptUserCustomAlertCfgRsp() 
        {
        }
        /// <summary>
        /// 自动预警个股
        /// </summary>
        public StockCustomAlert stStockCustomAlert
        {
            get
            {
                return this._stStockCustomAlert;
            }
            set
            {
                this._stStockCustomAlert  = value;
            }
        }
        /// <summary>
        /// 返回值0正常，非0为异常
        /// </summary>
        public int iRetCode
        {
            get
            {
                return this._iRetCode;
            }
            set
            {
                this._iRetCode  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stStockCustomAlert, 0);
            _os.Write(iRetCode, 1);
         }
        /// <summary>
        /// Unlike the request, tags here start at 0. The struct is read by type alone, and the code
        /// is read with its current value passed in.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stStockCustomAlert = _is.Read<StockCustomAlert>(0, false);
            this.iRetCode = _is.Read(iRetCode, 1, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<StockCustomAlert>(stStockCustomAlert, "stStockCustomAlert");
            _ds.Display(iRetCode, "iRetCode");
        }
    }
}
