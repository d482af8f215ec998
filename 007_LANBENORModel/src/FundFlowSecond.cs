/*
 * Carries one time value and a map of FundFlow entries keyed by integer through the tag-based
 * protocol stream. WriteTo emits iTime as tag 0 and the map as tag 1, ReadFrom reads the same two
 * tags back into the properties, and Display prints both under their property names.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class FundFlowSecond : ProtocolStruct
    {
        private int _iTime = 0;
        /// <summary>
        /// Starts null, so the map is handed to the encoder as null unless a caller assigns one
        /// before WriteTo.
        /// </summary>
        private Dictionary<int, FundFlow> _mFundFlow = null;

        public FundFlowSecond()
        {
        }
        public int iTime
        {
            get
            {
                return this._iTime;
            }
            set
            {
                this._iTime = value;
            }
        }
        public Dictionary<int, FundFlow> mFundFlow
        {
            get
            {
                return this._mFundFlow;
            }
            set
            {
                this._mFundFlow = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.iTime, 0);
            encodeStream.Write<int, FundFlow>(this.mFundFlow, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iTime = _is.Read(this.iTime, 0, false);
            // Each Read gets the current value as its first argument and the result is stored
            // back; tags 0 and 1 here must stay equal to those in WriteTo or values land in the
            // wrong field.
            this.mFundFlow = _is.Read<int, FundFlow>(this.mFundFlow, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iTime, "iTime");
            displayer.Display<int, FundFlow>(this.mFundFlow, "mFundFlow");
        }
    }
}
