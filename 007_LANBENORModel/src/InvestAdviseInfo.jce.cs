/*
 * Stores one record of three strings, a nested InvestAdvisor and an int, and serialises it under
 * tags 0 to 4. ReadFrom decodes the same tags and Display prints the five fields by name.
 * InvestAdvisor, built on the same pattern, is embedded here at tag 3.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class InvestAdviseInfo : LANBENOR.Core.Protocol.ProtocolStruct
    {
        string _sId = string.Empty;

        /// <summary>
        /// Property sId.
        /// </summary>
        public string sId
        {
            get
            {
                return this._sId;
            }
            set
            {
                this._sId = value;
            }
        }

        string _sQuestion = string.Empty;

        /// <summary>
        /// Property sQuestion.
        /// </summary>
        public string sQuestion
        {
            get
            {
                return this._sQuestion;
            }
            set
            {
                this._sQuestion = value;
            }
        }

        string _sAnwser = string.Empty;

        /// <summary>
        /// Property sAnwser.
        /// </summary>
        public string sAnwser
        {
            get
            {
                return this._sAnwser;
            }
            set
            {
                this._sAnwser = value;
            }
        }

        /// <summary>
        /// Null until assigned or read; the string fields start empty and iUpdateTime at zero.
        /// </summary>
        InvestAdvisor _stInvestAdvisor;

        /// <summary>
        /// Property stInvestAdvisor.
        /// </summary>
        public InvestAdvisor stInvestAdvisor
        {
            get
            {
                return this._stInvestAdvisor;
            }
            set
            {
                this._stInvestAdvisor = value;
            }
        }

        int _iUpdateTime;

        /// <summary>
        /// Property iUpdateTime.
        /// </summary>
        public int iUpdateTime
        {
            get
            {
                return this._iUpdateTime;
            }
            set
            {
                this._iUpdateTime = value;
            }
        }

        public InvestAdviseInfo()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Writes sId, sQuestion and sAnwser under tags 0 to 2, then the advisor at 3 and
            // iUpdateTime at 4.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sId, 0);
            _os.Write(this.sQuestion, 1);
            _os.Write(this.sAnwser, 2);
            _os.Write(this.stInvestAdvisor, 3);
            _os.Write(this.iUpdateTime, 4);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sId = _is.Read(this.sId, 0, false);
            this.sQuestion = _is.Read(this.sQuestion, 1, false);
            this.sAnwser = _is.Read(this.sAnwser, 2, false);
            // The nested advisor uses Read<InvestAdvisor>, which takes the type in place of the
            // current value; the field is replaced by what it returns.
            this.stInvestAdvisor = _is.Read<InvestAdvisor>(3, false);
            // iUpdateTime is read as an int from tag 4, the last tag in this struct.
            this.iUpdateTime = _is.Read(this.iUpdateTime, 4, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Display order and labels follow WriteTo.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sId, @"sId");
            _ds.Display(this.sQuestion, @"sQuestion");
            _ds.Display(this.sAnwser, @"sAnwser");
            _ds.Display(this.stInvestAdvisor, @"stInvestAdvisor");
            _ds.Display(this.iUpdateTime, @"iUpdateTime");
        }
    }
}
