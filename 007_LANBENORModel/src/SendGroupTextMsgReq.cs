/*
 * Holds an app id, an int group id and a text body, encoded as tags 0, 1 and 2 in that order and
 * decoded from the same tags. Display writes each field with its name through a ProtocolDisplayer
 * at the given level.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendGroupTextMsgReq : ProtocolStruct
    {
        /// <summary>
        /// Both strings start empty rather than null, so an unset request still has string values
        /// to write for tags 0 and 2.
        /// </summary>
        private string _sAppID = string.Empty;

        private int _iGroupID;

        private string _sContent = string.Empty;

        public SendGroupTextMsgReq()
        {
        }

        public string sAppID
        {
            get
            {
                return _sAppID;
            }
            set
            {
                _sAppID = value;
            }
        }

        public int iGroupID
        {
            get
            {
                return _iGroupID;
            }
            set
            {
                _iGroupID = value;
            }
        }

        public string sContent
        {
            get
            {
                return _sContent;
            }
            set
            {
                _sContent = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sAppID, 0);
            _os.Write(iGroupID, 1);
            _os.Write(sContent, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the property's current value, which also fixes the overload by
            // type; the value it returns overwrites the property.
            sAppID = _is.Read(sAppID, 0, false);
            iGroupID = _is.Read(iGroupID, 1, false);
            sContent = _is.Read(sContent, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sAppID, "sAppID");
            _ds.Display(iGroupID, "iGroupID");
            _ds.Display(sContent, "sContent");
        }
    }
}
