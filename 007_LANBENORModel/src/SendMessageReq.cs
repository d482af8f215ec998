/*
 * Plain settable record of phone, status, guid, dua, imei and an int verify code. It does not
 * derive from ProtocolStruct, so it has no tagged encoding.
 */
namespace LANBENOR.Model
{
    public class SendMessageReq
    {

        public SendMessageReq()
        {
        }

        public string phone { get; set; }

        public string status { get; set; }

        public string guid { get; set; }

        public string dua { get; set; }

        public string imei { get; set; }

        public int longVerifyCode { get; set; }
    }
}
