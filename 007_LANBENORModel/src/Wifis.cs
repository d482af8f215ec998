/*
 * Holds a mac string and an rssi int and moves them through the protocol streams: WriteTo encodes
 * them under tags 0 and 1, ReadFrom decodes the same tags back into the properties, and Display
 * prints both by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class Wifis : ProtocolStruct
    {
        public Wifis()
        {
        }

        private int _rssi;

        private string _mac = string.Empty;

        public string mac
        {
            get
            {
                return this._mac;
            }
            set
            {
                this._mac = value;
            }
        }
        public int rssi
        {
            get
            {
                return this._rssi;
            }
            set
            {
                this._rssi = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The caller's stream is wrapped in a new ProtocolEncodeStream, and tags 0 and 1 here
            // must stay in step with the tags ReadFrom uses.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mac, 0);
            _os.Write(rssi, 1);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mac = _is.Read(mac, 0, false);
            rssi = _is.Read(rssi, 1, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(mac, "mac");
            _ds.Display(rssi, "rssi");
        }
    }
}
