/*
 * Defines a request that sends requester info, an integer type and search text, and a response
 * that returns a list of GetSecInfo entries. Both classes write fields by ascending tag in
 * WriteTo, read them under the same tags in ReadFrom, and print them in tag order in Display.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取领域信息列表的请求结构体
    /// </summary>
    public sealed class GetSecInfoListReq : ProtocolStruct
    {
        private UserInfo stUserInfoField;
        /// <summary>
        /// 请求者信息
        /// </summary>
        public UserInfo stUserInfo { get { return stUserInfoField; } set { stUserInfoField = value; } }

        /// <summary>
        /// A plain Int32 rather than an enum type, so any integer is written as given. It is 0 when
        /// unset because the field has no initializer.
        /// </summary>
        private Int32 eSecTypeField;
        /// <summary>
        /// 领域所属的类型
        /// </summary>
        public Int32 eSecType { get { return eSecTypeField; } set { eSecTypeField = value; } }

        /// <summary>
        /// Starts empty instead of null, so an unset search text is sent as empty text.
        /// </summary>
        private string sContentField=String.Empty;
        /// <summary>
        /// 搜索内容
        /// </summary>
        public string sContent { get { return sContentField; } set { sContentField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(eSecType, 1);
            _os.Write(sContent, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.eSecType = _is.Read(this.eSecType, 1, false);
            this.sContent = _is.Read(this.sContent, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.eSecType, "eSecType");
            _ds.Display(this.sContent, "sContent");
        }
    }

    /// <summary>
    /// 获取领域信息列表的响应结构体
    /// </summary>
    public sealed class GetSecInfoListRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null, and nothing in this class creates an empty list, so a new response holds
        /// null until the list is set or read.
        /// </summary>
        private List<GetSecInfo> vSecInfoField = null;
        /// <summary>
        /// 所有领域信息
        /// </summary>
        public List<GetSecInfo> vSecInfo { get { return vSecInfoField; } set { vSecInfoField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vSecInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current reference goes into Read, and the returned list replaces it.
            this.vSecInfo = _is.Read(this.vSecInfo, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vSecInfo, "vSecInfo");
        }

    }
}
