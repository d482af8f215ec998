/*
 * Holds six weather text fields for a card, from an index text through a jump URL. This is the
 * struct that YiyaCard4MTTEntertain and YiyaCard4MTTNews each embed at their tag 0. Every field is
 * a string that starts empty, and WriteTo, ReadFrom and Display all handle the six in the same
 * order under tags 0 to 5. Changing a value type here would change what the enclosing cards carry
 * at their tag 0 as well.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaCard4MTTWeatherInfo : ProtocolStruct
    {
        /// <summary>
        /// Every field starts as string.Empty rather than null, so a freshly built instance has a
        /// string for all six tags.
        /// </summary>
        private string weaIndex = string.Empty;
        private string weather = string.Empty;
        private string name = string.Empty;
        private string aqiDes = string.Empty;
        private string newCurT = string.Empty;
        private string jumpUrl = string.Empty;

        public YiyaCard4MTTWeatherInfo()
        {
        }

        public string sDWeaIndex
        {
            get
            {
                return this.weaIndex;
            }
            set
            {
                this.weaIndex = value;
            }
        }

        public string sDweather
        {
            get
            {
                return this.weather;
            }
            set
            {
                this.weather = value;
            }
        }

        public string sName
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string sAQIDes
        {
            get
            {
                return this.aqiDes;
            }
            set
            {
                this.aqiDes = value;
            }
        }

        public string sNewCurT
        {
            get
            {
                return this.newCurT;
            }
            set
            {
                this.newCurT = value;
            }
        }

        public string sJumpUrl
        {
            get
            {
                return this.jumpUrl;
            }
            set
            {
                this.jumpUrl = value;
            }
        }

        /// <summary>
        /// Tags run 0 to 5 in field order. These tags are numbered within this struct, separately
        /// from the tags of the card that embeds it.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            protocolEncodeStream.Write(this.sDWeaIndex, 0);
            protocolEncodeStream.Write(this.sDweather, 1);
            protocolEncodeStream.Write(this.sName, 2);
            protocolEncodeStream.Write(this.sAQIDes, 3);
            protocolEncodeStream.Write(this.sNewCurT, 4);
            protocolEncodeStream.Write(this.sJumpUrl, 5);
        }

        /// <summary>
        /// Each read passes the current string in and stores the string returned. The third
        /// argument is false for all six reads.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDWeaIndex = _is.Read(this.sDWeaIndex, 0, false);
            this.sDweather = _is.Read(this.sDweather, 1, false);
            this.sName = _is.Read(this.sName, 2, false);
            this.sAQIDes = _is.Read(this.sAQIDes, 3, false);
            this.sNewCurT = _is.Read(this.sNewCurT, 4, false);
            this.sJumpUrl = _is.Read(this.sJumpUrl, 5, false);
        }

        /// <summary>
        /// Printed in the same order as the tags, from the index text at tag 0 to the jump URL at
        /// tag 5.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.sDWeaIndex, l.ej(1628175474));
            protocolDisplayer.Display(this.sDweather, l.ej(1628175410));
            protocolDisplayer.Display(this.sName, l.ej(1628063546));
            protocolDisplayer.Display(this.sAQIDes, l.ej(1628175573));
            protocolDisplayer.Display(this.sNewCurT, l.ej(1628175548));
            protocolDisplayer.Display(this.sJumpUrl, l.ej(1628097055));
        }
    }
}
