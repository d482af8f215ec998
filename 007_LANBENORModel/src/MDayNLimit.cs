/*
 * Carries one protocol record with a string, a list of StockBaseInfo entries and two integer
 * maxima. WriteTo and ReadFrom pass the four fields under tags 0 to 3 in the same order. Display
 * prints all four by name, including the list.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MDayNLimit : ProtocolStruct 
    {
        private string _sMDayNLimit = string.Empty;
        public string sMDayNLimit
        {
            get { return _sMDayNLimit; }
            set { _sMDayNLimit = value; }
        }

        /// <summary>
        /// Unlike the other fields, the list has no initializer, so it is null on a new instance
        /// until it is assigned or read.
        /// </summary>
        private List<StockBaseInfo> _vContinueStock;
        public List<StockBaseInfo> vContinueStock
        {
            get { return _vContinueStock; }
            set { _vContinueStock = value; }
        }

        private int _iMaxDays = 0;
        public int iMaxDays
        {
            get { return _iMaxDays; }
            set { _iMaxDays = value; }
        }

        private int _iMaxLimits = 0;
        public int iMaxLimits
        {
            get { return _iMaxLimits; }
            set { _iMaxLimits = value; }
        }

        #region ProtocolMapStruct

        public MDayNLimit () 
        {
        }

        /// <summary>
        /// Tags 0 to 3 must match ReadFrom. The list goes through the generic Write overload with
        /// StockBaseInfo as the element type.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sMDayNLimit, 0);
            _os.Write<StockBaseInfo>(this.vContinueStock, 1);
            _os.Write(this.iMaxDays, 2);
            _os.Write(this.iMaxLimits, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sMDayNLimit = _is.Read(this.sMDayNLimit, 0, false);
            // The current list, which may be null, is handed to Read and replaced by what Read
            // returns.
            this.vContinueStock = _is.Read<StockBaseInfo>(this.vContinueStock, 1, false);
            this.iMaxDays = _is.Read(this.iMaxDays, 2, false);
            this.iMaxLimits = _is.Read(this.iMaxLimits, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sMDayNLimit, "sMDayNLimit");
            _ds.Display<StockBaseInfo>(this.vContinueStock, "vContinueStock");
            _ds.Display(this.iMaxDays, "iMaxDays");
            _ds.Display(this.iMaxLimits, "iMaxLimits");

        }
		#endregion
    }
}
