/*
 * Carries a response with an app name and two integers, iSubCmd and iAppNameMatchType, under tags
 * 0 to 2. Compared with OpenAppOrUrlRsp it has no URL fields, and iSubCmd and iAppNameMatchType
 * sit at tags 1 and 2 instead of 2 and 3, so the same property sits under a different tag in each
 * type.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenAppRsp : ProtocolStruct
    {
        public OpenAppRsp()
        {
        }

        string _sAppName = string.Empty;
        public string sAppName
        {
            get { return _sAppName; }
            set { _sAppName = value; }
        }
        int _iSubCmd = default(int);
        public int iSubCmd
        {
            get { return _iSubCmd; }
            set { _iSubCmd = value; }
        }
        int _iAppNameMatchType = default(int);
        public int iAppNameMatchType
        {
            get { return _iAppNameMatchType; }
            set { _iAppNameMatchType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(sAppName, 0);
            _stream.Write(iSubCmd, 1);
            _stream.Write(iAppNameMatchType, 2);
        }
        /// <summary>
        /// Reads tags 0 to 2 back into the properties, passing each property's current value into
        /// the read.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sAppName = _is.Read(sAppName, 0, false);
            iSubCmd = _is.Read(iSubCmd, 1, false);
            iAppNameMatchType = _is.Read(iAppNameMatchType, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(sAppName, "sAppName");
            _displayer.Display(iSubCmd, "iSubCmd");
            _displayer.Display(iAppNameMatchType,"iAppNameMatchType");
        }
    }
}
