/*
 * Request that carries only the caller's UserInfo under tag 0. ReadFrom replaces stUserInfo with
 * the decoded value, and Display prints it through the generic overload.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 查询启动页请求
    /// </summary>
    public sealed class SplashScreenReq : ProtocolStruct
    {

        public SplashScreenReq()
        {
        }

        /// <summary>
        /// No initializer, so stUserInfo is null until a caller sets it or ReadFrom fills it.
        /// </summary>
        private UserInfo _stUserInfo;
        
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(stUserInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
        }
    }
}
