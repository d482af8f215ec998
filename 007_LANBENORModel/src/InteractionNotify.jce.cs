/*
 * Holds a nine-field notification record and maps it onto the tagged protocol stream. WriteTo puts
 * the fields under tags 0 to 8, ReadFrom reads them back from those tags, and Display prints each
 * with its name. Two fields do not use the plain overloads: the long account id goes through the
 * UInt32 write and read calls, and the bool is read through the object overload and cast back.
 * Each of these pairs must be kept matched on both sides.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class InteractionNotify : LANBENOR.Core.Protocol.ProtocolStruct
    {
        string _sMsgId = string.Empty;

        /// <summary>
        /// Property sMsgId.
        /// </summary>
        public string sMsgId
        {
            get
            {
                return this._sMsgId;
            }
            set
            {
                this._sMsgId = value;
            }
        }

        string _sMsg = string.Empty;

        /// <summary>
        /// Property sMsg.
        /// </summary>
        public string sMsg
        {
            get
            {
                return this._sMsg;
            }
            set
            {
                this._sMsg = value;
            }
        }

        /// <summary>
        /// Declared as long, yet encoded and decoded with the UInt32 calls at tag 2.
        /// </summary>
        long _iAccountId;

        /// <summary>
        /// Property iAccountId.
        /// </summary>
        public long iAccountId
        {
            get
            {
                return this._iAccountId;
            }
            set
            {
                this._iAccountId = value;
            }
        }

        string _sIcon = string.Empty;

        /// <summary>
        /// Property sIcon.
        /// </summary>
        public string sIcon
        {
            get
            {
                return this._sIcon;
            }
            set
            {
                this._sIcon = value;
            }
        }

        string _sUserName = string.Empty;

        /// <summary>
        /// Property sUserName.
        /// </summary>
        public string sUserName
        {
            get
            {
                return this._sUserName;
            }
            set
            {
                this._sUserName = value;
            }
        }

        string _sFeedId = string.Empty;

        /// <summary>
        /// Property sFeedId.
        /// </summary>
        public string sFeedId
        {
            get
            {
                return this._sFeedId;
            }
            set
            {
                this._sFeedId = value;
            }
        }

        /// <summary>
        /// This is the only field that starts as true rather than a zero or empty value, so a new
        /// instance writes true at tag 6 unless it is changed.
        /// </summary>
        bool _bVerify = true;

        /// <summary>
        /// Property bVerify.
        /// </summary>
        public bool bVerify
        {
            get
            {
                return this._bVerify;
            }
            set
            {
                this._bVerify = value;
            }
        }

        /// <summary>
        /// The two int fields and the long default to zero; the strings default to empty.
        /// </summary>
        int _iFeedType;

        /// <summary>
        /// Property iFeedType.
        /// </summary>
        public int iFeedType
        {
            get
            {
                return this._iFeedType;
            }
            set
            {
                this._iFeedType = value;
            }
        }

        int _iMemberType;

        /// <summary>
        /// Property iMemberType.
        /// </summary>
        public int iMemberType
        {
            get
            {
                return this._iMemberType;
            }
            set
            {
                this._iMemberType = value;
            }
        }

        /// <summary>
        /// Adds nothing; bVerify stays true and the rest keep their zero or empty defaults.
        /// </summary>
        public InteractionNotify()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Each Write pairs a field with its tag in declaration order, from 0 for sMsgId
            // through 8 for iMemberType.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sMsgId, 0);
            _os.Write(this.sMsg, 1);
            // iAccountId is handed to WriteUInt32, so ReadFrom must read tag 2 with ReadUInt32 to
            // get it back.
            _os.WriteUInt32(this.iAccountId, 2);
            _os.Write(this.sIcon, 3);
            _os.Write(this.sUserName, 4);
            _os.Write(this.sFeedId, 5);
            _os.Write(this.bVerify, 6);
            _os.Write(this.iFeedType, 7);
            _os.Write(this.iMemberType, 8);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sMsgId = _is.Read(this.sMsgId, 0, false);
            this.sMsg = _is.Read(this.sMsg, 1, false);
            // Counterpart of the WriteUInt32 call at tag 2; the result is assigned to the long
            // field.
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 2, false);
            this.sIcon = _is.Read(this.sIcon, 3, false);
            this.sUserName = _is.Read(this.sUserName, 4, false);
            this.sFeedId = _is.Read(this.sFeedId, 5, false);
            // bVerify is boxed to object, read through the object-typed Read, and unboxed back to
            // bool; the cast requires the returned object to be a bool.
            this.bVerify = (bool)_is.Read((object)this.bVerify, 6, false);
            this.iFeedType = _is.Read(this.iFeedType, 7, false);
            this.iMemberType = _is.Read(this.iMemberType, 8, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Displays iAccountId with the ordinary overload even though it is encoded through the
            // UInt32 calls.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sMsgId, @"sMsgId");
            _ds.Display(this.sMsg, @"sMsg");
            _ds.Display(this.iAccountId, @"iAccountId");
            _ds.Display(this.sIcon, @"sIcon");
            _ds.Display(this.sUserName, @"sUserName");
            _ds.Display(this.sFeedId, @"sFeedId");
            _ds.Display(this.bVerify, @"bVerify");
            _ds.Display(this.iFeedType, @"iFeedType");
            _ds.Display(this.iMemberType, @"iMemberType");
        }
    }
}
