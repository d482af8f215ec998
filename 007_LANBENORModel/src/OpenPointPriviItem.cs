/*
 * Pairs an integer iPriviType with an integer iOpenDays under tags 0 and 1 as one list entry.
 * OpenPointPriviReq carries a List of these at its tag 3 and writes it with
 * Write<OpenPointPriviItem>. Both fields start at 0.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 积分开通特权列表
    /// </summary>
    public sealed class OpenPointPriviItem : ProtocolStruct
    {
        public OpenPointPriviItem()
        {
        }
        int _iPriviType = default(int);
        public int iPriviType
        {
            get { return _iPriviType; }
            set { _iPriviType = value; }
        }
        int _iOpenDays = default(int);
        public int iOpenDays
        {
            get { return _iOpenDays; }
            set { _iOpenDays = value; }
        }
        /// <summary>
        /// Writes iPriviType, then iOpenDays; ReadFrom must keep tags 0 and 1 on the same
        /// properties.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(iPriviType, 0);
            _stream.Write(iOpenDays, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iPriviType = _is.Read(iPriviType, 0, false);
            iOpenDays = _is.Read(iOpenDays, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(iPriviType, "iPriviType");
            _displayer.Display(iOpenDays, "iOpenDays");
        }
    }
}
