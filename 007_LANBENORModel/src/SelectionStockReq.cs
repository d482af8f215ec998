/*
 * Request that carries a quota id and a list of integer factors. WriteTo writes iQuotaId at tag 0
 * and vtFactors at tag 1 through the generic list overload with int. ReadFrom reads both back from
 * the same tags, and Display prints them by name.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SelectionStockReq : ProtocolStruct
    {
        private int iQuotaIdField;
        /// <summary>
        /// Starts null. ReadFrom passes the current list in and keeps the list returned for tag 1.
        /// </summary>
        private List<int> vtFactorsField;
        public SelectionStockReq()
        {
        }

        public int iQuotaId
        {
            get
            {
                return this.iQuotaIdField;
            }
            set
            {
                this.iQuotaIdField = value;
            }
        }

        public List<int> vtFactors
        {
            get
            {
                return this.vtFactorsField;
            }
            set
            {
                this.vtFactorsField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iQuotaId, 0);
            // The explicit int type argument picks the list overload, not the single-int overload
            // used at tag 0.
            stream.Write<int>(this.vtFactors, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iQuotaId = _is.Read(this.iQuotaId, 0, false);
            this.vtFactors = _is.Read<int>(this.vtFactors, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iQuotaId, "iQuotaId");
            displayer.Display<int>(this.vtFactors, "vtFactors");
        }
    }
}
