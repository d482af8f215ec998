/*
 * Holds one security's margin-trade data: a value, a list of STMTBuy date-and-amount entries, an
 * industry rank and count, and a description. WriteTo emits the six fields under tags 0 to 5,
 * ReadFrom reads the same tags back in the same order, and Display prints them in that order. The
 * list starts null and the remaining fields start at 0 or empty.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class STMarginTrade : ProtocolStruct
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

        public List<STMTBuy> vtMTBuy
        {
            get
            {
                return marginBuys;
            }
            set
            {
                marginBuys = value;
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

        public string sMarginTradeDesc
        {
            get
            {
                return marginTradeDesc;
            }
            set
            {
                marginTradeDesc = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            stream.Write(fVal, 1);
            // The list takes tag 2, which moves rank and count to tags 3 and 4, one place later
            // than in STMainCap. The same property names therefore carry different tags across
            // these classes.
            stream.Write<STMTBuy>(vtMTBuy, 2);
            stream.Write(iIndustryRank, 3);
            stream.Write(iIndDtNum, 4);
            stream.Write(sMarginTradeDesc, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            fVal = _is.Read(fVal, 1, false);
            // Read gets the current list and its result replaces it; each element is an STMTBuy
            // whose own fields sit at tags 0 and 1.
            vtMTBuy = _is.Read<STMTBuy>(vtMTBuy, 2, false);
            iIndustryRank = _is.Read(iIndustryRank, 3, false);
            iIndDtNum = _is.Read(iIndDtNum, 4, false);
            // The description closes the struct at tag 5.
            sMarginTradeDesc = _is.Read(sMarginTradeDesc, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, l.ej(1628065587));
            displayer.Display(fVal, l.ej(1628053090));
            displayer.Display<STMTBuy>(vtMTBuy, l.ej(1628120099));
            displayer.Display(iIndustryRank, l.ej(1628120506));
            displayer.Display(iIndDtNum, l.ej(1628120486));
            displayer.Display(sMarginTradeDesc, l.ej(1628120085));
        }

        private float val;
        /// <summary>
        /// marginBuys stays null until it is set or read, so WriteTo then passes null to Write.
        /// </summary>
        private List<STMTBuy> marginBuys;
        private int industryRank;
        private int industryCount;
        private string secCode = string.Empty;
        private string marginTradeDesc = string.Empty;
	}
}
