/*
 * Wire struct holding two lists of PCPlateSpeedInfo: the rising ranking under tag 0 and the
 * falling ranking under tag 1. WriteTo, ReadFrom and Display all visit the lists in the same tag
 * order. Each list element encodes and decodes itself through PCPlateSpeedInfo.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Plate speed ranking: the fastest rising plates at tag 0, the fastest falling at tag 1.
    /// </summary>
    public sealed class PCPlateSpeedDetailRsp : ProtocolStruct
    {
        private List<PCPlateSpeedInfo> _vPCPlateUpSpeedInfo;
        private List<PCPlateSpeedInfo> _vPCPlateDownSpeedInfo;

        public List<PCPlateSpeedInfo> vPCPlateUpSpeedInfo
        {
            get { return _vPCPlateUpSpeedInfo; }
            set { _vPCPlateUpSpeedInfo = value; }
        }

        public List<PCPlateSpeedInfo> vPCPlateDownSpeedInfo
        {
            get { return _vPCPlateDownSpeedInfo; }
            set { _vPCPlateDownSpeedInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Fields are written into a fresh stream built over the caller's es, so tags 0 and 1
            // here must match the ones ReadFrom reads.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write<PCPlateSpeedInfo>(this._vPCPlateUpSpeedInfo, 0);
            os.Write<PCPlateSpeedInfo>(this._vPCPlateDownSpeedInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list goes in as the starting value and the decoder's result replaces it;
            // the tags must stay aligned with WriteTo.
            this._vPCPlateUpSpeedInfo = _is.Read<PCPlateSpeedInfo>(this._vPCPlateUpSpeedInfo, 0, false);
            this._vPCPlateDownSpeedInfo = _is.Read<PCPlateSpeedInfo>(this._vPCPlateDownSpeedInfo, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<PCPlateSpeedInfo>(this._vPCPlateUpSpeedInfo, "vPCPlateUpSpeedInfo");
            _ds.Display<PCPlateSpeedInfo>(this._vPCPlateDownSpeedInfo, "vPCPlateDownSpeedInfo");
        }
    }
}
