/*
 * Holds one security's data of seven fields: a value, a summed net-buy amount, a list of per-date
 * STLHDateNet entries, an industry rank and count, and a description. WriteTo emits them under
 * tags 0 to 6, ReadFrom reads the same tags in the same order, and Display prints them likewise.
 * fSumNetBuy is stored as its own field and is not computed from the list in this class. Only the
 * list starts null; the other fields start at 0 or empty.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class STLongHu : ProtocolStruct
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

        public float fSumNetBuy
        {
            get
            {
                return sumNetBuy;
            }
            set
            {
                sumNetBuy = value;
            }
        }

        public List<STLHDateNet> vtDateNet
        {
            get
            {
                return dateNets;
            }
            set
            {
                dateNets = value;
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

        public string sLongHuDesc
        {
            get
            {
                return longHuDesc;
            }
            set
            {
                longHuDesc = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            stream.Write(fVal, 1);
            // fVal and fSumNetBuy are both floats on tags 1 and 2, told apart only by tag.
            stream.Write(fSumNetBuy, 2);
            stream.Write<STLHDateNet>(vtDateNet, 3);
            // The industry rank and count follow the list at tags 4 and 5, unlike STInsRes and
            // STMainCap, where they sit at 2 and 3.
            stream.Write(iIndustryRank, 4);
            stream.Write(iIndDtNum, 5);
            stream.Write(sLongHuDesc, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            fVal = _is.Read(fVal, 1, false);
            fSumNetBuy = _is.Read(fSumNetBuy, 2, false);
            // The list is read with its current value and replaced by the result; each element is
            // an STLHDateNet of a date and a net buy.
            vtDateNet = _is.Read<STLHDateNet>(vtDateNet, 3, false);
            iIndustryRank = _is.Read(iIndustryRank, 4, false);
            iIndDtNum = _is.Read(iIndDtNum, 5, false);
            sLongHuDesc = _is.Read(sLongHuDesc, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, l.ej(1628065587));
            displayer.Display(fVal, l.ej(1628053090));
            displayer.Display(fSumNetBuy, l.ej(1628120180));
            displayer.Display<STLHDateNet>(vtDateNet, l.ej(1628120163));
            displayer.Display(iIndustryRank, l.ej(1628120506));
            displayer.Display(iIndDtNum, l.ej(1628120486));
            displayer.Display(sLongHuDesc, l.ej(1628120147));
        }

        /// <summary>
        /// dateNets is the only field without an initial value, so it stays null until it is set or
        /// read.
        /// </summary>
        private float val;
        private float sumNetBuy;
        private List<STLHDateNet> dateNets;
        private int industryRank;
        private int industryCount;
        private string secCode = string.Empty;
        private string longHuDesc = string.Empty;
	}
}
