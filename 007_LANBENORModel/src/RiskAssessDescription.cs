/*
 * Holds a risk assessment outcome: a score, a description, a risk type, an integer update date, a
 * risk tolerance with its description, a contract url, a list of display strings and a long update
 * time. WriteTo and ReadFrom use tags 0 to 3 and 5 to 9, with tag 4 unused. ReadFrom passes false
 * as the third argument of each Read. Display prints the nine fields in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class RiskAssessDescription : ProtocolStruct
    {
        public RiskAssessDescription()
        {
        }

        private double _dEvalScore = 0D;

        public double dEvalScore
        {
            get
            {
                return this._dEvalScore;
            }
            set
            {
                this._dEvalScore = value;
            }
        }

        private string _sDescription = string.Empty;

        public string sDescription
        {
            get
            {
                return this._sDescription;
            }
            set
            {
                this._sDescription = value;
            }
        }

        private string _sRiskType = string.Empty;

        public string sRiskType
        {
            get
            {
                return this._sRiskType;
            }
            set
            {
                this._sRiskType = value;
            }
        }

        /// <summary>
        /// Kept as an int at tag 3, separate from the long lUptTime at tag 9. The code does not
        /// derive either value from the other.
        /// </summary>
        private int _iUptDate = 0;

        public int iUptDate
        {
            get
            {
                return this._iUptDate;
            }
            set
            {
                this._iUptDate = value;
            }
        }

        /// <summary>
        /// Encoded under tag 5, the next tag used after iUptDate at tag 3, since this type leaves
        /// tag 4 unused.
        /// </summary>
        private string _sRiskTolerance = string.Empty;

        public string sRiskTolerance
        {
            get
            {
                return this._sRiskTolerance
                    ;
            }
            set
            {
                this._sRiskTolerance = value
                    ;
            }
        }

        private string _sRiskToleranceDesc = string.Empty;

        public string sRiskToleranceDesc
        {
            get
            {
                return this._sRiskToleranceDesc;
            }
            set
            {
                this._sRiskToleranceDesc = value;
            }
        }

        private string _sContractUrl = string.Empty;

        public string sContractUrl
        {
            get
            {
                return this._sContractUrl;
            }
            set
            {
                this._sContractUrl = value;
            }
        }

        /// <summary>
        /// Null until assigned or read; it is moved as a list of strings under tag 8.
        /// </summary>
        private List<string> _vShowText = null;

        public List<string> vShowText
        {
            get
            {
                return this._vShowText;
            }
            set
            {
                this._vShowText = value;
            }
        }

        /// <summary>
        /// A long defaulting to 0L, the only long field in this type, at tag 9.
        /// </summary>
        private long _lUptTime = 0L;

        public long lUptTime
        {
            get
            {
                return this._lUptTime;
            }
            set
            {
                this._lUptTime = value;
            }
        }

        /// <summary>
        /// The write order follows tag order and must stay in step with ReadFrom. Putting a field
        /// on tag 4 would need the same change in both methods.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.dEvalScore, 0);
            _os.Write(this.sDescription, 1);
            _os.Write(this.sRiskType, 2);
            _os.Write(this.iUptDate, 3);
            _os.Write(this.sRiskTolerance, 5);
            _os.Write(this.sRiskToleranceDesc, 6);
            _os.Write(this.sContractUrl, 7);
            _os.Write<string>(this.vShowText, 8);
            _os.Write(this.lUptTime, 9);
        }

        /// <summary>
        /// Each Read takes the current value, the tag and false, and the result is assigned back to
        /// the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.dEvalScore = _is.Read(this.dEvalScore, 0, false);
            this.sDescription = _is.Read(this.sDescription, 1, false);
            this.sRiskType = _is.Read(this.sRiskType, 2, false);
            this.iUptDate = _is.Read(this.iUptDate, 3, false);
            this.sRiskTolerance = _is.Read(this.sRiskTolerance, 5, false);
            this.sRiskToleranceDesc = _is.Read(this.sRiskToleranceDesc, 6, false);
            this.sContractUrl = _is.Read(this.sContractUrl, 7, false);
            this.vShowText = _is.Read<string>(this.vShowText, 8, false);
            this.lUptTime = _is.Read(this.lUptTime, 9, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.dEvalScore, (l.ej(1628121391)));
            _ds.Display(this.sDescription, (l.ej(1628069423)));
            _ds.Display(this.sRiskType, (l.ej(1628062900)));
            _ds.Display(this.iUptDate, (l.ej(1628121374)));
            _ds.Display(this.sRiskTolerance, (l.ej(1628063604)));
            _ds.Display(this.sRiskToleranceDesc, (l.ej(1628121359)));
            _ds.Display(this.sContractUrl, (l.ej(1628062951)));
            _ds.Display<string>(this.vShowText, (l.ej(1628057835)));
            _ds.Display(this.lUptTime, (l.ej(1628065344)));
        }
    }
}
