/*
 * Response holding a list of IpInfo entries, each with its own type code and address list. The
 * list is encoded and decoded under tag 0 and printed by Display.
 */
#region Using directives

using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

using LANBENOR.Model;

#endregion

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取Ip列表返回
    /// </summary>
    public sealed class IpListRsp : ProtocolStruct
    {
        public IpListRsp() 
        {
        }

        /// <summary>
        /// Not initialised, so it stays null until it is assigned or filled by ReadFrom.
        /// </summary>
        private List<IpInfo> _vtIpInfo;

        /// <summary>
        /// IP数据
        /// </summary>
        public List<IpInfo> vtIpInfo
        {
            get { return _vtIpInfo; }
            set { _vtIpInfo = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vtIpInfo, 0);

         }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read returns the decoded list for tag 0, and that list replaces the property.
            this.vtIpInfo = _is.Read(this.vtIpInfo, 0, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vtIpInfo,"vtIpInfo");
        }
    };
}
