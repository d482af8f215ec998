/*
 * Holds one security's value, its industry rank and the industry count, plus a description, as a
 * flat protocol struct of five fields. WriteTo emits them under tags 0 to 4, ReadFrom reads back
 * the same tags, and Display prints them in that order. The layout matches STInsRes on tags 0 to
 * 3; at tag 4 this class has a string where STInsRes has a float.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class STMainCap : ProtocolStruct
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

        public string sMainCapDesc
        {
            get
            {
                return mainCapDesc;
            }
            set
            {
                mainCapDesc = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            stream.Write(fVal, 1);
            // Rank and count are both ints under tags 2 and 3. Only the tag keeps them apart, so
            // these numbers must stay paired with those in ReadFrom.
            stream.Write(iIndustryRank, 2);
            stream.Write(iIndDtNum, 3);
            stream.Write(sMainCapDesc, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            fVal = _is.Read(fVal, 1, false);
            iIndustryRank = _is.Read(iIndustryRank, 2, false);
            iIndDtNum = _is.Read(iIndDtNum, 3, false);
            // The description is the string at tag 4 and starts empty, so an unset one is sent as
            // an empty string.
            sMainCapDesc = _is.Read(sMainCapDesc, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, l.ej(1628065587));
            displayer.Display(fVal, l.ej(1628053090));
            displayer.Display(iIndustryRank, l.ej(1628120506));
            displayer.Display(iIndDtNum, l.ej(1628120486));
            displayer.Display(sMainCapDesc, l.ej(1628120118));
        }

        /// <summary>
        /// The numeric fields start at 0 and both strings start empty, so no field of this class
        /// starts null.
        /// </summary>
        private float val;
        private int industryRank;
        private int industryCount;
        private string secCode = string.Empty;
        private string mainCapDesc = string.Empty;
	}
}
