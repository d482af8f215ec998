/*
 * Protocol struct carrying six lists of SecQuote, grouped as max/min pairs for a plain, an Open
 * and a Conti variant. WriteTo and ReadFrom move the lists under tags 0 to 5 in declaration order,
 * and Display prints each list under its property name.
 */
using System.Collections.Generic;

using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StatDesc : ProtocolStruct
    {
        /// <summary>
        /// All six list fields start null and this class never creates them; a list exists only
        /// after a caller assigns it or ReadFrom stores what the decoder returns.
        /// </summary>
        private List<SecQuote> _vMaxLimit;
        private List<SecQuote> _vMinLimit;
        private List<SecQuote> _vOpenMaxLimit;
        private List<SecQuote> _vOpenMinLimit;
        private List<SecQuote> _vContiMaxLimit;
        private List<SecQuote> _vContiMinLimit;
        public StatDesc()
        {
        }

        public List<SecQuote> vMaxLimit
        {
            get
            {
                return _vMaxLimit;
            }
            set
            {
                _vMaxLimit = value;
            }
        }

        public List<SecQuote> vMinLimit
        {
            get
            {
                return _vMinLimit;
            }
            set
            {
                _vMinLimit = value;
            }
        }

        public List<SecQuote> vOpenMaxLimit
        {
            get
            {
                return _vOpenMaxLimit;
            }
            set
            {
                _vOpenMaxLimit = value;
            }
        }

        public List<SecQuote> vOpenMinLimit
        {
            get
            {
                return _vOpenMinLimit;
            }
            set
            {
                _vOpenMinLimit = value;
            }
        }

        public List<SecQuote> vContiMaxLimit
        {
            get
            {
                return _vContiMaxLimit;
            }
            set
            {
                _vContiMaxLimit = value;
            }
        }

        public List<SecQuote> vContiMinLimit
        {
            get
            {
                return _vContiMinLimit;
            }
            set
            {
                _vContiMinLimit = value;
            }
        }


        /// <summary>
        /// Tags 0 and 1 are the plain limits, 2 and 3 the Open pair, and 4 and 5 the Conti pair,
        /// matching ReadFrom. Because every list has the same type, swapping two tags would
        /// exchange lists on decode without any type error.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vMaxLimit, 0);
            _os.Write(vMinLimit, 1);
            _os.Write(vOpenMaxLimit, 2);
            _os.Write(vOpenMinLimit, 3);
            _os.Write(vContiMaxLimit, 4);
            _os.Write(vContiMinLimit, 5);
        }

        /// <summary>
        /// Each list is passed in as the current value with its tag, and the decoder's result
        /// replaces it.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vMaxLimit = _is.Read(vMaxLimit, 0, false);
            vMinLimit = _is.Read(vMinLimit, 1, false);
            vOpenMaxLimit = _is.Read(vOpenMaxLimit, 2, false);
            vOpenMinLimit = _is.Read(vOpenMinLimit, 3, false);
            vContiMaxLimit = _is.Read(vContiMaxLimit, 4, false);
            vContiMinLimit = _is.Read(vContiMinLimit, 5, false);
        }

        /// <summary>
        /// Labels are string literals, so renaming a property leaves the printed name unchanged.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vMaxLimit, "vMaxLimit");
            _ds.Display(vMinLimit, "vMinLimit");
            _ds.Display(vOpenMaxLimit, "vOpenMaxLimit");
            _ds.Display(vOpenMinLimit, "vOpenMinLimit");
            _ds.Display(vContiMaxLimit, "vContiMaxLimit");
            _ds.Display(vContiMinLimit, "vContiMinLimit");
        }
    }
  
}
