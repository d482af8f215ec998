/*
 * Holds one subscription info entry for a card: its id, name, card type, an unsubscribe setting,
 * subscription status and attribute strings. WriteTo puts them under tags 0 to 5, ReadFrom takes
 * them back by the same tags, and Display prints them by property name. Its layout differs from
 * YiyaSubscribeConfigNode even for shared fields; iSubscribeStatus, for example, is tag 4 here but
 * tag 2 there, so the two cannot be decoded as each other.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaSubscribeInfoNode : ProtocolStruct
    {
        private int _iCardId;

        private string _sCardName = String.Empty;

        /// <summary>
        /// enmCardType and enmCanUnsubscribe are plain ints, so any int value is stored and sent;
        /// nothing in this class limits them to a set of values.
        /// </summary>
        private int _enmCardType;

        private int _enmCanUnsubscribe;

        private int _iSubscribeStatus;

        private List<string> _vecAttrib = null;

        public YiyaSubscribeInfoNode()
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

        public string sCardName
        {
            get
            {
                return this._sCardName;
            }
            set
            {
                this._sCardName = value;
            }
        }

        public int enmCardType
        {
            get
            {
                return this._enmCardType;
            }
            set
            {
                this._enmCardType = value;
            }
        }

        public int enmCanUnsubscribe
        {
            get
            {
                return this._enmCanUnsubscribe;
            }
            set
            {
                this._enmCanUnsubscribe = value;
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

        /// <summary>
        /// The fields go out in declaration order, which here matches tag order 0 to 5.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._iCardId, 0);
            _os.Write(this._sCardName, 1);
            _os.Write(this._enmCardType, 2);
            _os.Write(this._enmCanUnsubscribe, 3);
            _os.Write(this._iSubscribeStatus, 4);
            _os.Write<string>(this._vecAttrib, 5);
        }

        /// <summary>
        /// Each Read gets the field's current value, its tag and false, and the returned value
        /// replaces the field. The string list at tag 5 is handled the same way.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iCardId = _is.Read(this._iCardId, 0, false);
            this._sCardName = _is.Read(this._sCardName, 1, false);
            this._enmCardType = _is.Read(this._enmCardType, 2, false);
            this._enmCanUnsubscribe = _is.Read(this._enmCanUnsubscribe, 3, false);
            this._iSubscribeStatus = _is.Read(this._iSubscribeStatus, 4, false);
            this._vecAttrib = _is.Read<string>(this._vecAttrib, 5, false);
        }

        /// <summary>
        /// The list is printed through Display&lt;string&gt;, the other fields through the plain
        /// overloads.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iCardId, "iCardId");
            _ds.Display(this._sCardName, "sCardName");
            _ds.Display(this._enmCardType, "enmCardType");
            _ds.Display(this._enmCanUnsubscribe, "enmCanUnsubscribe");
            _ds.Display(this._iSubscribeStatus, "iSubscribeStatus");
            _ds.Display<string>(this._vecAttrib, "vecAttrib");
        }
    }
}
