/*
 * Describes one group of IP addresses: an IP type code, the list of address strings and an APN
 * type code. Both codes are plain ints rather than enum types, so any int value can be set and
 * encoded. The fields are written and read back under tags 0, 1 and 2, and IpListRsp carries a
 * list of these entries.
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
    /// IP
    /// </summary>
    public sealed class IpInfo : ProtocolStruct
    {
        public IpInfo() 
        {
        }

        /// <summary>
        /// Stored as an int. The property's documentation names the enum it corresponds to, but
        /// nothing here checks the value.
        /// </summary>
        private int _eIPType;

        /// <summary>
        /// IP对应IP类型@EApcBusinessIpType@default|1020400|#
        /// </summary>
        public int eIPType
        {
            get { return _eIPType; }
            set { _eIPType = value; }
        }

        private List<string> _vtIPList;

        /// <summary>
        /// 对应的IP列表
        /// </summary>
        public List<string> vtIPList
        {
            get { return _vtIPList; }
            set { _vtIPList = value; }
        }

        private int _eApnType;

        /// <summary>
        /// Apn类型@EApcNetWorkApnType@default|1020400|#
        /// </summary>
        public int eApnType
        {
            get { return _eApnType; }
            set { _eApnType = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.eIPType, 0);

            _os.Write(this.vtIPList, 1);

            _os.Write(this.eApnType, 2);

         }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // The address list is replaced with whatever Read returns for tag 1, and the two int
            // codes are replaced the same way from tags 0 and 2.
            this.eIPType = _is.Read(this.eIPType, 0, false);
            this.vtIPList = _is.Read(this.vtIPList, 1, false);
            this.eApnType = _is.Read(this.eApnType, 2, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.eIPType,"eIPType");
            _ds.Display(this.vtIPList,"vtIPList");
            _ds.Display(this.eApnType,"eApnType");
        }
    };
}
