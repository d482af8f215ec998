/*
 * Stores a record of ten fields: an int at tag 0, a long at tag 5 and eight strings at the
 * remaining tags up to 9. Display, ReadFrom and WriteTo each walk the fields in the same order 0
 * to 9, so the three must be edited together. The constructor is the only place that sets
 * defaults, and it sets them for the strings alone.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class AccuPointRiskConfirmationRecord : ProtocolStruct
    {
        /// <summary>
        /// All eight string properties start as empty strings, so none is null before decoding.
        /// eProductInnerType and lRiskConfirmationTime start at zero by default.
        /// </summary>
        public AccuPointRiskConfirmationRecord()
        {
            this.sRiskLevel = string.Empty;
            this.sInvestType = string.Empty;
            this.sInvestPeriod = string.Empty;
            this.sProductName = string.Empty;
            this.sRiskConfirmationId = string.Empty;
            this.sRisConfirmationVersion = string.Empty;
            this.sUserSignStr = string.Empty;
            this.sContractUrl = string.Empty;
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.eProductInnerType, l.ej(1628063152));
            displayer.Display(this.sRiskLevel, l.ej(1628063128));
            displayer.Display(this.sInvestType, l.ej(1628063111));
            displayer.Display(this.sInvestPeriod, l.ej(1628062837));
            displayer.Display(this.sProductName, l.ej(1628062817));
            displayer.Display(this.lRiskConfirmationTime, l.ej(1628062798));
            displayer.Display(this.sRiskConfirmationId, l.ej(1628062770));
            displayer.Display(this.sRisConfirmationVersion, l.ej(1628062744));
            displayer.Display(this.sUserSignStr, l.ej(1628062970));
            displayer.Display(this.sContractUrl, l.ej(1628062951));
        }

        /// <summary>
        /// Tag 0 is the one int field and tag 5 the one long field. Every other tag holds a string,
        /// and each call passes the property's current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eProductInnerType = _is.Read(this.eProductInnerType, 0, false);
            this.sRiskLevel = _is.Read(this.sRiskLevel, 1, false);
            this.sInvestType = _is.Read(this.sInvestType, 2, false);
            this.sInvestPeriod = _is.Read(this.sInvestPeriod, 3, false);
            this.sProductName = _is.Read(this.sProductName, 4, false);
            // The long at tag 5 sits between string fields. Renumbering it changes which tag
            // carries the long, and WriteTo would have to follow the same change.
            this.lRiskConfirmationTime = _is.Read(this.lRiskConfirmationTime, 5, false);
            this.sRiskConfirmationId = _is.Read(this.sRiskConfirmationId, 6, false);
            this.sRisConfirmationVersion = _is.Read(this.sRisConfirmationVersion, 7, false);
            this.sUserSignStr = _is.Read(this.sUserSignStr, 8, false);
            this.sContractUrl = _is.Read(this.sContractUrl, 9, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Every write below goes through this one local stream built on es, in the same tag
            // order that ReadFrom reads.
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.eProductInnerType, 0);
            stream.Write(this.sRiskLevel, 1);
            stream.Write(this.sInvestType, 2);
            stream.Write(this.sInvestPeriod, 3);
            stream.Write(this.sProductName, 4);
            stream.Write(this.lRiskConfirmationTime, 5);
            stream.Write(this.sRiskConfirmationId, 6);
            stream.Write(this.sRisConfirmationVersion, 7);
            stream.Write(this.sUserSignStr, 8);
            stream.Write(this.sContractUrl, 9);
        }

        public int eProductInnerType { get; set; }

        public string sRiskLevel { get; set; }

        public string sInvestType { get; set; }

        public string sInvestPeriod { get; set; }

        public string sProductName { get; set; }

        public long lRiskConfirmationTime { set; get; }

        public string sRiskConfirmationId { set; get; }

        public string sRisConfirmationVersion { set; get; }

        public string sUserSignStr { set; get; }

        public string sContractUrl { set; get; }
    }
}
