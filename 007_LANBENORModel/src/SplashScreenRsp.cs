/*
 * Response holding a link address under tag 0 and an update time under tag 1, both as strings.
 * ReadFrom reads the same tags into the properties, and Display prints both by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 查询启动页响应
    /// </summary>
    public sealed class SplashScreenRsp : ProtocolStruct
    {

        public SplashScreenRsp()
        {
        }

        private string _sUrl = string.Empty;
        
        /// <summary>
        /// 链接地址
        /// </summary>
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        /// <summary>
        /// sUpdateTime is kept as a string; this class neither parses it nor checks its format.
        /// </summary>
        private string _sUpdateTime = string.Empty;
        
        /// <summary>
        /// 更新时间
        /// </summary>
        public string sUpdateTime
        {
            get { return _sUpdateTime; }
            set { _sUpdateTime = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(sUrl, 0);
            _es.Write(sUpdateTime, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The tags must match WriteTo: 0 for sUrl, 1 for sUpdateTime.
            sUrl = _is.Read(sUrl, 0, false);
            sUpdateTime = _is.Read(sUpdateTime, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sUrl, "sUrl");
            _ds.Display(sUpdateTime, "sUpdateTime");
        }
    }
}
