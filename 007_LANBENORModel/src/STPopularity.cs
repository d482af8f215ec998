/*
 * Holds one security's popularity data: a code, a list of STPopuIndex date-and-index entries, a
 * description and a value. WriteTo and ReadFrom serialise these under tags 0 to 3, and Display
 * prints them in that order.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class STPopularity : ProtocolStruct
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

        public List<STPopuIndex> vtPopuIndex
        {
            get
            {
                return popuIndexes;
            }
            set
            {
                popuIndexes = value;
            }
        }

        public string sPopularityDesc
        {
            get
            {
                return popularityDesc;
            }
            set
            {
                popularityDesc = value;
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

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            stream.Write<STPopuIndex>(vtPopuIndex, 1);
            stream.Write(sPopularityDesc, 2);
            // fVal comes last here, at tag 3, whereas STConsult, STFinDate, STInsRes, STLongHu,
            // STMainCap and STMarginTrade put it at tag 1.
            stream.Write(fVal, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            // The list is read with its current value and the result replaces it; it starts null.
            vtPopuIndex = _is.Read<STPopuIndex>(vtPopuIndex, 1, false);
            sPopularityDesc = _is.Read(sPopularityDesc, 2, false);
            fVal = _is.Read(fVal, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, l.ej(1628065587));
            displayer.Display<STPopuIndex>(vtPopuIndex, l.ej(1628120302));
            displayer.Display(sPopularityDesc, l.ej(1628120284));
            displayer.Display(fVal, l.ej(1628053090));
        }

        /// <summary>
        /// Only popuIndexes starts null; val starts at 0 and both strings start empty.
        /// </summary>
        private List<STPopuIndex> popuIndexes;
        private float val;
        private string secCode = string.Empty;
        private string popularityDesc = string.Empty;
	}
}
