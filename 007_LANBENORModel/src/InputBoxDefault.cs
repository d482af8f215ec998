/*
 * Declares the protocol structs for a default-suggestion exchange. InputBoxDefaultReq sends a
 * nested UserInfo, a wanted count and an app id. InputBoxDefaultRsp returns a list of
 * InputDefaultItem structs, each holding one sentence and handled by the same streams. Every
 * struct writes its values under numeric tags in WriteTo, reads them under the same tags in
 * ReadFrom, and prints them in Display.
 */
using System.Collections.Generic;
using System.Text;
using ProtoBuf;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 输入默认联想请求
    /// </summary>
    [ProtoContract]
    public sealed class InputBoxDefaultReq : Core.Protocol.ProtocolStruct
    {  
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        /// <summary>
        /// 想要的个数
        /// </summary>
        public int iWantNum
        {
            get { return _iWantNum; }
            set { _iWantNum = value; }
        }

        /// <summary>
        /// 应用id
        /// </summary>
        public string sAppId
        {
            get { return _sAppId; }
            set { _sAppId = value; }
        }

        public InputBoxDefaultReq()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The nested UserInfo goes under tag 0, ahead of iWantNum at tag 1 and sAppId at tag
            // 2. It is passed as held, including when it is null.
            _os.Write(stUserInfo, 0);
            _os.Write(iWantNum, 1);
            _os.Write(sAppId, 2);

        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            // Unlike the other reads, the nested struct is read with the generic Read<UserInfo>
            // and no current value, so the decoded object replaces whatever stUserInfo held.
            stUserInfo = _is.Read<UserInfo>(0, false);
            iWantNum = _is.Read(iWantNum, 1, false);
            sAppId = _is.Read(sAppId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(iWantNum, "iWantNum");
            _ds.Display(sAppId, "sAppId");
        }
        private int _iWantNum;
        /// <summary>
        /// sAppId defaults to the string "0" rather than empty, so a request that never sets it
        /// still sends "0". _stUserInfo starts null and iWantNum starts at 0.
        /// </summary>
        private string _sAppId = "0";
		private UserInfo _stUserInfo = null;        
    }
    [ProtoContract]
    /// <summary>
    /// 输入联想返回
    /// </summary>
    public sealed class InputBoxDefaultRsp : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 输入联想数据
        /// </summary>
        public List<InputDefaultItem> vtInputDefaultItem
        {
            get { return _vtInputDefaultItem; }
            set { _vtInputDefaultItem = value; }
        }

        public InputBoxDefaultRsp()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The list is written as one value under tag 0 and read back under tag 0 in ReadFrom.
            _os.Write(vtInputDefaultItem, 0);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
             vtInputDefaultItem = _is.Read(vtInputDefaultItem, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtInputDefaultItem, "vtSuggestionItem"); 
        }


        /// <summary>
        /// Null until set or decoded.
        /// </summary>
        private List<InputDefaultItem> _vtInputDefaultItem;
    }

    /// <summary>
    /// 输入输入默认项
    /// </summary>
    [ProtoContract]
    public sealed class InputDefaultItem : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        ///示例性输入数据
        /// </summary>
        public string sSentence
        {
            get { return _sSentence; }
            set { _sSentence = value; }
        }
        public InputDefaultItem()
        {

        }


        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The only value, sSentence, goes under tag 0 and comes back under tag 0 in ReadFrom.
            _os.Write(sSentence, 0);

        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {   
            sSentence = _is.Read(sSentence, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSentence, "sSentence"); 
        }
         
        /// <summary>
        /// Starts as string.Empty rather than null.
        /// </summary>
        private string _sSentence = string.Empty;
    }
}
