/*
 * Defines message and record types that each keep a few values behind properties and mirror their
 * wire fields in three ProtocolStruct overrides. WriteTo writes each field to an encode stream
 * under a numeric index, ReadFrom reads the same fields back in the same order with the same
 * indices, and Display appends them to a StringBuilder through ProtocolDisplayer. Request and
 * response types carry a session id, an account id, a FromHeadGroupInfo record or a version
 * number, while the other structs are rows such as code items, field maps, reasons and labels.
 * stCodeItem and stCustomSigCaopan raise PropertyChanged from some setters, and stCustomSigCaopan
 * recomputes a SortOrder from its type and day count on every decode. Two small classes hold only
 * constants.
 */
using System;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// Response that carries a single string, written and read at field index 0.
    /// </summary>
    public sealed class getScanSessionRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Starts as an empty string rather than null, so the property never returns null until
        /// something assigns null to it.
        /// </summary>
        private string _sSessionId = string.Empty;

        public getScanSessionRsp()
        {
        }

        public string sSessionId
        {
            get
            {
                return this._sSessionId;
            }
            set
            {
                this._sSessionId = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Every WriteTo in this namespace builds a new ProtocolEncodeStream around the stream
            // it is given and writes through that wrapper. Keep that pattern when adding fields so
            // that all types encode the same way.
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // Index 0 here must match the index that ReadFrom uses. WriteTo and ReadFrom form a
            // pair, and changing a number in only one of them breaks the round trip.
            protocolEncodeStream.Write(this.sSessionId, 0);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The current value is passed in together with the index. The returned value is then
            // assigned back through the property setter.
            this.sSessionId = _is.Read(this.sSessionId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            // The second argument comes from l.ej. Display methods elsewhere that pass the same
            // l.ej argument for a field of the same name get the same result.
            protocolDisplayer.Display(this.sSessionId, l.ej(1628122930));
        }
    }

    /// <summary>
    /// Holds one integer constant. Because it is a C# const, code in other assemblies that uses it
    /// has the value built in at compile time and does not see a change until it is rebuilt.
    /// </summary>
    public class iTestVersion_CONST
    {
        public const int iTestVersion = 20121220;
    }

    /// <summary>
    /// Request whose only field is the account id, at index 0.
    /// </summary>
    public sealed class queryFromHeadGroupReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// The value is kept as a long on the object.
        /// </summary>
        private long _iAccountId = 0L;

        public queryFromHeadGroupReq()
        {
        }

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

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // The long account id is encoded with WriteUInt32 and decoded with ReadUInt32 at the
            // same index. saveFromHeadReq handles its iAccountId the same way, so keep these calls
            // matched on both sides.
            protocolEncodeStream.WriteUInt32(this.iAccountId, 0);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iAccountId, l.ej(1628065485));
        }
    }

    /// <summary>
    /// Response that wraps one nested FromHeadGroupInfo record at index 0.
    /// </summary>
    public sealed class queryFromHeadGroupRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Stays null until a caller sets it or ReadFrom assigns the decoded record.
        /// </summary>
        private FromHeadGroupInfo _stFromHeadGroupInfo = null;

        public queryFromHeadGroupRsp()
        {
        }

        public FromHeadGroupInfo stFromHeadGroupInfo
        {
            get
            {
                return this._stFromHeadGroupInfo;
            }
            set
            {
                this._stFromHeadGroupInfo = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // The cast to ProtocolStruct picks the overload of Write that takes a nested struct
            // rather than a scalar.
            protocolEncodeStream.Write((LANBENOR.Core.Protocol.ProtocolStruct)this.stFromHeadGroupInfo, 0);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Unlike the scalar reads, no current value is passed here; only the type and the
            // index are given. The result replaces whatever the field held before.
            this.stFromHeadGroupInfo = _is.Read<FromHeadGroupInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            // The generic Display<T> overload is used for nested records. The second argument
            // matches the one used for the same field in saveFromHeadReq.Display.
            protocolDisplayer.Display<FromHeadGroupInfo>(this.stFromHeadGroupInfo, l.ej(1628146905));
        }
    }

    /// <summary>
    /// Holds one lowercase string constant. As with any const, code in other assemblies has it
    /// built in at compile time.
    /// </summary>
    public class sQCube_CONST
    {
        public const string sQCube = "qcube";
    }

    /// <summary>
    /// Request with three fields: the group record at index 0, the account id at 1 and the account
    /// ticket at 2. WriteTo, ReadFrom and Display all follow this order.
    /// </summary>
    public sealed class saveFromHeadReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Both reference fields start as null, and iAccountId starts at 0.
        /// </summary>
        private FromHeadGroupInfo _stFromHeadGroupInfo = null;
        private long _iAccountId = 0L;
        private AccountTicket _stAccountTicket = null;

        public saveFromHeadReq()
        {
        }

        public FromHeadGroupInfo stFromHeadGroupInfo
        {
            get
            {
                return this._stFromHeadGroupInfo;
            }
            set
            {
                this._stFromHeadGroupInfo = value;
            }
        }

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

        public AccountTicket stAccountTicket
        {
            get
            {
                return this._stAccountTicket;
            }
            set
            {
                this._stAccountTicket = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            protocolEncodeStream.Write((LANBENOR.Core.Protocol.ProtocolStruct)this.stFromHeadGroupInfo, 0);
            // Uses the same UInt32 pairing as queryFromHeadGroupReq. It must stay matched with the
            // ReadUInt32 call in ReadFrom at index 1.
            protocolEncodeStream.WriteUInt32(this.iAccountId, 1);
            protocolEncodeStream.Write((LANBENOR.Core.Protocol.ProtocolStruct)this.stAccountTicket, 2);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.stFromHeadGroupInfo = _is.Read<FromHeadGroupInfo>(0, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
            // The ticket is read through the generic struct Read, so the decoded object replaces
            // the field instead of filling in an existing one.
            this.stAccountTicket = _is.Read<AccountTicket>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display<FromHeadGroupInfo>(this.stFromHeadGroupInfo, l.ej(1628146905));
            protocolDisplayer.Display(this.iAccountId, l.ej(1628065485));
            protocolDisplayer.Display<AccountTicket>(this.stAccountTicket, l.ej(1628065329));
        }
    }

    /// <summary>
    /// Response that carries one int, written and read at index 0.
    /// </summary>
    public sealed class saveFromHeadRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private int _iVersion = 0;

        public saveFromHeadRsp()
        {
        }

        public int iVersion
        {
            get
            {
                return this._iVersion;
            }
            set
            {
                this._iVersion = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // Plain Write with an int picks the int overload. Contrast this with the account ids
            // above, which use the UInt32 calls.
            protocolEncodeStream.Write(this.iVersion, 0);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iVersion = _is.Read(this.iVersion, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iVersion, l.ej(1628052546));
        }
    }

    /// <summary>
    /// Code row with three wire fields (name, code and change) plus a computed text property. Only
    /// the fChg setter raises PropertyChanged; the sName and sCode setters stay silent.
    /// </summary>
    public sealed class stCodeItem : LANBENOR.Core.Protocol.ProtocolStruct, System.ComponentModel.INotifyPropertyChanged
    {
        private string _sName = string.Empty;
        private string _sCode = string.Empty;
        /// <summary>
        /// Starts at zero, so sChangePct on a new object shows zero with no prefix.
        /// </summary>
        private float _fChg = (float)0.0;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public stCodeItem()
        {
        }

        /// <summary>
        /// Read-only and rebuilt from fChg on every get. It is neither stored nor serialized, and
        /// its setter-free form means it changes only through fChg.
        /// </summary>
        public string sChangePct
        {
            get
            {
                // A prefix from l.ej is added only when fChg is strictly positive, and the number
                // is then formatted with a format string from l.ej. float.ToString with a format
                // uses the current culture. For example, fChg = -1.5 gets no prefix and keeps its
                // own minus sign, and fChg = 0 also gets no prefix.
                return (this.fChg > 0f ? l.ej(1628046279) : string.Empty) + this.fChg.ToString(l.ej(1628107506));
            }
        }

        /// <summary>
        /// This setter raises no PropertyChanged, so views bound to sName see later changes only if
        /// something else raises the event.
        /// </summary>
        public string sName
        {
            get
            {
                return this._sName;
            }
            set
            {
                this._sName = value;
            }
        }

        /// <summary>
        /// Same as sName: a plain store with no notification.
        /// </summary>
        public string sCode
        {
            get
            {
                return this._sCode;
            }
            set
            {
                this._sCode = value;
            }
        }

        public float fChg
        {
            get
            {
                return this._fChg;
            }
            set
            {
                this._fChg = value;
                // Raised on every set, even when the value is unchanged. Since ReadFrom assigns
                // fChg through this setter, each decode raises one notification.
                this.OnPropertyChanged(l.ej(1628146879));
            }
        }

        /// <summary>
        /// Raises the event only when at least one handler is attached; with no handlers it does
        /// nothing. It is public, so outside code can raise a change for any property name.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            protocolEncodeStream.Write(this.sName, 0);
            protocolEncodeStream.Write(this.sCode, 1);
            // The float goes at index 2, after the two strings. The order and indices must match
            // ReadFrom.
            protocolEncodeStream.Write(this.fChg, 2);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sName = _is.Read(this.sName, 0, false);
            this.sCode = _is.Read(this.sCode, 1, false);
            // Going through the property here means decoding triggers the PropertyChanged raised
            // by the fChg setter.
            this.fChg = _is.Read(this.fChg, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.sName, l.ej(1628063546));
            protocolDisplayer.Display(this.sCode, l.ej(1628063243));
            protocolDisplayer.Display(this.fChg, l.ej(1628074234));
        }
    }

    /// <summary>
    /// Record mapping a strategy id to its name and label, at indices 0, 1 and 2.
    /// </summary>
    public sealed class stConfigFieldMap : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private int _iStrategyId = 0;
        private string _sStrategyName = string.Empty;
        private string _sLabel = string.Empty;

        public stConfigFieldMap()
        {
        }

        public int iStrategyId
        {
            get
            {
                return this._iStrategyId;
            }
            set
            {
                this._iStrategyId = value;
            }
        }

        public string sStrategyName
        {
            get
            {
                return this._sStrategyName;
            }
            set
            {
                this._sStrategyName = value;
            }
        }

        public string sLabel
        {
            get
            {
                return this._sLabel;
            }
            set
            {
                this._sLabel = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            protocolEncodeStream.Write(this.iStrategyId, 0);
            protocolEncodeStream.Write(this.sStrategyName, 1);
            protocolEncodeStream.Write(this.sLabel, 2);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iStrategyId = _is.Read(this.iStrategyId, 0, false);
            this.sStrategyName = _is.Read(this.sStrategyName, 1, false);
            this.sLabel = _is.Read(this.sLabel, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iStrategyId, l.ej(1628160277));
            protocolDisplayer.Display(this.sStrategyName, l.ej(1628052987));
            // Uses the same l.ej argument as the sLabel field in stLabel.Display.
            protocolDisplayer.Display(this.sLabel, l.ej(1628066847));
        }
    }

    /// <summary>
    /// Wraps a list of BullBearStarInfo at index 0.
    /// </summary>
    public sealed class stCustomName : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Defaults to null, not an empty list, so callers must check for null before enumerating a
        /// new or unset instance.
        /// </summary>
        private System.Collections.Generic.List<BullBearStarInfo> _vtName = null;

        public stCustomName()
        {
        }

        public System.Collections.Generic.List<BullBearStarInfo> vtName
        {
            get
            {
                return this._vtName;
            }
            set
            {
                this._vtName = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // The list is cast to ICollection<T> to pick the collection overload of the generic
            // Write.
            protocolEncodeStream.Write<BullBearStarInfo>((System.Collections.Generic.ICollection<BullBearStarInfo>)this.vtName, 0);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The current list is passed in, and whatever the read returns replaces the field.
            this.vtName = _is.Read<BullBearStarInfo>(this.vtName, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display<BullBearStarInfo>(this.vtName, l.ej(1628146862));
        }
    }

    /// <summary>
    /// Advice row with a star count and text on the wire, plus an image that exists only on the
    /// client.
    /// </summary>
    public sealed class stCustomOPAdvise : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// A WPF ImageSource that WriteTo, ReadFrom and Display all leave out. It is lost on any
        /// encode and decode round trip and must be set again after decoding.
        /// </summary>
        private System.Windows.Media.ImageSource _starImage = null;
        private int _iStarPoint = 0;
        private string _sAdvise = string.Empty;

        public stCustomOPAdvise()
        {
        }

        public System.Windows.Media.ImageSource StarImage
        {
            get
            {
                return this._starImage;
            }
            set
            {
                this._starImage = value;
            }
        }

        public int iStarPoint
        {
            get
            {
                return this._iStarPoint;
            }
            set
            {
                this._iStarPoint = value;
            }
        }

        public string sAdvise
        {
            get
            {
                return this._sAdvise;
            }
            set
            {
                this._sAdvise = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // Only iStarPoint at index 0 and sAdvise at index 1 are written.
            protocolEncodeStream.Write(this.iStarPoint, 0);
            protocolEncodeStream.Write(this.sAdvise, 1);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iStarPoint = _is.Read(this.iStarPoint, 0, false);
            this.sAdvise = _is.Read(this.sAdvise, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iStarPoint, l.ej(1628072732));
            protocolDisplayer.Display(this.sAdvise, l.ej(1628160210));
        }
    }

    /// <summary>
    /// Wraps a list of strings at index 0. The list defaults to null rather than empty.
    /// </summary>
    public sealed class stCustomReason : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private System.Collections.Generic.List<string> _vtsReason = null;

        public stCustomReason()
        {
        }

        public System.Collections.Generic.List<string> vtsReason
        {
            get
            {
                return this._vtsReason;
            }
            set
            {
                this._vtsReason = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            protocolEncodeStream.Write<string>((System.Collections.Generic.ICollection<string>)this.vtsReason, 0);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Whatever list the read returns replaces the field; the current list is passed in as
            // the first argument.
            this.vtsReason = _is.Read<string>(this.vtsReason, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display<string>(this.vtsReason, l.ej(1628146849));
        }
    }

    /// <summary>
    /// Signal row with a type and a day count on the wire, plus a SortOrder derived from both. All
    /// three setters raise PropertyChanged.
    /// </summary>
    public sealed class stCustomSigCaopan : LANBENOR.Core.Protocol.ProtocolStruct, System.ComponentModel.INotifyPropertyChanged
    {
        private int _iType;
        private int _iContinue;
        /// <summary>
        /// Not part of the wire data. It is set only by ReadFrom, through TransType, or by a
        /// caller, so an object built in code keeps 0 until one of these assigns it.
        /// </summary>
        private int _iSortOrder;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public stCustomSigCaopan()
        {
        }

        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public int SortOrder
        {
            get
            {
                return this._iSortOrder;
            }
            set
            {
                this._iSortOrder = value;
                // Raised on every set, even when the value is the same.
                this.OnPropertyChanged(l.ej(1628146833));
            }
        }

        public int iType
        {
            get
            {
                return this._iType;
            }
            set
            {
                this._iType = value;
                this.OnPropertyChanged(l.ej(1628063021));
            }
        }

        public int iContinueDays
        {
            get
            {
                return this._iContinue;
            }
            set
            {
                this._iContinue = value;
                this.OnPropertyChanged(l.ej(1628146817));
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // Only iType (index 0) and iContinueDays (index 1) are encoded; SortOrder is left out.
            protocolEncodeStream.Write(this.iType, 0);
            protocolEncodeStream.Write(this.iContinueDays, 1);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Both reads go through the notifying setters. One decode therefore raises three
            // notifications, in the order iType, iContinueDays, SortOrder.
            this.iType = _is.Read(this.iType, 0, false);
            this.iContinueDays = _is.Read(this.iContinueDays, 1, false);
            // This must run after both reads, because TransType uses iType and iContinueDays.
            // Placed earlier, it would compute from the values the object held before decoding.
            this.SortOrder = this.TransType();
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iType, l.ej(1628063021));
            protocolDisplayer.Display(this.iContinueDays, l.ej(1628146817));
        }

        /// <summary>
        /// Maps the type to a base value and subtracts the day count from it. Each tag gets its own
        /// band, and within a band more days give a smaller number.
        /// </summary>
        private int TransType()
        {
            // Fallback result for values that do not parse and for tags with no case.
            int num = 0;
            E_BULL_BEAR_SEC_TAG e_BULL_BEAR_SEC_TAG = E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_ORG;
            // iType is turned into decimal text and parsed as the enum. Enum.TryParse accepts
            // numeric text and succeeds even for numbers that name no member, so those values
            // reach the switch and end up in default.
            if (System.Enum.TryParse<E_BULL_BEAR_SEC_TAG>(this.iType.ToString(), out e_BULL_BEAR_SEC_TAG))
            {
                switch (e_BULL_BEAR_SEC_TAG)
                {
                    // The bases step down by 10000 per tag. For example, IND_RG with 3 days gives
                    // 990000.0 - 3 = 989997. Bands stay apart only while the day count is between
                    // 0 and 9999: 10000 days under IND_RG gives 980000, the same as CONTINUE_RED
                    // with 0 days.
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_RG:
                        // The subtraction is done in double and then cast to int. For int day
                        // counts in these ranges the result is exact.
                        return (int)(990000.0 - this.iContinueDays);
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_DAY_CONTINUE_RED:
                        return (int)(980000.0 - this.iContinueDays);
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_DAY_RED2BLUE:
                        return (int)(970000.0 - this.iContinueDays);
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_DAY_CONTINUE_BLUE:
                        return (int)(960000.0 - this.iContinueDays);
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_BULL:
                        return (int)(950000.0 - this.iContinueDays);
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_CONTINUE_BULL:
                        return (int)(940000.0 - this.iContinueDays);
                    // The two tags share one base, so rows with either tag are ordered only by
                    // their day count.
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_CONTINUE_BULL_PLUS:
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_PC_CONTINUE_BULL_PLUS:
                        return (int)(930000.0 - this.iContinueDays);
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_CONTINUE_BULL_MINUS:
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_PC_CONTINUE_BULL_MINUS:
                        return (int)(920000.0 - this.iContinueDays);
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_BEAR:
                        return (int)(910000.0 - this.iContinueDays);
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_CONTINUE_BEAR:
                        return (int)(900000.0 - this.iContinueDays);
                    // These two cases skip 890000 and use plain int arithmetic. For int inputs
                    // this gives the same results as the double branches above.
                    case E_BULL_BEAR_SEC_TAG.E_DUO_KONG_SEC_COMB3_BUY:
                        return 880000 - this.iContinueDays;
                    case E_BULL_BEAR_SEC_TAG.E_DUO_KONG_SEC_COMB3_SELL:
                        return 870000 - this.iContinueDays;
                    // Tags without a case return 0. That sits below every band as long as the day
                    // count stays under 870000.
                    default:
                        return num;
                }
            }
            else
                return num;
        }
    }

    /// <summary>
    /// Record tying a field key and a display name to a numeric id, at indices 0, 1 and 2.
    /// </summary>
    public sealed class stFieldMap : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private string _sFieldKey = string.Empty;
        private string _sFieldName = string.Empty;
        private int _iFieldId = 0;

        public stFieldMap()
        {
        }

        public string sFieldKey
        {
            get
            {
                return this._sFieldKey;
            }
            set
            {
                this._sFieldKey = value;
            }
        }

        public string sFieldName
        {
            get
            {
                return this._sFieldName;
            }
            set
            {
                this._sFieldName = value;
            }
        }

        public int iFieldId
        {
            get
            {
                return this._iFieldId;
            }
            set
            {
                this._iFieldId = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            protocolEncodeStream.Write(this.sFieldKey, 0);
            protocolEncodeStream.Write(this.sFieldName, 1);
            // The int id is written last, at index 2, after the two strings; ReadFrom reads it in
            // the same position.
            protocolEncodeStream.Write(this.iFieldId, 2);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sFieldKey = _is.Read(this.sFieldKey, 0, false);
            this.sFieldName = _is.Read(this.sFieldName, 1, false);
            this.iFieldId = _is.Read(this.iFieldId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.sFieldKey, l.ej(1628147565));
            protocolDisplayer.Display(this.sFieldName, l.ej(1628147549));
            protocolDisplayer.Display(this.iFieldId, l.ej(1628055923));
        }
    }

    /// <summary>
    /// Label text with its colour, both plain strings at indices 0 and 1.
    /// </summary>
    public sealed class stLabel : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private string _sLabel = string.Empty;
        private string _sLabelColor = string.Empty;

        public stLabel()
        {
        }

        public string sLabel
        {
            get
            {
                return this._sLabel;
            }
            set
            {
                this._sLabel = value;
            }
        }

        public string sLabelColor
        {
            get
            {
                return this._sLabelColor;
            }
            set
            {
                this._sLabelColor = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream protocolEncodeStream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            protocolEncodeStream.Write(this.sLabel, 0);
            protocolEncodeStream.Write(this.sLabelColor, 1);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sLabel = _is.Read(this.sLabel, 0, false);
            this.sLabelColor = _is.Read(this.sLabelColor, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.sLabel, l.ej(1628066847));
            // Display shows the two values in the same order as they appear on the wire.
            protocolDisplayer.Display(this.sLabelColor, l.ej(1628147532));
        }
    }
}
