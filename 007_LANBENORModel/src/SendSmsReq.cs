/*
 * Sends one text to a list of phone numbers: the list goes under tag 0, the content under tag 1
 * and an int send type under tag 2. The list starts null and nothing here creates one, so it stays
 * null until it is set or decoded. Display prints the three fields in tag order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendSmsReq : ProtocolStruct
    {
        private List<string> _vtPhone;

        private string _sContent = string.Empty;

        private int _eMsgSendType;

        public SendSmsReq()
        {
        }

        public List<string> vtPhone
        {
            get
            {
                return _vtPhone;
            }
            set
            {
                _vtPhone = value;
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

        public int eMsgSendType
        {
            get
            {
                return _eMsgSendType;
            }
            set
            {
                _eMsgSendType = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The explicit string type argument selects the list overload for string elements.
            _os.Write<string>(vtPhone, 0);
            _os.Write(sContent, 1);
            _os.Write(eMsgSendType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list overload takes the current list and returns the decoded one, which replaces
            // the property.
            vtPhone = _is.Read<string>(vtPhone, 0, false);
            sContent = _is.Read(sContent, 1, false);
            eMsgSendType = _is.Read(eMsgSendType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Display also uses the element-typed overload, so the whole list prints under the
            // name vtPhone.
            _ds.Display<string>(vtPhone, "vtPhone");
            _ds.Display(sContent, "sContent");
            _ds.Display(eMsgSendType, "eMsgSendType");
        }
    }
}
