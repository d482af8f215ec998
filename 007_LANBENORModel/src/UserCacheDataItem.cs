/*
 * One cached entry made of a scene id, a command code, a creation time, a printable string, a byte
 * array of stored data and a reserve string, written under tags 0 to 5. ReadFrom reads the same
 * six tags in order, and Display prints each value, including the raw byte array, with its name.
 * UserCacheData holds a list of these.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 用户缓存数据item
    /// </summary>
    public  sealed class UserCacheDataItem : ProtocolStruct 
    	{
        /// <summary>
        /// Scene and command are plain ints with no range check here, so any value set is written
        /// as it is.
        /// </summary>
        private int _iScene = 0;   
        private int _iCmd = 0;   
        /// <summary>
        /// Same type as UserCacheData.iCreateTime, and the two times are set independently.
        /// </summary>
        private int _iCreateTime = 0;   
        private string _sPrintString = string.Empty;   
        /// <summary>
        /// The only field that starts as null, since the string fields start empty. Code reading
        /// vcRes on a fresh item must allow for null.
        /// </summary>
        private byte[] _vcRes = null;   
        private string _sReserve = string.Empty;   
        public UserCacheDataItem() 
        {
        }
        /// <summary>
        /// 场景
        /// </summary>
        public int iScene
        {
            get
            {
                return this._iScene;
            }
            set
            {
                this._iScene  = value;
            }
        }
        /// <summary>
        /// 缓存CMD（预留，如果是缓存文件方式，本字段无用）
        /// </summary>
        public int iCmd
        {
            get
            {
                return this._iCmd;
            }
            set
            {
                this._iCmd  = value;
            }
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
        /// 打印的字符串
        /// </summary>
        public string sPrintString
        {
            get
            {
                return this._sPrintString;
            }
            set
            {
                this._sPrintString  = value;
            }
        }
        /// <summary>
        /// 存储数据
        /// </summary>
        public byte[] vcRes
        {
            get
            {
                return this._vcRes;
            }
            set
            {
                this._vcRes  = value;
            }
        }
        /// <summary>
        /// Reserve
        /// </summary>
        public string sReserve
        {
            get
            {
                return this._sReserve;
            }
            set
            {
                this._sReserve  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iScene, 0);
            _os.Write(iCmd, 1);
            _os.Write(iCreateTime, 2);
            _os.Write(sPrintString, 3);
            // The byte array goes through the same generic Write overload as the other fields,
            // under tag 4.
            _os.Write(vcRes, 4);
            _os.Write(sReserve, 5);
         }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iScene = _is.Read(iScene, 0, false);
            this.iCmd = _is.Read(iCmd, 1, false);
            this.iCreateTime = _is.Read(iCreateTime, 2, false);
            this.sPrintString = _is.Read(sPrintString, 3, false);
            // Passes the current array and tag 4 and keeps whatever array the stream returns.
            this.vcRes = _is.Read(vcRes, 4, false);
            this.sReserve = _is.Read(sReserve, 5, false);
        }
    
        /// <summary>
        /// Display order follows the tag order 0 to 5.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iScene, "iScene");
            _ds.Display(iCmd, "iCmd");
            _ds.Display(iCreateTime, "iCreateTime");
            _ds.Display(sPrintString, "sPrintString");
            _ds.Display(vcRes, "vcRes");
            _ds.Display(sReserve, "sReserve");
        }
    }
}
