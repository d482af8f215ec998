/*
 * Carries a title, a URL and a message string, each starting empty, and serializes them in tag
 * order 0, 1, 2. ReadFrom must read the same tags that WriteTo writes for a round trip to restore
 * every field.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 特征版本通知
	/// </summary>
	public sealed class PermissionNotify : ProtocolStruct
    {
		public PermissionNotify()
		{
		}
        string _sTitle = string.Empty;
        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }
        string _sUrl = string.Empty;
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }
        string _sMsg = string.Empty;
        public string sMsg
        {
            get { return _sMsg; }
            set { _sMsg = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags 0 to 2 are written in the same order ReadFrom reads them, so adding a field
            // means picking an unused tag in both methods.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTitle, 0);
            _os.Write(this.sUrl, 1);
            _os.Write(this.sMsg, 2);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sTitle = _is.Read(sTitle, 0, false);
            sUrl = _is.Read(sUrl, 1, false);
            sMsg = _is.Read(sMsg, 2, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            // Each field is emitted next to its name at the caller's indent level.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTitle, "sTitle");
            _ds.Display(this.sUrl, "sUrl");
            _ds.Display(this.sMsg, "sMsg");
        }
    }
}
