/*
 * Wraps one string, sQuestion, as a request carried under tag 0; the write, read and display
 * methods each touch only that field.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenDomainTerminalReq : ProtocolStruct
    {
        public OpenDomainTerminalReq()
        {
        }

        /// <summary>
        /// Starts as string.Empty, so a request built without setting the question still passes a
        /// non-null string to Write.
        /// </summary>
        string _sQuestion = string.Empty;
        /// <summary>
        /// 问题内容
        /// </summary>
        public string sQuestion
        {
            get { return _sQuestion; }
            set { _sQuestion = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(sQuestion, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sQuestion = _is.Read(sQuestion, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(sQuestion, "sQuestion");
        }
    }
}
