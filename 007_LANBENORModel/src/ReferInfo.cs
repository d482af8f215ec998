/*
 * Carries four strings about referenced content: a message id, a nickname, the content text and a
 * user id. WriteTo and ReadFrom map them to tags 0 through 3, and Display prints them in the same
 * order.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
    /// <summary>
    /// 引用内容信息
    /// </summary>
    public sealed class ReferInfo : ProtocolStruct
    {
        public ReferInfo(){
        }
        /// <summary>
        /// All four strings start empty rather than null, so a new instance has a value for every
        /// tag before anything is assigned.
        /// </summary>
        string _sMsgId = string.Empty;
        public string sMsgId
        {
            get
            {
                return _sMsgId;
            }
            set
            {
                _sMsgId = value;
            }
        }
        string _sNickName = string.Empty;
        public string sNickName
        {
            get
            {
                return _sNickName;
            }
            set
            {
                _sNickName = value;
            }
        }
        string _sContent = string.Empty;
        public string sContent
        {
            get
            {
                return _sContent;
            }
            set
            {
                _sContent = value;
            }
        }
        string _sUserId = string.Empty;
        public string sUserId
        {
            get
            {
                return _sUserId;
            }
            set
            {
                _sUserId = value;
            }
        }
        /// <summary>
        /// The number given with each field must match the one ReadFrom uses for that field;
        /// nothing checks that the two methods agree.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sMsgId, 0);
            _os.Write(this.sNickName, 1);
            _os.Write(this.sContent, 2);
            _os.Write(this.sUserId, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sMsgId = _is.Read(sMsgId, 0, false);
            sNickName = _is.Read(sNickName, 1, false);
            sContent = _is.Read(sContent, 2, false);
            sUserId = _is.Read(sUserId, 3, false);
        }
        /// <summary>
        /// Display uses literal property names as labels, so renaming a property without changing
        /// its string leaves the old label in the output.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sMsgId, "sMsgId");
            _ds.Display(sNickName, "sNickName");
            _ds.Display(sContent, "sContent");
            _ds.Display(sUserId, "sUserId");
        }
    }
}
