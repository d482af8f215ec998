/*
 * Carries a single int account id as the whole request body, written and read under tag 0 and
 * printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class PCPlateSpeedDetailReq : ProtocolStruct
    {
        private int _iAccountID = 0;

        public PCPlateSpeedDetailReq() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        /// <summary>
        /// Defaults to 0 when never set, and that 0 is what WriteTo sends.
        /// </summary>
        public int iAccountID
        {
            get { return _iAccountID; }
            set { _iAccountID = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {

            // As in the other protocol types here, es is wrapped in a new ProtocolEncodeStream
            // before anything is written.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_iAccountID, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iAccountID = _is.Read(_iAccountID, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_iAccountID, "iAccountID");
        }

        #endregion
    };
}
