/*
 * Holds an int count, a string and two lists of nested structs, and moves them through the
 * protocol stream under tags 0 to 3. WriteTo and ReadFrom share those tag numbers, and Display
 * prints the same fields in the same order. The InvestIndusty elements of the first list follow
 * the same pattern.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class InvestDNA : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Zero until set; nothing in this class ties it to the lengths of the two lists.
        /// </summary>
        int _iInvestSecCount;

        /// <summary>
        /// Property iInvestSecCount.
        /// </summary>
        public int iInvestSecCount
        {
            get
            {
                return this._iInvestSecCount;
            }
            set
            {
                this._iInvestSecCount = value;
            }
        }

        string _sDate = string.Empty;

        /// <summary>
        /// Property sDate.
        /// </summary>
        public string sDate
        {
            get
            {
                return this._sDate;
            }
            set
            {
                this._sDate = value;
            }
        }

        /// <summary>
        /// Both lists start as null; only sDate has a non-null default, the empty string.
        /// </summary>
        List<InvestIndusty> _vInvestIndustries;

        /// <summary>
        /// Property vInvestIndustries.
        /// </summary>
        public List<InvestIndusty> vInvestIndustries
        {
            get
            {
                return this._vInvestIndustries;
            }
            set
            {
                this._vInvestIndustries = value;
            }
        }

        List<SecurityShareholderPair> _vSecurityShareholderPairs;

        /// <summary>
        /// Property vSecurityShareholderPairs.
        /// </summary>
        public List<SecurityShareholderPair> vSecurityShareholderPairs
        {
            get
            {
                return this._vSecurityShareholderPairs;
            }
            set
            {
                this._vSecurityShareholderPairs = value;
            }
        }

        public InvestDNA()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.iInvestSecCount, 0);
            _os.Write(this.sDate, 1);
            // Each list goes out under a single tag, vInvestIndustries at 2 and
            // vSecurityShareholderPairs at 3.
            _os.Write(this.vInvestIndustries, 2);
            _os.Write(this.vSecurityShareholderPairs, 3);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iInvestSecCount = _is.Read(this.iInvestSecCount, 0, false);
            this.sDate = _is.Read(this.sDate, 1, false);
            // The lists are read through the overload that takes the current value, which is null
            // on a fresh object.
            this.vInvestIndustries = _is.Read(this.vInvestIndustries, 2, false);
            this.vSecurityShareholderPairs = _is.Read(this.vSecurityShareholderPairs, 3, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the four fields in tag order, labelled with their property names.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.iInvestSecCount, @"iInvestSecCount");
            _ds.Display(this.sDate, @"sDate");
            _ds.Display(this.vInvestIndustries, @"vInvestIndustries");
            _ds.Display(this.vSecurityShareholderPairs, @"vSecurityShareholderPairs");
        }
    }
}
