/*
 * Pairs a year-month string with a float value and moves the pair through the protocol stream
 * under tags 0 and 1. Display prints both fields in the same order. STFinDate holds lists of
 * these.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class STDateValue : ProtocolStruct
	{
        public string sYearMonth
        {
            get
            {
                return yearMonth;
            }
            set
            {
                yearMonth = value;
            }
        }

        public float fValue
        {
            get
            {
                return dateValue;
            }
            set
            {
                dateValue = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            // The string goes first under tag 0 and the float under tag 1; ReadFrom must keep the
            // same pairing.
            stream.Write(sYearMonth, 0);
            stream.Write(fValue, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sYearMonth = _is.Read(sYearMonth, 0, false);
            fValue = _is.Read(fValue, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sYearMonth, l.ej(1628120325));
            displayer.Display(fValue, l.ej(1628059443));
        }

        /// <summary>
        /// dateValue starts at 0 and yearMonth starts empty, so an unset entry writes 0 and an
        /// empty string rather than null.
        /// </summary>
        private float dateValue;
        private string yearMonth = string.Empty;
	}
}
