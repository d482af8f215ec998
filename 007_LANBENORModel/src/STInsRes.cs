/*
 * Holds one security's value together with its rank in an industry, the industry count and an
 * industry average, as a flat protocol struct of five fields. WriteTo emits them under tags 0 to
 * 4, ReadFrom reads the same tags back in order, and Display prints them in that order. Every
 * field is a number or a string, so none starts null: the numbers start at 0 and secCode starts
 * empty.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class STInsRes : ProtocolStruct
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

        public int iIndustryRank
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

        public int iIndDtNum
        {
            get
            {
                return industryCount;
            }
            set
            {
                industryCount = value;
            }
        }

        public float fIndInsResAvg
        {
            get
            {
                return industryInsResAvg;
            }
            set
            {
                industryInsResAvg = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            stream.Write(fVal, 1);
            // iIndustryRank and iIndDtNum are both ints on tags 2 and 3. Only the tag separates
            // them, so a mix-up between the two would not be caught at read time.
            stream.Write(iIndustryRank, 2);
            stream.Write(iIndDtNum, 3);
            // fIndInsResAvg is the last field, at tag 4; any new field would need a tag not
            // already used in this class.
            stream.Write(fIndInsResAvg, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            fVal = _is.Read(fVal, 1, false);
            // Each read passes the field's current value along with the tag, and the property
            // takes whatever Read returns.
            iIndustryRank = _is.Read(iIndustryRank, 2, false);
            iIndDtNum = _is.Read(iIndDtNum, 3, false);
            fIndInsResAvg = _is.Read(fIndInsResAvg, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, l.ej(1628065587));
            displayer.Display(fVal, l.ej(1628053090));
            displayer.Display(iIndustryRank, l.ej(1628120506));
            displayer.Display(iIndDtNum, l.ej(1628120486));
            displayer.Display(fIndInsResAvg, l.ej(1628120470));
        }

        private float val;
        private int industryRank;
        private int industryCount;
        private float industryInsResAvg;
        private string secCode = string.Empty;
	}
}
