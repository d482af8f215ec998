/*
 * Request message holding only an account ID, written to and read from a protocol stream under tag
 * 0 and shown by name in Display output.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetShortWizardItemsReq : ProtocolStruct
    {
        #region Public Properties
        private int _iAccountID = 0;
        public int iAccountID
        {
            get
            {
                return _iAccountID;
            }
            set
            {
                _iAccountID = value;
            }
        }
        #endregion

        #region Constructor and Destructor

        public GetShortWizardItemsReq()
        {
        }

        #endregion

        #region Serializer

        /// <summary>
        /// Only one field exists, so tag 0 is the whole payload; an account ID that was never set
        /// is written as 0.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iAccountID, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iAccountID = _is.Read(iAccountID, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iAccountID, "iAccountID");

        }

        #endregion
    }
}
