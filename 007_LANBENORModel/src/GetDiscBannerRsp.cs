/*
 * Returns the banners as a list of BannerInfo entries, the only field, under tag 0.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class GetDiscBannerRsp : ProtocolStruct
    {
        /// <summary>
        /// Null on a new instance until a list is set or read.
        /// </summary>
        List<BannerInfo> m_vBannerInfo;

        public GetDiscBannerRsp()
        {
        }

        public List<BannerInfo> vBannerInfo
        {
            get { return m_vBannerInfo; }
            set { m_vBannerInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<BannerInfo>(vBannerInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list goes in with tag 0, and the one Read returns replaces it.
            vBannerInfo = _is.Read<BannerInfo>(vBannerInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<BannerInfo>(vBannerInfo, "vBannerInfo");
        }

    }
}
