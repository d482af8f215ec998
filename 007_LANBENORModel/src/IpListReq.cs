/*
 * Request for IP lists: user info, a list of wanted IP type codes, an APN type code and an APN
 * string. WriteTo encodes them under tags 0 to 3, ReadFrom decodes the same tags, and Display
 * prints them in order. The codes have the same plain int form as those in IpInfo.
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
    /// 获取Ip列表
    /// </summary>
    public sealed class IpListReq : ProtocolStruct
    {
        public IpListReq() 
        {
        }

        private UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        /// <summary>
        /// A single request can ask for several IP types, each as a plain int code. The list is
        /// null until it is assigned.
        /// </summary>
        private List<int> _vtIPType;

        /// <summary>
        /// IP类型，参见枚举EApcIpType
        /// </summary>
        public List<int> vtIPType
        {
            get { return _vtIPType; }
            set { _vtIPType = value; }
        }

        private int _eApnType;

        /// <summary>
        /// Apn类型，EApcNetWorkApnType
        /// </summary>
        public int eApnType
        {
            get { return _eApnType; }
            set { _eApnType = value; }
        }

        /// <summary>
        /// Starts as string.Empty, so an unset APN reaches Write as an empty string rather than
        /// null.
        /// </summary>
        private string _sApn = string.Empty;

        /// <summary>
        /// sApn
        /// </summary>
        public string sApn
        {
            get { return _sApn; }
            set { _sApn = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);

            _os.Write(this.vtIPType, 1);

            _os.Write(this.eApnType, 2);

            _os.Write(this.sApn, 3);
        }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo is rebuilt whole from tag 0. The remaining fields pass their current values
            // and take Read's result.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.vtIPType = _is.Read(this.vtIPType, 1, false);
            this.eApnType = _is.Read(this.eApnType, 2, false);
            this.sApn = _is.Read(this.sApn, 3, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo,"stUserInfo");
            _ds.Display(this.vtIPType,"vtIPType");
            _ds.Display(this.eApnType,"eApnType");
            _ds.Display(this.sApn,"sApn");
        }
    };
}
