/*
 * Carries a response with an app name (sAppName), a URL (sURL) and the integer fields iSubCmd,
 * iAppNameMatchType, enmOpenUrlMethod and iOpenUrlDelaySeconds. Each field is bound to one tag, 0
 * through 5, and WriteTo, ReadFrom and Display visit them in that order. The two strings start
 * empty rather than null and the delay starts at 3, so a freshly built instance holds those values
 * before any decode.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenAppOrUrlRsp : ProtocolStruct
    {
        public OpenAppOrUrlRsp()
        {
        }

        string _sAppName = string.Empty;
        public string sAppName
        {
            get { return _sAppName; }
            set { _sAppName = value; }
        }
        string _sURL = string.Empty;
        public string sURL
        {
            get { return _sURL; }
            set { _sURL = value; }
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
        int _enmOpenUrlMethod = default(int);
        public int enmOpenUrlMethod
        {
            get { return _enmOpenUrlMethod; }
            set { _enmOpenUrlMethod = value; }
        }
        /// <summary>
        /// This is the only field here with a non-zero start; ReadFrom passes the current value, 3
        /// on a new instance, into the read for tag 5.
        /// </summary>
        int _iOpenUrlDelaySeconds = 3;

        public int iOpenUrlDelaySeconds
        {
            get
            {
                return _iOpenUrlDelaySeconds;
            }
            set
            {
                _iOpenUrlDelaySeconds = value;
            }
        }

        /// <summary>
        /// Writes the six fields in tag order 0 to 5 through a new stream built on es; the tags
        /// here must match those in ReadFrom one for one.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(sAppName, 0);
            _stream.Write(sURL, 1);
            _stream.Write(iSubCmd, 2);
            _stream.Write(iAppNameMatchType, 3);
            _stream.Write(enmOpenUrlMethod, 4);
            _stream.Write(iOpenUrlDelaySeconds, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sAppName = _is.Read(sAppName, 0, false);
            sURL = _is.Read(sURL, 1, false);
            iSubCmd = _is.Read(iSubCmd, 2, false);
            iAppNameMatchType = _is.Read(iAppNameMatchType, 3, false);
            enmOpenUrlMethod = _is.Read(enmOpenUrlMethod, 4, false);
            iOpenUrlDelaySeconds = _is.Read(iOpenUrlDelaySeconds, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(sAppName, "sAppName");
            _displayer.Display(sURL, "sURL");
            _displayer.Display(iSubCmd, "iSubCmd");
            _displayer.Display(iAppNameMatchType,"iAppNameMatchType");
            _displayer.Display(enmOpenUrlMethod, "enmOpenUrlMethod");
            _displayer.Display(iOpenUrlDelaySeconds,"iOpenUrlDelaySeconds");
        }
    }
}
