/*
 * Pairs a float buy amount with a date string, written and read under tags 0 and 1 and printed in
 * that order. STMarginTrade keeps a list of these.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class STMTBuy : ProtocolStruct
	{
        public float fBuy
        {
            get
            {
                return buy;
            }
            set
            {
                buy = value;
            }
        }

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

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            // The date goes first under tag 0 and the amount under tag 1, the reverse of the
            // property order above; the tags, not the declaration order, fix the layout.
            stream.Write(sDate, 0);
            stream.Write(fBuy, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDate = _is.Read(sDate, 0, false);
            fBuy = _is.Read(fBuy, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDate, l.ej(1628062214));
            displayer.Display(fBuy, l.ej(1628120129));
        }

        /// <summary>
        /// buy starts at 0 and date starts empty.
        /// </summary>
        private float buy;
        private string date = string.Empty;
	}
}
