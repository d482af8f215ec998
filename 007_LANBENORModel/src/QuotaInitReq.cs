/*
 * Holds a request with an integer iClass, an account id string and a version string, tagged 0, 1
 * and 2. WriteTo, ReadFrom and Display keep that order, so a new field needs the next free tag in
 * both WriteTo and ReadFrom.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class QuotaInitReq : ProtocolStruct
    {
        int _iClass;
        /// <summary>
        /// Both strings start empty rather than null, so a request with only iClass set still
        /// writes strings at tags 1 and 2.
        /// </summary>
        string _sAccountId = string.Empty;
        string _sVersion = string.Empty;

        public QuotaInitReq()
        {
        }

        public int iClass
        {
            get
            {
                return _iClass;
            }
            set
            {
                _iClass = value;
            }
        }

        public string sAccountId
        {
            get
            {
                return _sAccountId;
            }
            set
            {
                _sAccountId = value;
            }
        }

        public string sVersion
        {
            get
            {
                return _sVersion;
            }
            set
            {
                _sVersion = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iClass, 0);
            _os.Write(this.sAccountId, 1);
            _os.Write(this.sVersion, 2);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Each read passes the field's current value with the tag WriteTo used, and the field
            // takes the value Read returns.
            this.iClass = _is.Read(this.iClass, 0, false);
            this.sAccountId = _is.Read(this.sAccountId, 1, false);
            this.sVersion = _is.Read(this.sVersion, 2, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iClass, "iClass");
            _ds.Display(this.sAccountId, "sAccountId");
            _ds.Display(this.sVersion, "sVersion");
        }

    }
}
