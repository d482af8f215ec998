/*
 * Holds one record of seventeen fields: seven strings, eight floats, one int and a list of
 * FiltedDetail, each bound to a tag from 0 to 16. WriteTo encodes the fields in tag order,
 * ReadFrom decodes the same tags back into the same properties, and Display prints them in that
 * sequence. AdditionLiftedListRsp carries a list of these records, and AdditionLiftedRsp carries a
 * single one.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionStockLifted : ProtocolStruct
    {
        public AdditionStockLifted()
        {
        }

        public string sId
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Kept separately from sSecCode below and written under its own tag 1. Nothing here
        /// derives one from the other, so each must be set on its own.
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return this.dtSecCode;
            }
            set
            {
                this.dtSecCode = value;
            }
        }

        public string sSecCode
        {
            get
            {
                return this.secCode;
            }
            set
            {
                this.secCode = value;
            }
        }

        public string sSecName
        {
            get
            {
                return this.secName;
            }
            set
            {
                this.secName = value;
            }
        }

        /// <summary>
        /// Stored as a 32-bit float, so large amounts keep only about seven significant digits. For
        /// example, 123456789 is held as 123456792.
        /// </summary>
        public float fFund
        {
            get
            {
                return this.fund;
            }
            set
            {
                this.fund = value;
            }
        }

        /// <summary>
        /// Stored as given; neither this rate nor fPriceRate is computed here from fFund or from
        /// the prices.
        /// </summary>
        public float fFundRate
        {
            get
            {
                return this.fundRate;
            }
            set
            {
                this.fundRate = value;
            }
        }

        public float fPriceRate
        {
            get
            {
                return this.priceRate;
            }
            set
            {
                this.priceRate = value;
            }
        }

        /// <summary>
        /// A plain string; this class does not parse or validate it as a date.
        /// </summary>
        public string sDate
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        /// <summary>
        /// The close price and the addition price are independent inputs. The class does not
        /// compare them or compute any rate from them.
        /// </summary>
        public float fClosePrice
        {
            get
            {
                return this.closePrice;
            }
            set
            {
                this.closePrice = value;
            }
        }

        public float fAdditionPrice
        {
            get
            {
                return this.additionPrice;
            }
            set
            {
                this.additionPrice = value;
            }
        }

        /// <summary>
        /// Held as a float like the other figures, so whole numbers are exact only up to 16777216;
        /// above that, neighbouring integers can collapse to the same value.
        /// </summary>
        public float fLiftedCount
        {
            get
            {
                return this.liftedCount;
            }
            set
            {
                this.liftedCount = value;
            }
        }

        /// <summary>
        /// The only int among the figures, written and read under tag 11 with the plain Write and
        /// Read overloads.
        /// </summary>
        public int iLockexMonth
        {
            get
            {
                return this.lockexMonth;
            }
            set
            {
                this.lockexMonth = value;
            }
        }

        public string sIndustry
        {
            get
            {
                return this.industry;
            }
            set
            {
                this.industry = value;
            }
        }

        public float fScore
        {
            get
            {
                return this.score;
            }
            set
            {
                this.score = value;
            }
        }

        public float fPERatio
        {
            get
            {
                return this.peRatio;
            }
            set
            {
                this.peRatio = value;
            }
        }

        public string sType
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// The only nested list. It is null on a new instance, while every string starts as
        /// string.Empty and every number starts at 0.
        /// </summary>
        public List<FiltedDetail> vLiftedDetail
        {
            get
            {
                return this.liftedDetailList;
            }
            set
            {
                this.liftedDetailList = value;
            }
        }

        /// <summary>
        /// Tags run from 0 to 16 without a gap and follow the property order; ReadFrom and Display
        /// use the same order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sId, 0);
            stream.Write(this.sDtSecCode, 1);
            stream.Write(this.sSecCode, 2);
            stream.Write(this.sSecName, 3);
            stream.Write(this.fFund, 4);
            stream.Write(this.fFundRate, 5);
            stream.Write(this.fPriceRate, 6);
            stream.Write(this.sDate, 7);
            stream.Write(this.fClosePrice, 8);
            stream.Write(this.fAdditionPrice, 9);
            stream.Write(this.fLiftedCount, 10);
            stream.Write(this.iLockexMonth, 11);
            stream.Write(this.sIndustry, 12);
            stream.Write(this.fScore, 13);
            stream.Write(this.fPERatio, 14);
            stream.Write(this.sType, 15);
            stream.Write<FiltedDetail>(this.vLiftedDetail, 16);
        }

        /// <summary>
        /// Every property is assigned from Read, using its current value and the tag WriteTo used
        /// for it. A new field needs the same tag in both methods to survive a round trip.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sId = _is.Read(this.sId, 0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.sSecCode = _is.Read(this.sSecCode, 2, false);
            this.sSecName = _is.Read(this.sSecName, 3, false);
            this.fFund = _is.Read(this.fFund, 4, false);
            this.fFundRate = _is.Read(this.fFundRate, 5, false);
            this.fPriceRate = _is.Read(this.fPriceRate, 6, false);
            this.sDate = _is.Read(this.sDate, 7, false);
            this.fClosePrice = _is.Read(this.fClosePrice, 8, false);
            this.fAdditionPrice = _is.Read(this.fAdditionPrice, 9, false);
            this.fLiftedCount = _is.Read(this.fLiftedCount, 10, false);
            this.iLockexMonth = _is.Read(this.iLockexMonth, 11, false);
            this.sIndustry = _is.Read(this.sIndustry, 12, false);
            this.fScore = _is.Read(this.fScore, 13, false);
            this.fPERatio = _is.Read(this.fPERatio, 14, false);
            this.sType = _is.Read(this.sType, 15, false);
            this.vLiftedDetail = _is.Read<FiltedDetail>(this.vLiftedDetail, 16, false);
        }

        /// <summary>
        /// Prints the fields in tag order 0 to 16, the same order as WriteTo, so a displayed record
        /// lists fields in encoded order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sId, l.ej(1628061751));
            displayer.Display(this.sDtSecCode, l.ej(1628065587));
            displayer.Display(this.sSecCode, l.ej(1628061741));
            displayer.Display(this.sSecName, l.ej(1628065405));
            displayer.Display(this.fFund, l.ej(1628061948));
            displayer.Display(this.fFundRate, l.ej(1628062551));
            displayer.Display(this.fPriceRate, l.ej(1628062231));
            displayer.Display(this.sDate, l.ej(1628062214));
            displayer.Display(this.fClosePrice, l.ej(1628062458));
            displayer.Display(this.fAdditionPrice, l.ej(1628062440));
            displayer.Display(this.fLiftedCount, l.ej(1628062419));
            displayer.Display(this.iLockexMonth, l.ej(1628062400));
            displayer.Display(this.sIndustry, l.ej(1628061846));
            displayer.Display(this.fScore, l.ej(1628062520));
            displayer.Display(this.fPERatio, l.ej(1628062535));
            displayer.Display(this.sType, l.ej(1628062381));
            displayer.Display<FiltedDetail>(this.vLiftedDetail, l.ej(1628062369));
        }

        private string id = string.Empty;

        private string dtSecCode = string.Empty;

        private string secCode = string.Empty;

        private string secName = string.Empty;

        private float fund;

        private float fundRate;

        private float priceRate;

        private string date = string.Empty;

        private float closePrice;

        private float additionPrice;

        private float liftedCount;

        private int lockexMonth;

        private string industry = string.Empty;

        private float score;

        private float peRatio;

        private string type = string.Empty;

        private List<FiltedDetail> liftedDetailList;
    }
}
