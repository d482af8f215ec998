/*
 * Groups two integers and two doubles (a query time, a buy time, a next-rise average and a rise
 * rate) and encodes them under tags 0 to 3. ReadFrom reads the tags in the same order WriteTo
 * writes them. Display prints each value labelled with its property name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBCompanyWinSummary : ProtocolStruct
    {
        private int qryTime;
        private int buyTime;
        private double nextRiseAvg;
        private double riseRate;
        /// <summary>
        /// Typed as int, so any integer value is accepted, and nothing here checks it against a set
        /// of codes.
        /// </summary>
        public int eQryTime
        {
            get { return qryTime; }
            set { qryTime = value; }
        }

        public int iBuyTime
        {
            get { return buyTime; }
            set { buyTime = value; }
        }

        public double dNextRiseAvg
        {
            get { return nextRiseAvg; }
            set { nextRiseAvg = value; }
        }

        public double dRiseRate
        {
            get { return riseRate; }
            set { riseRate = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.eQryTime, 0);
            _os.Write(this.iBuyTime, 1);
            _os.Write(this.dNextRiseAvg, 2);
            _os.Write(this.dRiseRate, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eQryTime = _is.Read(this.eQryTime, 0, false);
            this.iBuyTime = _is.Read(this.iBuyTime, 1, false);
            // Each double is read by passing its current value and assigning back what Read
            // returns, the same pattern used for the ints above.
            this.dNextRiseAvg = (double)_is.Read((double)this.dNextRiseAvg, 2, false);
            this.dRiseRate = (double)_is.Read((double)this.dRiseRate, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.eQryTime, "eQryTime");
            _ds.Display(this.iBuyTime, "iBuyTime");
            _ds.Display(this.dNextRiseAvg, "dNextRiseAvg");
            _ds.Display(this.dRiseRate, "dRiseRate");
        }
    }
}
