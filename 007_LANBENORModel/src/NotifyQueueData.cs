/*
 * Describes one queued notification for the ProtocolStruct streams. It carries message texts,
 * start and expiry strings, device and push settings, two string-to-int result maps, user-ID and
 * tag lists, a device-token map and a retry flag. WriteTo, ReadFrom and Display each walk the 29
 * members in the same order, using tags 0 through 28 with none skipped, and every read passes
 * false as its flag. Strings start empty, but the two nested structs, three maps and two lists
 * start null until set or decoded, so callers must handle null there.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class NotifyQueueData : ProtocolStruct
    {
        private string _sId = string.Empty;
        private string _sTitle = string.Empty;
        private string _sCastType = string.Empty;
        private string _sDisplayType = string.Empty;
        private string _sMsgTicker = string.Empty;
        private string _sMsgTitle = string.Empty;
        private string _sMsgText = string.Empty;
        private string _sAfterOpen = string.Empty;
        private string _sAfterOpenUrl = string.Empty;
        private string _sCustomMsg = string.Empty;
        private string _sDescription = string.Empty;
        /// <summary>
        /// sStartTime and sExpireTime are plain strings. This class neither parses them nor checks
        /// that one comes before the other.
        /// </summary>
        private string _sStartTime = string.Empty;
        private string _sExpireTime = string.Empty;
        /// <summary>
        /// iDevice is an int and sDevice a string, carried side by side under tags 13 and 14.
        /// Nothing here keeps the two in agreement.
        /// </summary>
        private int _iDevice;
        private string _sDevice = string.Empty;
        private string _sIosEnviron = string.Empty;
        /// <summary>
        /// A nested struct that is null on a fresh instance. ReadFrom replaces it with whatever
        /// Read&lt;PushType&gt; returns for tag 16.
        /// </summary>
        private PushType _stPushType;
        /// <summary>
        /// ePushIdType and eFreqControlType are raw ints, so no range is enforced when they are set
        /// or decoded.
        /// </summary>
        private int _ePushIdType;
        private int _eFreqControlType;
        /// <summary>
        /// Both result maps key a string to an int and start null. WriteTo passes the current
        /// references as they are.
        /// </summary>
        private Dictionary<string, int> _mpPushResult;
        private Dictionary<string, int> _mpErrorAIdPushResult;
        /// <summary>
        /// The second nested struct, also null until set; it is read the same way as stPushType,
        /// under tag 21.
        /// </summary>
        private PushData _stBECPushData;
        /// <summary>
        /// vtUserId and vTags are string lists, null until set. They are serialized as whole
        /// collections under tags 22 and 23.
        /// </summary>
        private List<string> _vtUserId;
        private List<string> _vTags;
        /// <summary>
        /// Maps one string to another and is encoded with the two-type-argument Write overload
        /// under tag 24.
        /// </summary>
        private Dictionary<string, string> _mDeviceTokens;
        private string _sPushChannel = string.Empty;
        private string _sResult = string.Empty;
        private string _sKey = string.Empty;
        /// <summary>
        /// False by default. It is the last member and uses the highest tag, 28 (0x1c).
        /// </summary>
        private bool _bRetry;

        public string sId
        {
            get
            {
                return this._sId;
            }
            set
            {
                this._sId = value;
            }
        }

        public string sTitle
        {
            get
            {
                return this._sTitle;
            }
            set
            {
                this._sTitle = value;
            }
        }

        public string sCastType
        {
            get
            {
                return this._sCastType;
            }
            set
            {
                this._sCastType = value;
            }
        }

        public string sDisplayType
        {
            get
            {
                return this._sDisplayType;
            }
            set
            {
                this._sDisplayType = value;
            }
        }

        public string sMsgTicker
        {
            get
            {
                return this._sMsgTicker;
            }
            set
            {
                this._sMsgTicker = value;
            }
        }

        public string sMsgTitle
        {
            get
            {
                return this._sMsgTitle;
            }
            set
            {
                this._sMsgTitle = value;
            }
        }

        public string sMsgText
        {
            get
            {
                return this._sMsgText;
            }
            set
            {
                this._sMsgText = value;
            }
        }

        public string sAfterOpen
        {
            get
            {
                return this._sAfterOpen;
            }
            set
            {
                this._sAfterOpen = value;
            }
        }

        public string sAfterOpenUrl
        {
            get
            {
                return this._sAfterOpenUrl;
            }
            set
            {
                this._sAfterOpenUrl = value;
            }
        }

        public string sCustomMsg
        {
            get
            {
                return this._sCustomMsg;
            }
            set
            {
                this._sCustomMsg = value;
            }
        }

        public string sDescription
        {
            get
            {
                return this._sDescription;
            }
            set
            {
                this._sDescription = value;
            }
        }

        public string sStartTime
        {
            get
            {
                return this._sStartTime;
            }
            set
            {
                this._sStartTime = value;
            }
        }

        public string sExpireTime
        {
            get
            {
                return this._sExpireTime;
            }
            set
            {
                this._sExpireTime = value;
            }
        }

        public int iDevice
        {
            get
            {
                return this._iDevice;
            }
            set
            {
                this._iDevice = value;
            }
        }

        public string sDevice
        {
            get
            {
                return this._sDevice;
            }
            set
            {
                this._sDevice = value;
            }
        }

        public string sIosEnviron
        {
            get
            {
                return this._sIosEnviron;
            }
            set
            {
                this._sIosEnviron = value;
            }
        }

        public PushType stPushType
        {
            get
            {
                return this._stPushType;
            }
            set
            {
                this._stPushType = value;
            }
        }

        public int ePushIdType
        {
            get
            {
                return this._ePushIdType;
            }
            set
            {
                this._ePushIdType = value;
            }
        }

        public int eFreqControlType
        {
            get
            {
                return this._eFreqControlType;
            }
            set
            {
                this._eFreqControlType = value;
            }
        }

        public Dictionary<string, int> mpPushResult
        {
            get
            {
                return this._mpPushResult;
            }
            set
            {
                this._mpPushResult = value;
            }
        }

        public Dictionary<string, int> mpErrorAIdPushResult
        {
            get
            {
                return this._mpErrorAIdPushResult;
            }
            set
            {
                this._mpErrorAIdPushResult = value;
            }
        }

        public PushData stBECPushData
        {
            get
            {
                return this._stBECPushData;
            }
            set
            {
                this._stBECPushData = value;
            }
        }

        public List<string> vtUserId
        {
            get
            {
                return this._vtUserId;
            }
            set
            {
                this._vtUserId = value;
            }
        }

        public List<string> vTags
        {
            get
            {
                return this._vTags;
            }
            set
            {
                this._vTags = value;
            }
        }

        public Dictionary<string, string> mDeviceTokens
        {
            get
            {
                return this._mDeviceTokens;
            }
            set
            {
                this._mDeviceTokens = value;
            }
        }

        public string sPushChannel
        {
            get
            {
                return this._sPushChannel;
            }
            set
            {
                this._sPushChannel = value;
            }
        }

        public string sResult
        {
            get
            {
                return this._sResult;
            }
            set
            {
                this._sResult = value;
            }
        }

        public string sKey
        {
            get
            {
                return this._sKey;
            }
            set
            {
                this._sKey = value;
            }
        }

        public bool bRetry
        {
            get
            {
                return this._bRetry;
            }
            set
            {
                this._bRetry = value;
            }
        }

        /// <summary>
        /// Every member is written under its own tag. The tag numbers here are the contract that
        /// ReadFrom must mirror exactly, in both number and type.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream1 = new ProtocolEncodeStream(es);
            // Tags run consecutively from 0. Members 0 to 15 use decimal literals, and the rest
            // switch to hex.
            stream1.Write(this.sId, 0);
            stream1.Write(this.sTitle, 1);
            stream1.Write(this.sCastType, 2);
            stream1.Write(this.sDisplayType, 3);
            stream1.Write(this.sMsgTicker, 4);
            stream1.Write(this.sMsgTitle, 5);
            stream1.Write(this.sMsgText, 6);
            stream1.Write(this.sAfterOpen, 7);
            stream1.Write(this.sAfterOpenUrl, 8);
            stream1.Write(this.sCustomMsg, 9);
            stream1.Write(this.sDescription, 10);
            stream1.Write(this.sStartTime, 11);
            stream1.Write(this.sExpireTime, 12);
            stream1.Write(this.iDevice, 13);
            stream1.Write(this.sDevice, 14);
            stream1.Write(this.sIosEnviron, 15);
            // From here on the tags are hex: 0x10 through 0x1c stand for 16 through 28.
            stream1.Write(this.stPushType, 0x10);
            stream1.Write(this.ePushIdType, 0x11);
            stream1.Write(this.eFreqControlType, 0x12);
            // Maps and lists use the generic Write overloads. Their type arguments must match the
            // ones ReadFrom passes for the same tag.
            stream1.Write<string, int>(this.mpPushResult, 0x13);
            // 20 is the decimal form of 0x14, so the sequence 0x13, 20, 0x15 is still 19, 20, 21
            // with no gap or repeat. ReadFrom uses the same 20.
            stream1.Write<string, int>(this.mpErrorAIdPushResult, 20);
            stream1.Write(this.stBECPushData, 0x15);
            stream1.Write<string>(this.vtUserId, 0x16);
            stream1.Write<string>(this.vTags, 0x17);
            stream1.Write<string, string>(this.mDeviceTokens, 0x18);
            stream1.Write(this.sPushChannel, 0x19);
            stream1.Write(this.sResult, 0x1a);
            stream1.Write(this.sKey, 0x1b);
            stream1.Write(this.bRetry, 0x1c);
        }

        /// <summary>
        /// Reads the members in the same tag order as WriteTo. A new member needs the same tag and
        /// type in WriteTo, ReadFrom and Display.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sId = _is.Read<string>(this.sId, 0, false);
            this.sTitle = _is.Read<string>(this.sTitle, 1, false);
            this.sCastType = _is.Read<string>(this.sCastType, 2, false);
            this.sDisplayType = _is.Read<string>(this.sDisplayType, 3, false);
            this.sMsgTicker = _is.Read<string>(this.sMsgTicker, 4, false);
            this.sMsgTitle = _is.Read<string>(this.sMsgTitle, 5, false);
            this.sMsgText = _is.Read<string>(this.sMsgText, 6, false);
            this.sAfterOpen = _is.Read<string>(this.sAfterOpen, 7, false);
            this.sAfterOpenUrl = _is.Read<string>(this.sAfterOpenUrl, 8, false);
            this.sCustomMsg = _is.Read<string>(this.sCustomMsg, 9, false);
            this.sDescription = _is.Read<string>(this.sDescription, 10, false);
            this.sStartTime = _is.Read<string>(this.sStartTime, 11, false);
            this.sExpireTime = _is.Read<string>(this.sExpireTime, 12, false);
            this.iDevice = _is.Read<int>(this.iDevice, 13, false);
            this.sDevice = _is.Read<string>(this.sDevice, 14, false);
            this.sIosEnviron = _is.Read<string>(this.sIosEnviron, 15, false);
            // The two nested structs, here and at tag 0x15, are read without a current value, so
            // the field is overwritten by the returned object. String, scalar and collection reads
            // pass the field in instead.
            this.stPushType = _is.Read<PushType>(0x10, false);
            this.ePushIdType = _is.Read<int>(this.ePushIdType, 0x11, false);
            this.eFreqControlType = _is.Read<int>(this.eFreqControlType, 0x12, false);
            // Collection reads hand over the current map or list reference, which is null on a
            // fresh instance.
            this.mpPushResult = _is.Read<string, int>(this.mpPushResult, 0x13, false);
            this.mpErrorAIdPushResult = _is.Read<string, int>(this.mpErrorAIdPushResult, 20, false);
            this.stBECPushData = _is.Read<PushData>(0x15, false);
            this.vtUserId = _is.Read<string>(this.vtUserId, 0x16, false);
            this.vTags = _is.Read<string>(this.vTags, 0x17, false);
            this.mDeviceTokens = _is.Read<string, string>(this.mDeviceTokens, 0x18, false);
            this.sPushChannel = _is.Read<string>(this.sPushChannel, 0x19, false);
            this.sResult = _is.Read<string>(this.sResult, 0x1a, false);
            this.sKey = _is.Read<string>(this.sKey, 0x1b, false);
            // The last read, at tag 28, which matches the final Write in WriteTo.
            this.bRetry = _is.Read<bool>(this.bRetry, 0x1c, false);
        }

        /// <summary>
        /// Shows every member in tag order. The sId line uses the same l.ej argument as the sId
        /// line in NotifyPrivateArtReq.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer1 = new ProtocolDisplayer(_os, _level);
            displayer1.Display(this.sId, l.ej(1628061751));
            displayer1.Display(this.sTitle, l.ej(1628061802));
            displayer1.Display(this.sCastType, l.ej(1628079523));
            displayer1.Display(this.sDisplayType, l.ej(1628079507));
            displayer1.Display(this.sMsgTicker, l.ej(1628079488));
            displayer1.Display(this.sMsgTitle, l.ej(1628079215));
            displayer1.Display(this.sMsgText, l.ej(1628079199));
            displayer1.Display(this.sAfterOpen, l.ej(1628079184));
            displayer1.Display(this.sAfterOpenUrl, l.ej(1628079167));
            displayer1.Display(this.sCustomMsg, l.ej(1628079147));
            displayer1.Display(this.sDescription, l.ej(1628069423));
            displayer1.Display(this.sStartTime, l.ej(1628079130));
            displayer1.Display(this.sExpireTime, l.ej(1628079113));
            displayer1.Display(this.iDevice, l.ej(1628079351));
            displayer1.Display(this.sDevice, l.ej(1628079337));
            displayer1.Display(this.sIosEnviron, l.ej(1628079323));
            // Generic Display overloads are chosen by member type: structs, lists and maps each
            // pass their type arguments explicitly.
            displayer1.Display<PushType>(this.stPushType, l.ej(1628075424));
            displayer1.Display(this.ePushIdType, l.ej(1628079305));
            displayer1.Display(this.eFreqControlType, l.ej(1628075407));
            displayer1.Display<string, int>(this.mpPushResult, l.ej(1628079287));
            displayer1.Display<string, int>(this.mpErrorAIdPushResult, l.ej(1628079268));
            displayer1.Display<PushData>(this.stBECPushData, l.ej(1628079241));
            displayer1.Display<string>(this.vtUserId, l.ej(1628079989));
            displayer1.Display<string>(this.vTags, l.ej(1628072497));
            displayer1.Display<string, string>(this.mDeviceTokens, l.ej(1628079974));
            displayer1.Display(this.sPushChannel, l.ej(1628079954));
            displayer1.Display(this.sResult, l.ej(1628079935));
            displayer1.Display(this.sKey, l.ej(1628071684));
            displayer1.Display(this.bRetry, l.ej(1628079921));
        }
    }
}
