/*
 * Response carrying an int sub-command, a raw byte array and a string under tags 0, 1 and 2;
 * ReadFrom reads them back under the same tags, and Display shows each by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AstroRsp : ProtocolStruct
    {
        public AstroRsp()
        {
        }
        private int __iSubCmd = 0;
        /// <summary>
        /// Property for iSubCmd.
        /// </summary>
        public int iSubCmd
        {
            get { return __iSubCmd; }
            set { __iSubCmd = value; }
        }
        /// <summary>
        /// Raw bytes with no structure imposed here; this class never inspects them or relates them
        /// to iSubCmd, and the array is null until assigned or read.
        /// </summary>
        private byte[] __vcData = default(byte[]);
        /// <summary>
        /// Property for vcData.
        /// </summary>
        public byte[] vcData
        {
            get { return __vcData; }
            set { __vcData = value; }
        }
        private string __sMoreUrl = "";
        /// <summary>
        /// Property for sMoreUrl.
        /// </summary>
        public string sMoreUrl
        {
            get { return __sMoreUrl; }
            set { __sMoreUrl = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iSubCmd, 0);
            // The byte array goes out as one value under tag 1, between the int and the string.
            _os.Write(vcData, 1);
            _os.Write(sMoreUrl, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iSubCmd = _is.Read(iSubCmd, 0, false);
            vcData = _is.Read(vcData, 1, false);
            sMoreUrl = _is.Read(sMoreUrl, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iSubCmd, "iSubCmd");
            _ds.Display(vcData, "vcData");
            _ds.Display(sMoreUrl, "sMoreUrl");
        }
    }
}
