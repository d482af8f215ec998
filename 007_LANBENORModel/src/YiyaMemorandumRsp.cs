/*
 * Carries a memo response: a sub-command code plus two text fields, the tip text and the memo
 * detail. WriteTo, ReadFrom and Display all handle the fields in tag order 0, 1, 2, and the reader
 * depends on the writer using the same tags.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 用户备忘录应答信息
    /// </summary>
    public sealed class YiyaMemorandumRsp : ProtocolStruct
    {

        private int _iSubCmd;
        /// <summary>
        /// Both strings start empty, so a response that sets only iSubCmd still passes two empty
        /// strings to the writer under tags 1 and 2.
        /// </summary>
        private string _sTips = string.Empty;
        private string _sContent = string.Empty;

        /// <summary>
        /// 子类型 
        ///1：触发用户备忘录
        ///2：查询备忘录详细内容
        /// </summary>
        public int iSubCmd
        {
            // No check limits the value to the two listed sub-types; any int is stored and
            // encoded.
            get { return _iSubCmd; }
            set { _iSubCmd = value; }
        }
        /// <summary>
        /// 推送内容
        /// </summary>
        public string sTips
        {
            get { return _sTips; }
            set { _sTips = value; }
        }
        /// <summary>
        /// 备忘录详细内容
        /// </summary>
        public string sContent
        {
            get { return _sContent; }
            set { _sContent = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iSubCmd, 0);
            _os.Write(sTips, 1);
            _os.Write(sContent, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iSubCmd = _is.Read(iSubCmd, 0, false);
            sTips = _is.Read(sTips, 1, false);
            sContent = _is.Read(sContent, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iSubCmd, "iSubCmd");
            _ds.Display(sTips, "sTips");
            _ds.Display(sContent, "sContent");
        }
    }
}
