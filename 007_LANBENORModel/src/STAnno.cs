/*
 * Carries one security code with two lists of date strings and a description, serialised as a
 * tagged protocol struct. WriteTo emits the code, the positive-date list, the negative-date list
 * and the description under tags 0 to 3. ReadFrom reads the same tags back in the same order, and
 * Display prints the four fields in that order. The two lists start null and the two strings start
 * empty.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class STAnno : ProtocolStruct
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

        public List<string> vtPositiveDate
        {
            get
            {
                return positiveDates;
            }
            set
            {
                positiveDates = value;
            }
        }

        public List<string> vtNegativeDate
        {
            get
            {
                return negativeDates;
            }
            set
            {
                negativeDates = value;
            }
        }

        public string sAnnoDesc
        {
            get
            {
                return annoDesc;
            }
            set
            {
                annoDesc = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            // The two date lists share the type List<string> and differ only by tag, 1 and 2.
            // Swapping the tags here or in ReadFrom would silently exchange positive and negative
            // dates.
            stream.Write<string>(vtPositiveDate, 1);
            stream.Write<string>(vtNegativeDate, 2);
            stream.Write(sAnnoDesc, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            vtPositiveDate = _is.Read<string>(vtPositiveDate, 1, false);
            vtNegativeDate = _is.Read<string>(vtNegativeDate, 2, false);
            sAnnoDesc = _is.Read(sAnnoDesc, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, l.ej(1628065587));
            displayer.Display<string>(vtPositiveDate, l.ej(1628121736));
            displayer.Display<string>(vtNegativeDate, l.ej(1628120435));
            displayer.Display(sAnnoDesc, l.ej(1628120414));
        }

        /// <summary>
        /// Field declaration order has no effect on the stream; only the tags in WriteTo and
        /// ReadFrom decide where each value goes.
        /// </summary>
        private List<string> positiveDates;
        private List<string> negativeDates;
        private string secCode = string.Empty;
        private string annoDesc = string.Empty;
	}
}
