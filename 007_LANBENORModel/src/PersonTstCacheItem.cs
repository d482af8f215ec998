/*
 * Pairs two short-name strings and round-trips them through the protocol streams under tags 0 and
 * 1, with Display printing both by name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// Both fields default to the empty string, so an instance that is never assigned still writes
	/// two empty strings rather than nulls.
	/// </summary>
	public sealed class PersonTstCacheItem : ProtocolStruct
    {
		public PersonTstCacheItem()
		{
		}
        string _sCHNShortName = string.Empty;
        public string sCHNShortName
        {
            get { return _sCHNShortName; }
            set { _sCHNShortName = value; }
        }
        string _sOriginChnShortNameUTF8 = string.Empty;
        public string sOriginChnShortNameUTF8
        {
            get { return _sOriginChnShortNameUTF8; }
            set { _sOriginChnShortNameUTF8 = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sCHNShortName, 0);
            _os.Write(this.sOriginChnShortNameUTF8, 1);

        }
        /// <summary>
        /// The tags here must match WriteTo: tag 0 feeds sCHNShortName and tag 1 feeds
        /// sOriginChnShortNameUTF8, and swapping them would exchange the two values on decode.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sCHNShortName = _is.Read(sCHNShortName, 0, false);
            sOriginChnShortNameUTF8 = _is.Read(sOriginChnShortNameUTF8, 1, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sCHNShortName, "sCHNShortName");
            _ds.Display(this.sOriginChnShortNameUTF8, "sOriginChnShortNameUTF8");
        }
    }
}
