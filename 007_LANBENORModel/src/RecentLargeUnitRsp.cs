/*
 * Carries a single dictionary from string keys to RecentLargeUnit entries through the protocol
 * streams. WriteTo encodes it under tag 0, ReadFrom decodes it from tag 0 back into the property,
 * and Display prints it under its property name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecentLargeUnitRsp : ProtocolStruct
    {
        public RecentLargeUnitRsp(){
        }
        /// <summary>
        /// Null until it is assigned or filled by ReadFrom, and WriteTo passes whatever it holds
        /// straight to the encoder.
        /// </summary>
        System.Collections.Generic.Dictionary<string, RecentLargeUnit> _mLargeUnitDesc;
        public System.Collections.Generic.Dictionary<string, RecentLargeUnit> mLargeUnitDesc
        {
            get
            {
                return _mLargeUnitDesc;
            }
            set
            {
                _mLargeUnitDesc = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<string, RecentLargeUnit>(mLargeUnitDesc, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mLargeUnitDesc = _is.Read<string, RecentLargeUnit>(mLargeUnitDesc, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string, RecentLargeUnit>(mLargeUnitDesc, "mLargeUnitDesc");
        }
    }
}
