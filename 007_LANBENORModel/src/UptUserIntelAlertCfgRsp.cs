/*
 * Response to the intelligent-alert update, returning a StockIntelligentAlert under tag 0 and a
 * return code under tag 1. WriteTo, ReadFrom and Display handle the two fields in that order. The
 * layout matches the custom-alert response except for the struct type under tag 0.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 添加智能预警个股回包
    /// </summary>
    public  sealed class UptUserIntelAlertCfgRsp : ProtocolStruct 
    	{
        private StockIntelligentAlert _stStockIntelligentAlert = null;   
        /// <summary>
        /// Starts at 0, which the return-code comment defines as normal, so an unassigned instance
        /// reads as a success.
        /// </summary>
        private int _iRetCode = 0;   
        public UptUserIntelAlertCfgRsp() 
        {
        }
        /// <summary>
        /// 智能预警个股
        /// </summary>
        public StockIntelligentAlert stStockIntelligentAlert
        {
            get
            {
                return this._stStockIntelligentAlert;
            }
            set
            {
                this._stStockIntelligentAlert  = value;
            }
        }
        /// <summary>
        /// 返回值,0正常,非0异常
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
            _os.Write(stStockIntelligentAlert, 0);
            _os.Write(iRetCode, 1);
         }
        /// <summary>
        /// Tag 0 holds the struct and tag 1 the code, and these must stay identical to WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stStockIntelligentAlert = _is.Read<StockIntelligentAlert>(0, false);
            this.iRetCode = _is.Read(iRetCode, 1, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<StockIntelligentAlert>(stStockIntelligentAlert, "stStockIntelligentAlert");
            _ds.Display(iRetCode, "iRetCode");
        }
    }
}
