/*
 * Groups a list of Security entries with a list of Shareholder entries in one ProtocolStruct.
 * WriteTo writes vSecurities at tag 0 and vShareholders at tag 1 through the generic list
 * overload. ReadFrom reads both lists back from the same tags, and Display prints each by name.
 * Nothing in this class ties an entry in one list to an entry in the other by index.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SecurityShareholderPair : ProtocolStruct
    {
        /// <summary>
        /// Both lists start null until they are set or returned by ReadFrom.
        /// </summary>
        private List<Security> vSecuritiesField;
        private List<Shareholder> vShareholdersField;
        public SecurityShareholderPair()
        {
        }

        public List<Security> vSecurities
        {
            get
            {
                return this.vSecuritiesField;
            }
            set
            {
                this.vSecuritiesField = value;
            }
        }

        public List<Shareholder> vShareholders
        {
            get
            {
                return this.vShareholdersField;
            }
            set
            {
                this.vShareholdersField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write<Security>(this.vSecurities, 0);
            stream.Write<Shareholder>(this.vShareholders, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vSecurities = _is.Read<Security>(this.vSecurities, 0, false);
            this.vShareholders = _is.Read<Shareholder>(this.vShareholders, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<Security>(this.vSecurities, "vSecurities");
            displayer.Display<Shareholder>(this.vShareholders, "vShareholders");
        }
    }
}
