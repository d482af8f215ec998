/*
 * A response message holding a list of MainPositionDesc records under tag 0 and a K-line type int
 * under tag 1. WriteTo, ReadFrom and Display handle the two fields in that order.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MainPositionRsp : ProtocolStruct
    {
        /// <summary>
        /// The list is null until it is assigned or decoded.
        /// </summary>
        private List<MainPositionDesc> _vKLineDesc;
        private int _eKLineType;

        public MainPositionRsp()
        {
        }

        public List<MainPositionDesc> vKLineDesc
        {
            get { return _vKLineDesc; }
            set { _vKLineDesc = value; }
        }

        public int eKLineType
        {
            get { return _eKLineType; }
            set { _eKLineType = value; }
        }

        #region Serialization
        /// <summary>
        /// Tag 0 is the list and tag 1 is the type, matching ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vKLineDesc, 0);
            _os.Write(eKLineType, 1);
        }

        /// <summary>
        /// Both fields are replaced by the decoded values.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vKLineDesc = _is.Read(vKLineDesc, 0, false);
            eKLineType = _is.Read(eKLineType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vKLineDesc, "vKLineDesc");
            _ds.Display(eKLineType, "eKLineType");
        }
        #endregion Serialization
    }
}
