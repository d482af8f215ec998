/*
 * Pairs a date string with a float net-buy amount, written and read under tags 0 and 1 and printed
 * in that order by Display. STLongHu keeps a list of these.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class STLHDateNet : ProtocolStruct
	{
        public string sDate
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        public float fNetBuy
        {
            get
            {
                return netBuy;
            }
            set
            {
                netBuy = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDate, 0);
            stream.Write(fNetBuy, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDate = _is.Read(sDate, 0, false);
            fNetBuy = _is.Read(fNetBuy, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDate, l.ej(1628062214));
            displayer.Display(fNetBuy, l.ej(1628120450));
        }

        /// <summary>
        /// netBuy starts at 0 and date starts empty, so an unset entry writes 0 and an empty
        /// string.
        /// </summary>
        private float netBuy;
        private string date = string.Empty;
	}
}
