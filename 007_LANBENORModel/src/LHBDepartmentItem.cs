/*
 * Describes one department's trading line: name, code, an operation type, total, buy, sold and net
 * buy amounts, and a reason type. WriteTo emits the eight fields under tags 0 to 7, and ReadFrom
 * reads them back under the same tags. Display prints them in that order with their property
 * names. LHBDepartmentTransInfo holds lists of these items for its buy and sell sides.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBDepartmentItem : ProtocolStruct
    {
        /// <summary>
        /// Name comes before code here, so name is tag 0 and code tag 1 in this type, the other way
        /// round from LHBDepartmentHistoryItem.
        /// </summary>
        private string departmentName = String.Empty;
        private string departCode = String.Empty;
        /// <summary>
        /// Both e-prefixed fields are plain ints, and no enum mapping or range check is applied
        /// when they are set or read.
        /// </summary>
        private int opType = 0;
        private double totalAmount = 0.0;
        private double totalBuyAmount = 0.0;
        private double totalSoldAmount = 0.0;
        /// <summary>
        /// Stored as sent: the class does not compute net buy from the buy and sold totals, so the
        /// four amounts are only as consistent as the values given to them.
        /// </summary>
        private double netBuyAmount = 0.0;
        private int reasonType = 0;
        public string sDepartmentName
        {
            get { return departmentName; }
            set { departmentName = value; }
        }

        public string sDepartCode
        {
            get { return departCode; }
            set { departCode = value; }
        }

        public int eOpType
        {
            get { return opType; }
            set { opType = value; }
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

        public int eReasonType
        {
            get { return reasonType; }
            set { reasonType = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDepartmentName, 0);
            _os.Write(this.sDepartCode, 1);
            _os.Write(this.eOpType, 2);
            _os.Write(this.dTotalAmount, 3);
            _os.Write(this.dTotalBuyAmount, 4);
            _os.Write(this.dTotalSoldAmount, 5);
            _os.Write(this.dNetBuyAmount, 6);
            _os.Write(this.eReasonType, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDepartmentName = _is.Read(this.sDepartmentName, 0, false);
            this.sDepartCode = _is.Read(this.sDepartCode, 1, false);
            // The int fields are read without casts, while the double fields below cast both the
            // current value and the result to double.
            this.eOpType = _is.Read(this.eOpType, 2, false);
            this.dTotalAmount = (double)_is.Read((double)this.dTotalAmount, 3, false);
            this.dTotalBuyAmount = (double)_is.Read((double)this.dTotalBuyAmount, 4, false);
            this.dTotalSoldAmount = (double)_is.Read((double)this.dTotalSoldAmount, 5, false);
            this.dNetBuyAmount = (double)_is.Read((double)this.dNetBuyAmount, 6, false);
            // eReasonType comes last at tag 7, after the four doubles.
            this.eReasonType = _is.Read(this.eReasonType, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDepartmentName, "sDepartmentName");
            _ds.Display(this.sDepartCode, "sDepartCode");
            _ds.Display(this.eOpType, "eOpType");
            _ds.Display(this.dTotalAmount, "dTotalAmount");
            _ds.Display(this.dTotalBuyAmount, "dTotalBuyAmount");
            _ds.Display(this.dTotalSoldAmount, "dTotalSoldAmount");
            _ds.Display(this.dNetBuyAmount, "dNetBuyAmount");
            _ds.Display(this.eReasonType, "eReasonType");
        }
    }
}
