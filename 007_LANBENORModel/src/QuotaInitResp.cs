/*
 * Holds a reply with a list of MainQuotaDesc at tag 0 and a string-to-string map at tag 1, moved
 * through WriteTo, ReadFrom and Display in that order. The list uses the generic Read with one
 * type argument, and the map uses Read<string, string>.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QuotaInitResp : ProtocolStruct
    {
        List<MainQuotaDesc> _vtFactors;
        /// <summary>
        /// Null until assigned or read. As a Dictionary it keeps one value per key, so duplicate
        /// keys cannot be held at once.
        /// </summary>
        Dictionary<string, string> _mapClass2Icon;

        public QuotaInitResp()
        {
        }

        public List<MainQuotaDesc> vtFactors
        {
            get
            {
                return _vtFactors;
            }
            set
            {
                _vtFactors = value;
            }
        }

        public Dictionary<string, string> mapClass2Icon
        {
            get
            {
                return _mapClass2Icon;
            }
            set
            {
                _mapClass2Icon = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vtFactors, 0);
            _os.Write(mapClass2Icon, 1);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.vtFactors = _is.Read<MainQuotaDesc>(vtFactors, 0, false);
            this.mapClass2Icon = _is.Read<string, string>(mapClass2Icon, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<MainQuotaDesc>(this.vtFactors, "vtFactors");
            _ds.Display<string, string>(this.mapClass2Icon, "mapClass2Icon");
        }

    }
}
