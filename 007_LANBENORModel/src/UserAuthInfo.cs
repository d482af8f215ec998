/*
 * Holds one authentication record: an evaluation type, the real name, an ID number, front and back
 * picture strings, and a timestamp. WriteTo writes these under tags 0 to 5, ReadFrom reads the
 * same tags in the same order, and Display prints every field with its name. UserAuthList stores
 * these records as dictionary values keyed by an integer.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 鉴权信息
    /// </summary>
    public  sealed class UserAuthInfo : ProtocolStruct 
    	{
        /// <summary>
        /// Defaults to 0, outside the two listed types, until set or decoded.
        /// </summary>
        private int _iEvalType = 0;   
        /// <summary>
        /// All four string fields start as empty strings rather than null.
        /// </summary>
        private string _sRealName = string.Empty;   
        private string _sIDNumber = string.Empty;   
        /// <summary>
        /// Stored as a string, not bytes, so the front and back pictures travel as text values.
        /// </summary>
        private string _sPicFront = string.Empty;   
        private string _sPicBack = string.Empty;   
        private long _lTimeStamp = 0L;   
        public UserAuthInfo() 
        {
        }
        /// <summary>
        /// 鉴权类型 1高考 2教师资格证
        /// </summary>
        public int iEvalType
        {
            get
            {
                return this._iEvalType;
            }
            set
            {
                this._iEvalType  = value;
            }
        }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string sRealName
        {
            get
            {
                return this._sRealName;
            }
            set
            {
                this._sRealName  = value;
            }
        }
        /// <summary>
        /// 证件号
        /// </summary>
        public string sIDNumber
        {
            get
            {
                return this._sIDNumber;
            }
            set
            {
                this._sIDNumber  = value;
            }
        }
        /// <summary>
        /// 正面
        /// </summary>
        public string sPicFront
        {
            get
            {
                return this._sPicFront;
            }
            set
            {
                this._sPicFront  = value;
            }
        }
        /// <summary>
        /// 反面
        /// </summary>
        public string sPicBack
        {
            get
            {
                return this._sPicBack;
            }
            set
            {
                this._sPicBack  = value;
            }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        public long lTimeStamp
        {
            get
            {
                return this._lTimeStamp;
            }
            set
            {
                this._lTimeStamp  = value;
            }
        }
   
        /// <summary>
        /// The four strings are written under tags 1 to 4, between the integer type at tag 0 and
        /// the long timestamp at tag 5.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iEvalType, 0);
            _os.Write(sRealName, 1);
            _os.Write(sIDNumber, 2);
            _os.Write(sPicFront, 3);
            _os.Write(sPicBack, 4);
            _os.Write(lTimeStamp, 5);
         }
        /// <summary>
        /// Each read passes the current value and its tag, so reordering tags here without changing
        /// WriteTo breaks the pairing.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iEvalType = _is.Read(iEvalType, 0, false);
            this.sRealName = _is.Read(sRealName, 1, false);
            this.sIDNumber = _is.Read(sIDNumber, 2, false);
            this.sPicFront = _is.Read(sPicFront, 3, false);
            this.sPicBack = _is.Read(sPicBack, 4, false);
            this.lTimeStamp = _is.Read(lTimeStamp, 5, false);
        }
    
        /// <summary>
        /// Prints the real name and ID number as they are, so any text dump built from this struct
        /// contains them.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iEvalType, "iEvalType");
            _ds.Display(sRealName, "sRealName");
            _ds.Display(sIDNumber, "sIDNumber");
            _ds.Display(sPicFront, "sPicFront");
            _ds.Display(sPicBack, "sPicBack");
            _ds.Display(lTimeStamp, "lTimeStamp");
        }
    }
}
