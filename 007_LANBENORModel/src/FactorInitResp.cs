/*
 * Returns a list of MainFactorDesc entries as its only field, carried under tag 1 rather than tag
 * 0 in both directions.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 因子初始化应答
    /// </summary>
    public sealed class FactorInitResp : ProtocolStruct
    {
        /// <summary>
        /// The list is null until it is assigned, so consumers must handle a null list.
        /// </summary>
        private List<MainFactorDesc> _vtFactors = null;

        public FactorInitResp()
        {
        }

        public List<MainFactorDesc> vtFactors
        {
            get { return _vtFactors; }
            set { _vtFactors = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            // Tag 1 here and in ReadFrom must stay equal; this struct uses no tag 0.
            jceos.Write(_vtFactors, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _vtFactors = _is.Read<MainFactorDesc>(_vtFactors, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_vtFactors, "vtFactors");
        }
    }
}
