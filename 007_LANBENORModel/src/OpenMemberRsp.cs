/*
 * Returns a single string, sMemberEndDay, under tag 0 as a response; the write, read and display
 * methods each carry only that one field.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenMemberRsp : ProtocolStruct
    {
        public OpenMemberRsp()
        {
        }
        /// <summary>
        /// Kept as a string, not a date type, and starts as string.Empty, so it is never null on a
        /// new instance.
        /// </summary>
        string _sMemberEndDay = string.Empty;
        public string sMemberEndDay
        {
            get { return _sMemberEndDay; }
            set { _sMemberEndDay = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(sMemberEndDay, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sMemberEndDay = _is.Read(sMemberEndDay, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(sMemberEndDay, "sMemberEndDay");
        }
    }
}
