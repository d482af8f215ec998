/*
 * Holds one result entry: the integer tiriCmd, a list of string parameters, an integer confidence
 * level and a pattern string. WriteTo encodes them under tags 0 to 3. ReadFrom reads them back
 * under the same tags with false as the third argument, and Display prints them in that order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class Result : ProtocolStruct
    {
        public Result()
        {
        }

        private int _tiriCmd = 0;

        public int tiriCmd
        {
            get
            {
                return this._tiriCmd;
            }
            set
            {
                this._tiriCmd = value;
            }
        }

        /// <summary>
        /// Null until assigned or read. Write&lt;string&gt; and Read&lt;string&gt; move it as a
        /// list of strings under tag 1, and ReadFrom passes the current list along with the tag.
        /// </summary>
        private List<string> _paramVec = null;

        public List<string> paramVec
        {
            get
            {
                return this._paramVec;
            }
            set
            {
                this._paramVec = value;
            }
        }

        /// <summary>
        /// An int defaulting to 0; this type places no bounds on its value.
        /// </summary>
        private int _confidenceLevel = 0;

        public int confidenceLevel
        {
            get
            {
                return this._confidenceLevel;
            }
            set
            {
                this._confidenceLevel = value;
            }
        }

        private string _patternOrigin = string.Empty;

        public string patternOrigin
        {
            get
            {
                return this._patternOrigin;
            }
            set
            {
                this._patternOrigin = value;
            }
        }

        /// <summary>
        /// Tags 0 to 3 follow declaration order and must match ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.tiriCmd, 0);
            _os.Write<string>(this.paramVec, 1);
            _os.Write(this.confidenceLevel, 2);
            _os.Write(this.patternOrigin, 3);
        }

        /// <summary>
        /// Each Read gets the current value, the tag and false, and its result is assigned back to
        /// the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.tiriCmd = _is.Read(this.tiriCmd, 0, false);
            this.paramVec = _is.Read<string>(this.paramVec, 1, false);
            this.confidenceLevel = _is.Read(this.confidenceLevel, 2, false);
            this.patternOrigin = _is.Read(this.patternOrigin, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.tiriCmd, (l.ej(1628122645)));
            _ds.Display<string>(this.paramVec, (l.ej(1628122631)));
            _ds.Display(this.confidenceLevel, (l.ej(1628122872)));
            _ds.Display(this.patternOrigin, (l.ej(1628122850)));
        }
    }
}
