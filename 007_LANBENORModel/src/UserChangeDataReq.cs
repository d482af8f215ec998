/*
 * Report request for changed user data, carrying a request type, a condition type, a condition
 * value and a PremissionTableList detail. The three longs are written with WriteUInt32 under tags
 * 0 to 2 and the list struct under tag 3. ReadFrom reads the same tags with the matching UInt32
 * reads, and Display prints all four with their names.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 用户变更数据上报请求
    /// </summary>
    public  sealed class UserChangeDataReq : ProtocolStruct 
    	{
        /// <summary>
        /// All three long fields start at 0, which matches none of the listed codes.
        /// </summary>
        private long _iRequestType = 0L;   
        private long _iConditionType = 0L;   
        /// <summary>
        /// Its meaning depends on iConditionType: with type 2 this holds the uin, and with type 3
        /// the appid.
        /// </summary>
        private long _iConditionId = 0L;   
        private PremissionTableList _ptListDetail = null;   
        public UserChangeDataReq() 
        {
        }
        /// <summary>
        /// 请求类型（1 权限上报）
        /// </summary>
        public long iRequestType
        {
            get
            {
                return this._iRequestType;
            }
            set
            {
                this._iRequestType  = value;
            }
        }
        /// <summary>
        /// 条件类型（1 手机号上报 2uin上报 3appid上报）
        /// </summary>
        public long iConditionType
        {
            get
            {
                return this._iConditionType;
            }
            set
            {
                this._iConditionType  = value;
            }
        }
        /// <summary>
        /// 条件里的具体值
        /// </summary>
        public long iConditionId
        {
            get
            {
                return this._iConditionId;
            }
            set
            {
                this._iConditionId  = value;
            }
        }
        /// <summary>
        /// 权限列表详情
        /// </summary>
        public PremissionTableList ptListDetail
        {
            get
            {
                return this._ptListDetail;
            }
            set
            {
                this._ptListDetail  = value;
            }
        }
   
        /// <summary>
        /// Each long uses the UInt32 writer, and ReadFrom uses ReadUInt32 on the same tags, so both
        /// sides must switch together.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.WriteUInt32(iRequestType, 0);
            _os.WriteUInt32(iConditionType, 1);
            _os.WriteUInt32(iConditionId, 2);
            _os.Write(ptListDetail, 3);
         }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRequestType = _is.ReadUInt32(iRequestType, 0, false);
            this.iConditionType = _is.ReadUInt32(iConditionType, 1, false);
            this.iConditionId = _is.ReadUInt32(iConditionId, 2, false);
            // The detail struct is read by type and tag only.
            this.ptListDetail = _is.Read<PremissionTableList>(3, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRequestType, "iRequestType");
            _ds.Display(iConditionType, "iConditionType");
            _ds.Display(iConditionId, "iConditionId");
            _ds.Display<PremissionTableList>(ptListDetail, "ptListDetail");
        }
    }
}
