/*
 * Bundles the buy-side and sell-side department lists for one reason, along with overall total,
 * buy, sold and net buy amounts. The two lists of LHBDepartmentItem take tags 0 and 1, the reason
 * string tag 2, and the four doubles tags 3 to 6. ReadFrom and Display follow the same order as
 * WriteTo. Each list element carries its own per-department amounts, while the four doubles here
 * are stored separately.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBDepartmentTransInfo : ProtocolStruct
    {
        /// <summary>
        /// Both lists have no initializer and stay null until set or read, whereas the reason
        /// string starts empty and the amounts start at 0.0.
        /// </summary>
        private List<LHBDepartmentItem> departmentBuyList;
        private List<LHBDepartmentItem> departmentSellList;
        private string reason = String.Empty;
        /// <summary>
        /// These totals are separate values from the lists: nothing here sums the items of
        /// vDepartmentBuy or vDepartmentSell, so they reflect only what was set or decoded.
        /// </summary>
        private double totalAmount = 0.0;
        private double totalBuyAmount = 0.0;
        private double totalSoldAmount = 0.0;
        private double netBuyAmount = 0.0;

        public List<LHBDepartmentItem> vDepartmentBuy
        {
            get { return departmentBuyList; }
            set { departmentBuyList = value; }
        }

        public List<LHBDepartmentItem> vDepartmentSell
        {
            get { return departmentSellList; }
            set { departmentSellList = value; }
        }

        public string sReason
        {
            get { return reason; }
            set { reason = value; }
        }

        public double dTotalAmount
        {
            get { return totalAmount; }
            set { totalAmount = value; }
        }

        public double dTotalBuyAmount
        {
            get { return totalBuyAmount; }
            set { totalBuyAmount = value; }
        }

        public double dTotalSoldAmount
        {
            get { return totalSoldAmount; }
            set { totalSoldAmount = value; }
        }

        public double dNetBuyAmount
        {
            get { return netBuyAmount; }
            set { netBuyAmount = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The buy list goes under tag 0 and the sell list under tag 1 to match ReadFrom.
            // Swapping the tags on one side only would put buyers into the sell list on decode.
            _os.Write<LHBDepartmentItem>((ICollection<LHBDepartmentItem>)this.vDepartmentBuy, 0);
            _os.Write<LHBDepartmentItem>((ICollection<LHBDepartmentItem>)this.vDepartmentSell, 1);
            _os.Write(this.sReason, 2);
            _os.Write(this.dTotalAmount, 3);
            _os.Write(this.dTotalBuyAmount, 4);
            _os.Write(this.dTotalSoldAmount, 5);
            _os.Write(this.dNetBuyAmount, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each list is read with its current reference passed in, and the field takes whatever
            // list Read returns.
            this.vDepartmentBuy = _is.Read<LHBDepartmentItem>(this.vDepartmentBuy, 0, false);
            this.vDepartmentSell = _is.Read<LHBDepartmentItem>(this.vDepartmentSell, 1, false);
            this.sReason = _is.Read(this.sReason, 2, false);
            this.dTotalAmount = (double)_is.Read((double)this.dTotalAmount, 3, false);
            this.dTotalBuyAmount = (double)_is.Read((double)this.dTotalBuyAmount, 4, false);
            this.dTotalSoldAmount = (double)_is.Read((double)this.dTotalSoldAmount, 5, false);
            this.dNetBuyAmount = (double)_is.Read((double)this.dNetBuyAmount, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<LHBDepartmentItem>(this.vDepartmentBuy, "vDepartmentBuy");
            _ds.Display<LHBDepartmentItem>(this.vDepartmentSell, "vDepartmentSell");
            _ds.Display(this.sReason, "sReason");
            _ds.Display(this.dTotalAmount, "dTotalAmount");
            _ds.Display(this.dTotalBuyAmount, "dTotalBuyAmount");
            _ds.Display(this.dTotalSoldAmount, "dTotalSoldAmount");
            _ds.Display(this.dNetBuyAmount, "dNetBuyAmount");
        }
    }
}
