/*
 * Stores a position as three integers plus a location type code and carries it through the
 * protocol stream as tags 0 to 3. WriteTo and ReadFrom use the same tags in the same order, and
 * Display prints the four values by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    ///<summary>
    /// Location type:
    ///            1：WGS84;   
    ///            2：Google;  
    ///            3：Baidu; 
    ///            4：Baidu-Stream; 
    ///            5：Quick baidu; 
    ///            6：Tencent; 
    ///            7：Tencent-Receiver; 
    ///        
    ///</summary>
    public sealed class GPS : ProtocolStruct
    {
        /// <summary>
        /// Latitude and longitude start at 900000000 and altitude at -10000000 rather than zero, so
        /// a freshly built GPS holds these values until set or decoded.
        /// </summary>
        private int _iLat = 900000000;
        private int _iLon = 900000000;
        private int _iAlt = -10000000;
        /// <summary>
        /// Defaults to 0, which is not one of the type codes listed in the class summary; the
        /// setter accepts any integer.
        /// </summary>
        private int _eType = 0;

        public GPS()
        {
        }
        public int iLat
        {
            get
            {
                return this._iLat;
            }
            set
            {
                this._iLat = value;
            }
        }
        public int iLon
        {
            get
            {
                return this._iLon;
            }
            set
            {
                this._iLon = value;
            }
        }
        public int iAlt
        {
            get
            {
                return this._iAlt;
            }
            set
            {
                this._iAlt = value;
            }
        }
        public int eType
        {
            get
            {
                return this._eType;
            }
            set
            {
                this._eType = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            // Fields go out as iLat 0, iLon 1, iAlt 2, eType 3; ReadFrom depends on these exact
            // tags.
            encodeStream.Write(this.iLat, 0);
            encodeStream.Write(this.iLon, 1);
            encodeStream.Write(this.iAlt, 2);
            encodeStream.Write(this.eType, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the other structs in this set, every Read here passes true as the third
            // argument; the current value, including the nonzero defaults, is also passed in.
            this.iLat = _is.Read(this.iLat, 0, true);
            this.iLon = _is.Read(this.iLon, 1, true);
            this.iAlt = _is.Read(this.iAlt, 2, true);
            this.eType = _is.Read(this.eType, 3, true);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iLat, "iLat");
            displayer.Display(this.iLon, "iLon");
            displayer.Display(this.iAlt, "iAlt");
            displayer.Display(this.eType, "eType");
        }
    }
}
