/*
 * Holds one security's finance data: a value, two lists of STDateValue entries, an industry STRank
 * and a description. WriteTo emits the six fields under tags 0 to 5 and ReadFrom reads them back
 * under the same tags, and Display prints them in that order. Each list element pairs a year-month
 * string with a float.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class STFinDate : ProtocolStruct
	{
        public string sDtSecCode
        {
            get
            {
                return secCode;
            }
            set
            {
                secCode = value;
            }
        }

        public float fVal
        {
            get
            {
                return val;
            }
            set
            {
                val = value;
            }
        }

        public List<STDateValue> vtDateValue
        {
            get
            {
                return dateValues;
            }
            set
            {
                dateValues = value;
            }
        }

        public List<STDateValue> vtDateValueAvg
        {
            get
            {
                return dateValuesAvg;
            }
            set
            {
                dateValuesAvg = value;
            }
        }

        public STRank stIndSTRank
        {
            get
            {
                return industryRank;
            }
            set
            {
                industryRank = value;
            }
        }

        public string sFinanceDesc
        {
            get
            {
                return financeDesc;
            }
            set
            {
                financeDesc = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            stream.Write(fVal, 1);
            // vtDateValue and vtDateValueAvg share the type List<STDateValue> and differ only by
            // tag, 2 and 3. Swapping the tags here or in ReadFrom would exchange the two series.
            stream.Write<STDateValue>(vtDateValue, 2);
            stream.Write<STDateValue>(vtDateValueAvg, 3);
            stream.Write(stIndSTRank, 4);
            stream.Write(sFinanceDesc, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            fVal = _is.Read(fVal, 1, false);
            vtDateValue = _is.Read<STDateValue>(vtDateValue, 2, false);
            vtDateValueAvg = _is.Read<STDateValue>(vtDateValueAvg, 3, false);
            // The ranking is read without the current value, so the Read result replaces it. Here
            // it sits at tag 4, not tag 2 as in STConsult, so code copied between these classes
            // must keep each class's own tags.
            stIndSTRank = _is.Read<STRank>(0x4, false);
            sFinanceDesc = _is.Read(sFinanceDesc, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, l.ej(1628065587));
            displayer.Display(fVal, l.ej(1628053090));
            displayer.Display<STDateValue>(vtDateValue, l.ej(1628120564));
            displayer.Display<STDateValue>(vtDateValueAvg, l.ej(1628120546));
            displayer.Display<STRank>(stIndSTRank, l.ej(1628120398));
            displayer.Display(sFinanceDesc, l.ej(1628120525));
        }

        /// <summary>
        /// The two lists and the ranking start null; the strings start empty and val starts at 0.
        /// </summary>
        private float val;
        private List<STDateValue> dateValues;
        private List<STDateValue> dateValuesAvg;
        private STRank industryRank;
        private string secCode = string.Empty;
        private string financeDesc = string.Empty;
	}
}
