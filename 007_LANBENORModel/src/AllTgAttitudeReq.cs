/*
 * Request struct with one int, iStartTime, written and read as tag 0 and shown by Display under
 * its name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AllTgAttitudeReq : ProtocolStruct
    {
        public AllTgAttitudeReq()
        {
        }
        /// <summary>
        /// Defaults to 0, so a request built without setting it writes 0 under tag 0.
        /// </summary>
        private int __iStartTime = 0;
        /// <summary>
        /// Property for iStartTime.
        /// </summary>
        public int iStartTime
        {
            get { return __iStartTime; }
            set { __iStartTime = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iStartTime, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The existing value is handed to Read along with the tag, and the result replaces it.
            iStartTime = _is.Read(iStartTime, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iStartTime, "iStartTime");
        }
    }
}
