/*
 * Holds one dividend event for a stock: a date, four float ratios or amounts, and two nested
 * XRfactor structs for the forward and backward adjustment. WriteTo sends the seven fields under
 * tags 0 to 6, ReadFrom restores them under the same tags, and Display lists them in that order.
 * The date is the only field carried as an unsigned 32-bit value, and it is stored in a long so
 * that the whole unsigned range fits. DividendItem keeps a list of these.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 股票分红
    /// </summary>
    public sealed class DividendInfo : ProtocolStruct
    {
        public DividendInfo()
        {
        }
        /// <summary>
        /// A long rather than an int because the wire type is unsigned 32-bit. For example,
        /// 3000000000 fits in a long but would overflow an int, whose maximum is 2147483647.
        /// </summary>
        private long iDate_;
        /// <summary>
        /// (分红时间)
        /// <br>Type: uint32_t</br>
        /// <br>Null: false</br>
        /// </summary>
        public long iDate
        {
            get
            {
                return iDate_;
            }
            set
            {
                iDate_ = value;
            }
        }

        private float fGive_;
        /// <summary>
        /// (送股比例)
        /// <br>Type: float</br>
        /// <br>Null: false</br>
        /// </summary>
        public float fGive
        {
            get
            {
                return fGive_;
            }
            set
            {
                fGive_ = value;
            }
        }

        private float fPei_;
        /// <summary>
        /// (配股比例)
        /// <br>Type: float</br>
        /// <br>Null: false</br>
        /// </summary>
        public float fPei
        {
            get
            {
                return fPei_;
            }
            set
            {
                fPei_ = value;
            }
        }

        private float fPeiPrice_;
        /// <summary>
        /// (配股价)
        /// <br>Type: float</br>
        /// <br>Null: false</br>
        /// </summary>
        public float fPeiPrice
        {
            get
            {
                return fPeiPrice_;
            }
            set
            {
                fPeiPrice_ = value;
            }
        }

        private float fProfit_;
        /// <summary>
        /// (分红款)
        /// <br>Type: float</br>
        /// <br>Null: false</br>
        /// </summary>
        public float fProfit
        {
            get
            {
                return fProfit_;
            }
            set
            {
                fProfit_ = value;
            }
        }

        /// <summary>
        /// Both XRfactor fields start null; only a caller or ReadFrom fills them, and the two
        /// spellings are the property names that Display prints.
        /// </summary>
        private XRfactor stForwordXRfactor_;
        /// <summary>
        /// (前复权参数)
        /// <br>Type: XRfactor</br>
        /// <br>Null: false</br>
        /// </summary>
        public XRfactor stForwordXRfactor
        {
            get
            {
                return stForwordXRfactor_;
            }
            set
            {
                stForwordXRfactor_ = value;
            }
        }

        private XRfactor stBackwordXRfactor_;
        /// <summary>
        /// (后复权参数)
        /// <br>Type: XRfactor</br>
        /// <br>Null: false</br>
        /// </summary>
        public XRfactor stBackwordXRfactor
        {
            get
            {
                return stBackwordXRfactor_;
            }
            set
            {
                stBackwordXRfactor_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // WriteUInt32 is used for iDate alone; the four floats and the two structs go through
            // the general Write overloads.
            _os.WriteUInt32(iDate, 0);
            _os.Write(fGive, 1);
            _os.Write(fPei, 2);
            _os.Write(fPeiPrice, 3);
            _os.Write(fProfit, 4);
            _os.Write(stForwordXRfactor, 5);
            _os.Write(stBackwordXRfactor, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The unsigned read at tag 0 pairs with the unsigned write in WriteTo, so the date
            // uses the same encoding in both directions.
            iDate = _is.ReadUInt32(iDate, 0, false);
            fGive = _is.Read(fGive, 1, false);
            fPei = _is.Read(fPei, 2, false);
            fPeiPrice = _is.Read(fPeiPrice, 3, false);
            fProfit = _is.Read(fProfit, 4, false);
            // The XRfactor reads take no current value and assign the struct that was read,
            // replacing whatever the property held before.
            stForwordXRfactor = _is.Read<XRfactor>(5, false);
            stBackwordXRfactor = _is.Read<XRfactor>(6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDate, @"iDate");
            _ds.Display(fGive, @"fGive");
            _ds.Display(fPei, @"fPei");
            _ds.Display(fPeiPrice, @"fPeiPrice");
            _ds.Display(fProfit, @"fProfit");
            _ds.Display<XRfactor>(stForwordXRfactor, @"stForwordXRfactor");
            _ds.Display<XRfactor>(stBackwordXRfactor, @"stBackwordXRfactor");
        }
    }
}
