/*
 * Describes a location result: latitude, longitude, altitude and accuracy as doubles, followed by
 * a name, an address string and svid. WriteTo encodes the seven fields under tags 0 to 6. ReadFrom
 * reads them back under the same tags, passing false as the third argument where the request types
 * pass true. Display prints them in the same order. Numbers start at 0 and strings at
 * string.Empty, so an object that has not been read from a stream reports zeros and empty text.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ResLocation : ProtocolStruct
    {
        public ResLocation()
        {
        }

        /// <summary>
        /// 0D is both the default and a valid coordinate, so a zero here does not by itself show
        /// whether the value came from the stream.
        /// </summary>
        private double _latitude = 0D;

        public double latitude
        {
            get
            {
                return this._latitude;
            }
            set
            {
                this._latitude = value;
            }
        }

        private double _longitude = 0D;

        public double longitude
        {
            get
            {
                return this._longitude;
            }
            set
            {
                this._longitude = value;
            }
        }

        private double _altitude = 0D;

        public double altitude
        {
            get
            {
                return this._altitude;
            }
            set
            {
                this._altitude = value;
            }
        }

        /// <summary>
        /// A double, like the three coordinates before it, encoded under tag 3.
        /// </summary>
        private double _accuracy = 0D;

        public double accuracy
        {
            get
            {
                return this._accuracy;
            }
            set
            {
                this._accuracy = value;
            }
        }

        private string _name = string.Empty;

        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        private string _addr = string.Empty;

        public string addr
        {
            get
            {
                return this._addr;
            }
            set
            {
                this._addr = value;
            }
        }

        /// <summary>
        /// The last field, at tag 6. A new field would need a tag outside 0 to 6 in both WriteTo
        /// and ReadFrom.
        /// </summary>
        private string _svid = string.Empty;

        public string svid
        {
            get
            {
                return this._svid;
            }
            set
            {
                this._svid = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.latitude, 0);
            _os.Write(this.longitude, 1);
            _os.Write(this.altitude, 2);
            _os.Write(this.accuracy, 3);
            _os.Write(this.name, 4);
            _os.Write(this.addr, 5);
            _os.Write(this.svid, 6);
        }

        /// <summary>
        /// Each Read is given the current value, the tag and false. The result is assigned back, so
        /// the fields are refilled in tag order.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.latitude = _is.Read(this.latitude, 0, false);
            this.longitude = _is.Read(this.longitude, 1, false);
            this.altitude = _is.Read(this.altitude, 2, false);
            this.accuracy = _is.Read(this.accuracy, 3, false);
            this.name = _is.Read(this.name, 4, false);
            this.addr = _is.Read(this.addr, 5, false);
            this.svid = _is.Read(this.svid, 6, false);
        }

        /// <summary>
        /// Prints the seven fields in tag order, one Display call per field.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.latitude, (l.ej(1628104067)));
            _ds.Display(this.longitude, (l.ej(1628103796)));
            _ds.Display(this.altitude, (l.ej(1628110581)));
            _ds.Display(this.accuracy, (l.ej(1628110566)));
            _ds.Display(this.name, (l.ej(1628067516)));
            _ds.Display(this.addr, (l.ej(1628110551)));
            _ds.Display(this.svid, (l.ej(1628122656)));
        }
    }
}
