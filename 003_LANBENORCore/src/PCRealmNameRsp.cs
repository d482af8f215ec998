/*
 * Protocol reply that holds an int type under tag 0 and a string-keyed map of PCRealmNameData
 * under tag 1. WriteTo, ReadFrom and Display walk the two fields in the same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Core 
{
    public sealed class PCRealmNameRsp : Protocol.ProtocolStruct
    {
        #region 字段
        private int _eRealNameType = 0;
        /// <summary>
        /// 字段"实名类型"
        /// </summary>
        public int eRealNameType
        {
            get { return _eRealNameType; }
            set { _eRealNameType = value; }
        }
        /// <summary>
        /// No dictionary is created by default, so mPCRealmNameData is null on a fresh instance
        /// until it is assigned or read from a stream.
        /// </summary>
        private Dictionary<string,PCRealmNameData > _mPCRealmNameData;
        /// <summary>
        /// 实名APP列表
        /// </summary>
        public Dictionary<string,PCRealmNameData > mPCRealmNameData
        {
            get { return _mPCRealmNameData; }
            set { _mPCRealmNameData = value; }
        }
        #endregion 


        #region 方法
        /// <summary>
        /// 写入流
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this.eRealNameType, 0);
            os.Write(this.mPCRealmNameData, 1);
        }
        /// <summary>
        /// 从流中读取
        /// </summary>
        public override void ReadFrom( ProtocolDecodeStream _is)
        {
            this.eRealNameType = _is.Read( this.eRealNameType , 0, false);
            // The map is read under tag 1 to match WriteTo, and its current value, possibly null,
            // is passed in just as with the int field.
            this.mPCRealmNameData = _is.Read( this.mPCRealmNameData , 1, false);
        }
        /// <summary>
        /// 打印
        /// </summary>
        public override void Display( StringBuilder _os , int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os,_level);
            _ds.Display(this.eRealNameType,"eRealNameType");
            _ds.Display(this.mPCRealmNameData,"mPCRealmNameData");

        }
        #endregion
    }
}
