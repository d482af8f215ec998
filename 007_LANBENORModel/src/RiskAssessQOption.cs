/*
 * Holds one answer option: an option string, a title and a score. WriteTo encodes them under tags
 * 0 to 2, and ReadFrom reads them back under the same tags with false as the third argument. Two
 * auto-properties for the JSON submission sit outside these methods.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class RiskAssessQOption : ProtocolStruct
    {
        public RiskAssessQOption()
        {
        }

        private string _sOption = string.Empty;

        public string sOption
        {
            get
            {
                return this._sOption;
            }
            set
            {
                this._sOption = value;
            }
        }

        private string _sTitle = string.Empty;

        public string sTitle
        {
            get
            {
                return this._sTitle;
            }
            set
            {
                this._sTitle = value;
            }
        }

        private double _dScore = 0D;

        public double dScore
        {
            get
            {
                return this._dScore;
            }
            set
            {
                this._dScore = value;
            }
        }

        /// <summary>
        /// Fields of the HTTP paper commit (sent as JSON, not in the tagged stream).
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// Null by default as an auto-property. Neither it nor id is written, read or displayed by
        /// the methods below.
        /// </summary>
        public string sUserInput { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sOption, 0);
            _os.Write(this.sTitle, 1);
            _os.Write(this.dScore, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sOption = _is.Read(this.sOption, 0, false);
            this.sTitle = _is.Read(this.sTitle, 1, false);
            this.dScore = _is.Read(this.dScore, 2, false);
        }

        /// <summary>
        /// The key given to l.ej for dScore is the same one RiskAssessAnsItem passes for its own
        /// dScore.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sOption, (l.ej(1628121590)));
            _ds.Display(this.sTitle, (l.ej(1628061802)));
            _ds.Display(this.dScore, (l.ej(1628122789)));
        }
    }
}
