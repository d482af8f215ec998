/*
 * Records one department's entry in a history listing: code, name, a tag name, bought and sold
 * amounts, and buy and sell ratios. The seven fields map to tags 0 through 6 in declaration order.
 * WriteTo, ReadFrom and Display all walk them in that same sequence. Strings start empty and
 * doubles start at 0.0, so an instance that was never read has a defined value in every field.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBDepartmentHistoryItem : ProtocolStruct
    {
        private string departmentCode = String.Empty;
        private string departmentName = String.Empty;
        private string tagName = String.Empty;
        /// <summary>
        /// The amounts and ratios are independent fields, and nothing here derives a ratio from the
        /// amounts or checks them against each other.
        /// </summary>
        private double buyAmount = 0.0;
        private double soldAmount = 0.0;
        private double buyRatio = 0.0;
        private double sellRatio = 0.0;
        public string sDepartmentCode
        {
            get { return departmentCode; }
            set { departmentCode = value; }
        }

        public string sDepartmentName
        {
            get { return departmentName; }
            set { departmentName = value; }
        }

        public string sTagName
        {
            get { return tagName; }
            set { tagName = value; }
        }

        public double dBuyAmount
        {
            get { return buyAmount; }
            set { buyAmount = value; }
        }

        public double dSoldAmount
        {
            get { return soldAmount; }
            set { soldAmount = value; }
        }

        public double dBuyRatio
        {
            get { return buyRatio; }
            set { buyRatio = value; }
        }

        public double dSellRatio
        {
            get { return sellRatio; }
            set { sellRatio = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDepartmentCode, 0);
            _os.Write(this.sDepartmentName, 1);
            _os.Write(this.sTagName, 2);
            // Strings go first under tags 0 to 2, then the doubles under 3 to 6. Changing a tag
            // here without changing the matching Read call would make ReadFrom look for that field
            // under a different tag.
            _os.Write(this.dBuyAmount, 3);
            _os.Write(this.dSoldAmount, 4);
            _os.Write(this.dBuyRatio, 5);
            _os.Write(this.dSellRatio, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDepartmentCode = _is.Read(this.sDepartmentCode, 0, false);
            this.sDepartmentName = _is.Read(this.sDepartmentName, 1, false);
            this.sTagName = _is.Read(this.sTagName, 2, false);
            // Each amount and ratio is read with its current value passed in and replaced by the
            // returned double.
            this.dBuyAmount = (double)_is.Read((double)this.dBuyAmount, 3, false);
            this.dSoldAmount = (double)_is.Read((double)this.dSoldAmount, 4, false);
            this.dBuyRatio = (double)_is.Read((double)this.dBuyRatio, 5, false);
            this.dSellRatio = (double)_is.Read((double)this.dSellRatio, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDepartmentCode, "sDepartmentCode");
            _ds.Display(this.sDepartmentName, "sDepartmentName");
            _ds.Display(this.sTagName, "sTagName");
            _ds.Display(this.dBuyAmount, "dBuyAmount");
            _ds.Display(this.dSoldAmount, "dSoldAmount");
            _ds.Display(this.dBuyRatio, "dBuyRatio");
            _ds.Display(this.dSellRatio, "dSellRatio");
        }
    }
}
