/*
 * Protocol struct of four string fields (server name, address name, port and type) serialized
 * under tags 0 to 3, with a ToString that formats them into one readable line.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Core 
{
    public sealed class PCRealmNameData : Protocol.ProtocolStruct
    {
        #region 字段
        /// <summary>
        /// All four strings start empty rather than null, so ToString and Display see empty text on
        /// a fresh instance.
        /// </summary>
        private string _sServerName = System.String.Empty;
        /// <summary>
        /// 字段"服务器名"
        /// </summary>
        public string sServerName
        {
            get { return _sServerName; }
            set { _sServerName = value; }
        }
        private string _sAddrName = System.String.Empty;
        /// <summary>
        /// 字段"网点名"
        /// </summary>
        public string sAddrName
        {
            get { return _sAddrName; }
            set { _sAddrName = value; }
        }
        private string _sPort = System.String.Empty;
        /// <summary>
        /// 端口
        /// </summary>
        public string sPort
        {
            get { return _sPort; }
            set { _sPort = value; }
        }
        private string _sType = System.String.Empty;
        /// <summary>
        /// 实名类型
        /// </summary>
        public string sType
        {
            get { return _sType; }
            set { _sType = value; }
        }
        #endregion 

        #region 方法
        /// <summary>
        /// 写入流
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The write order and tags 0 to 3 must stay aligned with ReadFrom, because changing
            // only one side shifts values into the wrong fields.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this.sServerName, 0);
            os.Write(this.sAddrName, 1);
            os.Write(this.sPort, 2);
            os.Write(this.sType, 3);
        }
        /// <summary>
        /// 从流中读取
        /// </summary>
        public override void ReadFrom( ProtocolDecodeStream _is)
        {
            // Each Read is given the field's current value and the same tag that WriteTo used.
            this.sServerName = _is.Read( this.sServerName , 0, false);
            this.sAddrName = _is.Read( this.sAddrName , 1, false);
            this.sPort = _is.Read( this.sPort , 2, false);
            this.sType = _is.Read( this.sType , 3, false);
        }
        /// <summary>
        /// 打印
        /// </summary>
        public override void Display( StringBuilder _os , int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os,_level);
            _ds.Display(this.sServerName,"sServerName");
            _ds.Display(this.sAddrName,"sAddrName");
            _ds.Display(this.sPort,"sPort");
            _ds.Display(this.sType,"sType");

        }

        public override string ToString()
        {
            // The port is appended in parentheses only when present. With sAddrName "A", an sPort
            // of "8080" gives "A(8080)", while an empty or null port gives just "A".
            string s = string.IsNullOrEmpty(sPort) ? string.Empty : $"({sPort})";

            // The fixed modname_base.dat:: prefix and the labels are part of the returned text.
            return $"modname_base.dat:: 服务器名: {this.sServerName} 地址名: {this.sAddrName}{s} 类型: {this.sType}";
        }
        #endregion
    }
}
