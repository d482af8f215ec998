/*
 * Response message returning a result code, a message text and a list of ShortWizardItemType
 * entries under tags 0, 1 and 2. WriteTo and ReadFrom use the same tag for each property, and
 * Display prints all three by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetShortWizardItemsRsp : ProtocolStruct
    {
        #region Public Properties
        /// <summary>
        /// Defaults to 0 until a decode or assignment sets it.
        /// </summary>
        private int _iRetCode = 0; 
        public int iRetCode
        {
            get
            {
                return _iRetCode;
            }
            set
            {
                _iRetCode = value;
            }
        }

        private string _sRetMsg = string.Empty; 
        public string sRetMsg
        {
            get
            {
                return _sRetMsg;
            }
            set
            {
                _sRetMsg = value;
            }
        }

        /// <summary>
        /// Starts null, not as an empty list, so callers reading vItem before a decode or
        /// assignment must handle null.
        /// </summary>
        private List<ShortWizardItemType> _vItem = null; 
        public List<ShortWizardItemType> vItem
        {
            get
            {
                return _vItem;
            }
            set
            {
                _vItem = value;
            }
        }
        #endregion

        #region Constructor and Destructor

        public GetShortWizardItemsRsp()
        {
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRetCode, 0);
            _os.Write(sRetMsg, 1);
            _os.Write(vItem, 2);
        }

        /// <summary>
        /// vItem is passed in even when still null; its declared List&lt;ShortWizardItemType&gt;
        /// type, not its value, selects the Read overload for the list.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);
            sRetMsg = _is.Read(sRetMsg, 1, false);
            vItem = _is.Read(vItem, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
            _ds.Display(this.vItem, "vItem");

        }

        #endregion
    }
}
