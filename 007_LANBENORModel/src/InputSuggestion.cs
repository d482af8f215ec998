/*
 * Declares the protocol structs for an input-suggestion exchange. InputSuggestionReq sends a
 * nested UserInfo, the user's query text and an app id, and InputSuggestionRsp returns a list of
 * SuggestionItem. Both write their values under numeric tags in WriteTo, read them under the same
 * tags in ReadFrom, and print them in Display. The request has the same layout as
 * InputBoxDefaultReq, except that tag 1 holds the query string instead of an int count.
 */
using System.Collections.Generic;
using System.Text;
using ProtoBuf;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 输入联想请求
    /// </summary>
    [ProtoContract]
    public sealed class InputSuggestionReq : Core.Protocol.ProtocolStruct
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
        /// 用户输入
        /// </summary>
        public string sQuery
        {
            get { return _sQuery; }
            set { _sQuery = value; }
        }

        /// <summary>
        /// 应用id
        /// </summary>
        public string sAppId
        {
            get { return _sAppId; }
            set { _sAppId = value; }
        }

        public InputSuggestionReq()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // stUserInfo goes under tag 0, sQuery under tag 1 and sAppId under tag 2; the nested
            // user info is written as held, including when it is null.
            _os.Write(stUserInfo, 0);
            _os.Write(sQuery, 1);
            _os.Write(sAppId, 2);

        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            // The generic Read<UserInfo> builds the nested struct from tag 0 and replaces the
            // current reference, without passing the current value as the other reads do.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sQuery = _is.Read(sQuery, 1, false);
            sAppId = _is.Read(sAppId, 2, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(sQuery, "sQuery");
            _ds.Display(sAppId, "sAppId"); 
        }
        private string _sQuery = string.Empty;
        /// <summary>
        /// sAppId starts as "0", sQuery as string.Empty, and _stUserInfo as null until a caller
        /// sets it.
        /// </summary>
        private string _sAppId = "0";
		private UserInfo _stUserInfo = null;        
    }
    [ProtoContract]
    /// <summary>
    /// 输入联想返回
    /// </summary>
    public sealed class InputSuggestionRsp : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 输入联想数据
        /// </summary>
        public List<SuggestionItem> vtSuggestionItem
        {
            get { return _vtSuggestionItem; }
            set { _vtSuggestionItem = value; }
        }

        public InputSuggestionRsp()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vtSuggestionItem, 0);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
             // Replaces the list reference with the result of reading tag 0; the field is null
             // before that.
             vtSuggestionItem = _is.Read(vtSuggestionItem, 0, false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtSuggestionItem, "vtSuggestionItem"); 
        }


        private List<SuggestionItem> _vtSuggestionItem;
    }
}
