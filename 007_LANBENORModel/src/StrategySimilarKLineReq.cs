/*
 * Request for similar K-line data on one security code, with the user information, a similarity
 * type and a similarity period. WriteTo places these under tags 0 to 3, ReadFrom reads them back,
 * and Display prints them by name.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///相似K线请求
    /// </summary>
    public sealed class StrategySimilarKLineReq : ProtocolStruct
    {
        
        /// <summary> 用户信息 </summary>
        private UserInfo _stUserInfo = default(UserInfo);
        /// <summary> 代码 </summary>
        private string _sDtSecCode = string.Empty;
        /// <summary> 相似类型 </summary>
        private int _eSimilarType = 0;
        /// <summary> 相似周期 </summary>
        private int _eSimilarPeriod = 0;
        /// <summary>
        /// 相似K线请求
        /// </summary>
        public StrategySimilarKLineReq() { }
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            set { _stUserInfo = value; }
            get { return _stUserInfo; }
        }
        /// <summary>
        /// 代码
        /// </summary>
        public string sDtSecCode
        {
            set { _sDtSecCode = value; }
            get { return _sDtSecCode; }
        }
        /// <summary>
        /// 相似类型
        /// </summary>
        public int eSimilarType
        {
            set { _eSimilarType = value; }
            get { return _eSimilarType; }
        }
        /// <summary>
        /// 相似周期
        /// </summary>
        public int eSimilarPeriod
        {
            set { _eSimilarPeriod = value; }
            get { return _eSimilarPeriod; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );

            _os.Write(this._stUserInfo, 0);
            _os.Write( this._sDtSecCode, 1);
            _os.Write( this._eSimilarType, 2);
            _os.Write(this._eSimilarPeriod, 3);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            // UserInfo is read with the generic Read<UserInfo> and no current value, while the
            // code and the two ints pass their current values; the tags match those in WriteTo.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sDtSecCode = _is.Read( this._sDtSecCode, 1, false );
            eSimilarType = _is.Read( this._eSimilarType, 2, false );
            eSimilarPeriod = _is.Read( this._eSimilarPeriod, 3, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(this._stUserInfo, "stUserInfo");
            _ds.Display( this._sDtSecCode, "sDtSecCode" );
            _ds.Display( this._eSimilarType, "eSimilarType" );
            _ds.Display( this._eSimilarPeriod, "eSimilarPeriod" );
        }
    }
}
