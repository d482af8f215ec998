/*
 * Holds one entry of three integers (iOpenType, iPriviType and iOpenDays), a string sPriviEndDay
 * and a long lTimeStamp, under tags 0 to 4. WriteTo, ReadFrom and Display walk these five fields
 * in tag order, and each tag must name the same property on both the write and the read side. The
 * end day is text and the timestamp is a long, so the two are carried separately, and nothing here
 * keeps them in step.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// store user's all privis extents
    /// </summary>
    public sealed class OpenPriviDetailItem : ProtocolStruct
    {
        public OpenPriviDetailItem()
        {
        }
        int _iOpenType = default(int);
        public int iOpenType
        {
            get { return _iOpenType; }
            set { _iOpenType = value; }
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
        string _sPriviEndDay = string.Empty;
        public string sPriviEndDay
        {
            get { return _sPriviEndDay; }
            set { _sPriviEndDay = value; }
        }
        /// <summary>
        /// This is the only long in this type; it uses the plain Write and Read at tag 4, unlike
        /// the account ids in the request types, which go through the UInt32 methods.
        /// </summary>
        long _lTimeStamp = default(long);
        public long lTimeStamp
        {
            get { return _lTimeStamp; }
            set { _lTimeStamp = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(iOpenType, 0);
            _stream.Write(iPriviType, 1);
            _stream.Write(iOpenDays, 2);
            _stream.Write(sPriviEndDay, 3);
            _stream.Write(lTimeStamp, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iOpenType = _is.Read(iOpenType, 0, false);
            iPriviType = _is.Read(iPriviType, 1, false);
            iOpenDays = _is.Read(iOpenDays, 2, false);
            sPriviEndDay = _is.Read(sPriviEndDay, 3, false);
            lTimeStamp = _is.Read(lTimeStamp, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(iOpenType, "iOpenType");
            _displayer.Display(iPriviType, "iPriviType");
            _displayer.Display(iOpenDays, "iOpenDays");
            _displayer.Display(sPriviEndDay, "sPriviEndDay");
            _displayer.Display(lTimeStamp, "lTimeStamp");
        }
    }
}
