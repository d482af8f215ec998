/*
 * Pairs a date string with an int index value, written and read under tags 0 and 1 and printed in
 * that order. STPopularity keeps a list of these.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class STPopuIndex : ProtocolStruct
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

        public int iIndexVal
        {
            get
            {
                return indexVal;
            }
            set
            {
                indexVal = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDate, 0);
            // The index is an int, unlike the float values in the sibling date pairs STDateValue,
            // STLHDateNet and STMTBuy, so it is written and read as an int.
            stream.Write(iIndexVal, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDate = _is.Read(sDate, 0, false);
            iIndexVal = _is.Read(iIndexVal, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDate, l.ej(1628062214));
            displayer.Display(iIndexVal, l.ej(1628120318));
        }

        /// <summary>
        /// indexVal starts at 0 and date starts empty.
        /// </summary>
        private int indexVal;
        private string date = string.Empty;
	}
}
