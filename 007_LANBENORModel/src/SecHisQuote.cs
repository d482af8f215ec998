/*
 * Bundles a SecQuote and a QuoteExt as nested structures under tags 0 and 1, and encodes, decodes
 * and prints them in that order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SecHisQuote : ProtocolStruct
    {
        SecQuote _stSecQuote;

        QuoteExt _stQuoteExt;

        public SecHisQuote()
        {
        }
        public SecQuote stSecQuote { get => _stSecQuote; set => _stSecQuote = value; }
        public QuoteExt stQuoteExt { get => _stQuoteExt; set => _stQuoteExt = value; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var writer = new ProtocolEncodeStream(es);
            // The casts to ProtocolStruct select the nested-structure overload of Write.
            writer.Write((ProtocolStruct)stSecQuote, 0);
            writer.Write((ProtocolStruct)stQuoteExt, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // No existing instance is passed in, so the returned object replaces whatever was held
            // before.
            stSecQuote = _is.Read<SecQuote>(0, false);
            stQuoteExt = _is.Read<QuoteExt>(1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<SecQuote>(stSecQuote, "stSecQuote");
            _ds.Display<QuoteExt>(stQuoteExt, "stQuoteExt");
        }
    };
}
