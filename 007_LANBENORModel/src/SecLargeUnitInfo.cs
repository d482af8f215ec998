/*
 * Pairs a LargeUnitDesc with an integer total and moves both through the tagged protocol stream,
 * the description under tag 0 and the total under tag 1.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecLargeUnitInfo : ProtocolStruct
    {
        private LargeUnitDesc m_stDesc;
        private int m_iTotalNum;

        public LargeUnitDesc stDesc
        {
            get { return m_stDesc; }
            set { m_stDesc = value; }
        }

        public int iTotalNum
        {
            get { return m_iTotalNum; }
            set { m_iTotalNum = value; }
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _tmpos25097 = new ProtocolEncodeStream(_os);
            _tmpos25097.Write(this.m_stDesc, 0);
            _tmpos25097.Write(this.m_iTotalNum, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The description is read by type and tag alone, while the total passes its current
            // value into Read.
            this.m_stDesc = _is.Read<LargeUnitDesc>(0, false);
            this.m_iTotalNum = _is.Read(this.m_iTotalNum, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds25098 = new ProtocolDisplayer(_os, _level);
            _ds25098.Display(this.m_stDesc, "stDesc");
            _ds25098.Display(this.m_iTotalNum, "iTotalNum");
        }

    }
}
