/*
 * Holds one subscription configuration entry: card id, command id, subscription status and a list
 * of attribute strings. These are encoded under tags 0 to 3, read back by the same tags and
 * printed by name. YiyaSyncAllSubscribeConfigReq sends a list of these entries.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaSubscribeConfigNode : ProtocolStruct
    {
        private int _iCardId;

        private int _iCmdId;

        private int _iSubscribeStatus;

        /// <summary>
        /// The only reference field, null until assigned or read, while the three ints start at
        /// zero.
        /// </summary>
        private List<string> _vecAttrib = null;

        public YiyaSubscribeConfigNode()
        {
        }

        public int iCardId
        {
            get
            {
                return this._iCardId;
            }
            set
            {
                this._iCardId = value;
            }
        }

        public int iCmdId
        {
            get
            {
                return this._iCmdId;
            }
            set
            {
                this._iCmdId = value;
            }
        }

        public int iSubscribeStatus
        {
            get
            {
                return this._iSubscribeStatus;
            }
            set
            {
                this._iSubscribeStatus = value;
            }
        }

        public List<string> vecAttrib
        {
            get
            {
                return this._vecAttrib;
            }
            set
            {
                this._vecAttrib = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._iCardId, 0);
            _os.Write(this._iCmdId, 1);
            _os.Write(this._iSubscribeStatus, 2);
            // The attribute list goes through Write<string> as one value under tag 3.
            _os.Write<string>(this._vecAttrib, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iCardId = _is.Read(this._iCardId, 0, false);
            this._iCmdId = _is.Read(this._iCmdId, 1, false);
            this._iSubscribeStatus = _is.Read(this._iSubscribeStatus, 2, false);
            // Reading the list passes the current list along with tag 3 and stores what Read
            // returns.
            this._vecAttrib = _is.Read<string>(this._vecAttrib, 3, false);
        }

        /// <summary>
        /// Labels match the property names and the order follows the tags.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iCardId, "iCardId");
            _ds.Display(this._iCmdId, "iCmdId");
            _ds.Display(this._iSubscribeStatus, "iSubscribeStatus");
            _ds.Display<string>(this._vecAttrib, "vecAttrib");
        }
    }
}
