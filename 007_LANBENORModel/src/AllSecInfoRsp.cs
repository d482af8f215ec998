/*
 * Holds one dictionary of STSecInfo entries keyed by string and moves it through the protocol
 * streams as tag 0; Display passes it to the displayer under its name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AllSecInfoRsp : ProtocolStruct
    {
        public AllSecInfoRsp()
        {
        }
        /// <summary>
        /// Null until assigned or filled by ReadFrom; this class puts no rule on the string keys
        /// and checks none of them.
        /// </summary>
        private Dictionary<string, STSecInfo> __mpDtCodeSecInfo = default(Dictionary<string, STSecInfo>);
        /// <summary>
        /// Property for mpDtCodeSecInfo.
        /// </summary>
        public Dictionary<string, STSecInfo> mpDtCodeSecInfo
        {
            get { return __mpDtCodeSecInfo; }
            set { __mpDtCodeSecInfo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mpDtCodeSecInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mpDtCodeSecInfo = _is.Read(mpDtCodeSecInfo, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(mpDtCodeSecInfo, "mpDtCodeSecInfo");
        }
    }
}
