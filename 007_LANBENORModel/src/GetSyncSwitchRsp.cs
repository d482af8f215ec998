/*
 * Response message carrying one integer switch value at tag 0, written and read through the
 * protocol stream and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetSyncSwitchRsp : ProtocolStruct
    {
        #region Public Properties
        /// <summary>
        /// Defaults to 0; nothing here restricts it to 0 or 1, so any int read from tag 0 is kept.
        /// </summary>
        private int _iSwitch = 0; 
        public int iSwitch
        {
            get
            {
                return _iSwitch;
            }
            set
            {
                _iSwitch = value;
            }
        }
        #endregion

        public GetSyncSwitchRsp()
        {
        }

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iSwitch, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Passes the current int so the int Read overload is chosen.
            iSwitch = _is.Read(iSwitch, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iSwitch, "iSwitch");
        }

        #endregion
    }
}
