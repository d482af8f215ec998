/*
 * Local cache container holding a creation time under tag 0 and a list of UserCacheDataItem
 * entries under tag 1. WriteTo, ReadFrom and Display handle the two fields in that order, and each
 * item carries its own creation time as well.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 用户本地缓存数据
    /// </summary>
    public  sealed class UserCacheData : ProtocolStruct 
    	{
        /// <summary>
        /// An int rather than a long like the timestamps in other structs here, so it holds a
        /// 32-bit value.
        /// </summary>
        private int _iCreateTime = 0;   
        /// <summary>
        /// Null until set or decoded, and WriteTo passes the backing field as it is.
        /// </summary>
        private List<UserCacheDataItem> _vecUserDataItem = null;   
        public UserCacheData() 
        {
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public int iCreateTime
        {
            get
            {
                return this._iCreateTime;
            }
            set
            {
                this._iCreateTime  = value;
            }
        }
        /// <summary>
        /// 用户缓存数据item
        /// </summary>
        public List<UserCacheDataItem> vecUserDataItem
        {
            get
            {
                return this._vecUserDataItem;
            }
            set
            {
                this._vecUserDataItem  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iCreateTime, 0);
            _os.Write<UserCacheDataItem>(_vecUserDataItem, 1);
         }
        /// <summary>
        /// Tags 0 and 1 match WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iCreateTime = _is.Read(iCreateTime, 0, false);
            this.vecUserDataItem = _is.Read<UserCacheDataItem>(vecUserDataItem, 1, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iCreateTime, "iCreateTime");
            _ds.Display<UserCacheDataItem>(vecUserDataItem, "vecUserDataItem");
        }
    }
}
