/*
 * Holds one answered question of a risk assessment: its number, text, answer, score, option list,
 * type, type description, comment and an integer iMultiOpt. WriteTo and ReadFrom use tags 0 to 3,
 * 6, 7 and 9 to 11, leaving 4, 5 and 8 unused. ReadFrom passes false as the third argument of each
 * Read. The options are a list of RiskAssessQOption passed to Write<RiskAssessQOption> and
 * Read<RiskAssessQOption>. A second group of auto-properties serves the JSON submission and never
 * touches the tagged stream.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class RiskAssessAnsItem : ProtocolStruct
    {
        public RiskAssessAnsItem()
        {
        }

        private int _iQuestionNo = 0;

        public int iQuestionNo
        {
            get
            {
                return this._iQuestionNo;
            }
            set
            {
                this._iQuestionNo = value;
            }
        }

        private string _sQuestionContent = string.Empty;

        public string sQuestionContent
        {
            get
            {
                return this._sQuestionContent;
            }
            set
            {
                this._sQuestionContent = value;
            }
        }

        private string _sAnswer = string.Empty;

        public string sAnswer
        {
            get
            {
                return this._sAnswer;
            }
            set
            {
                this._sAnswer = value;
            }
        }

        /// <summary>
        /// A double at tag 3. Each RiskAssessQOption in vQuestionOption carries its own separate
        /// dScore.
        /// </summary>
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
        /// Null until assigned or read. The list sits at tag 6, after the gap where tags 4 and 5
        /// are unused.
        /// </summary>
        private List<RiskAssessQOption> _vQuestionOption = null;

        public List<RiskAssessQOption> vQuestionOption
        {
            get
            {
                return this._vQuestionOption;
            }
            set
            {
                this._vQuestionOption = value;
            }
        }

        private string _sQuestionType = string.Empty;

        public string sQuestionType
        {
            get
            {
                return this._sQuestionType;
            }
            set
            {
                this._sQuestionType = value;
            }
        }

        private string _sQuestionTypeDesc = string.Empty;

        public string sQuestionTypeDesc
        {
            get
            {
                return this._sQuestionTypeDesc;
            }
            set
            {
                this._sQuestionTypeDesc = value;
            }
        }

        private string _sQuestionComment = string.Empty;

        public string sQuestionComment
        {
            get
            {
                return this._sQuestionComment;
            }
            set
            {
                this._sQuestionComment = value;
            }
        }

        /// <summary>
        /// A plain int at tag 11, the highest tag in this type; the code gives it no fixed range.
        /// </summary>
        private int _iMultiOpt = 0;

        public int iMultiOpt
        {
            get
            {
                return this._iMultiOpt;
            }
            set
            {
                this._iMultiOpt = value;
            }
        }

        /// <summary>
        /// Fields of the HTTP paper commit (sent as JSON, not in the tagged stream).
        /// </summary>
        public int iSubjectType { get; set; }

        /// <summary>
        /// Like iSubjectType, these four are auto-properties that WriteTo, ReadFrom and Display do
        /// not touch. They keep whatever a caller sets and are not carried through a round trip in
        /// the stream.
        /// </summary>
        public int iTypeOrder { get; set; }

        public int iSubjectOrder { get; set; }

        /// <summary>
        /// Null until a caller assigns a list, as no initializer is given.
        /// </summary>
        public List<int> lOptionIds { get; set; }

        /// <summary>
        /// Reuses RiskAssessQOption, whose own id and sUserInput are also outside its tagged
        /// fields.
        /// </summary>
        public List<RiskAssessQOption> lAssessDetail { get; set; }

        /// <summary>
        /// Tags jump from 3 to 6 and from 7 to 9, and ReadFrom has the same gaps. A new tagged
        /// field must take a number unused in both methods.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iQuestionNo, 0);
            _os.Write(this.sQuestionContent, 1);
            _os.Write(this.sAnswer, 2);
            _os.Write(this.dScore, 3);
            _os.Write<RiskAssessQOption>(this.vQuestionOption, 6);
            _os.Write(this.sQuestionType, 7);
            _os.Write(this.sQuestionTypeDesc, 9);
            _os.Write(this.sQuestionComment, 10);
            _os.Write(this.iMultiOpt, 11);
        }

        /// <summary>
        /// Each Read gets the current value, the tag and false, and the result is assigned back to
        /// the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iQuestionNo = _is.Read(this.iQuestionNo, 0, false);
            this.sQuestionContent = _is.Read(this.sQuestionContent, 1, false);
            this.sAnswer = _is.Read(this.sAnswer, 2, false);
            this.dScore = _is.Read(this.dScore, 3, false);
            this.vQuestionOption = _is.Read<RiskAssessQOption>(this.vQuestionOption, 6, false);
            this.sQuestionType = _is.Read(this.sQuestionType, 7, false);
            this.sQuestionTypeDesc = _is.Read(this.sQuestionTypeDesc, 9, false);
            this.sQuestionComment = _is.Read(this.sQuestionComment, 10, false);
            this.iMultiOpt = _is.Read(this.iMultiOpt, 11, false);
        }

        /// <summary>
        /// Prints only the nine tagged fields; the JSON-only properties do not appear.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iQuestionNo, (l.ej(1628122830)));
            _ds.Display(this.sQuestionContent, (l.ej(1628122812)));
            _ds.Display(this.sAnswer, (l.ej(1628051291)));
            _ds.Display(this.dScore, (l.ej(1628122789)));
            _ds.Display<RiskAssessQOption>(this.vQuestionOption, (l.ej(1628122776)));
            _ds.Display(this.sQuestionType, (l.ej(1628122754)));
            _ds.Display(this.sQuestionTypeDesc, (l.ej(1628121454)));
            _ds.Display(this.sQuestionComment, (l.ej(1628121430)));
            _ds.Display(this.iMultiOpt, (l.ej(1628121407)));
        }
    }
}
