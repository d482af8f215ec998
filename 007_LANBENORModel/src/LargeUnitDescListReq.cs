/*
 * Request with a single int field at tag 0, which is written, read and printed through the shared
 * protocol stream types.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LargeUnitDescListReq : ProtocolStruct
    {
        public LargeUnitDescListReq()
        {
        }

        /// <summary>
        /// The same type as LargeUnitDesc.iTime. An unset request sends zero.
        /// </summary>
        private int _iTime;
        //!< 当前显示时间

        public int iTime
        {
            get { return _iTime; }
            set
            {
                _iTime = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iTime, 0);
        }

        /// <summary>
        /// Reads tag 0 back into the same field that WriteTo sends.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iTime = _is.Read(iTime, 0, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iTime, l.ej(1628066483));
        }

    }
}
