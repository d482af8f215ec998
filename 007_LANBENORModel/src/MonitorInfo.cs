/*
 * Defines the tagged protocol records for monitor events. MonitorItem is one event record.
 * MonitorPushReq carries a single item, and MonitorPushRsp answers it with a return code and a
 * message. MonitorQueryReq asks for items by code, type, row range, time and block type, and
 * MonitorQueryRsp returns them as a list. Every class serializes itself through WriteTo, rebuilds
 * itself through ReadFrom and prints itself through Display, and all three walk the same fields in
 * the same tag order. MonitorItem also exposes read-only views computed from its wire fields, and
 * neither these views nor staticBuyList pass through the stream methods.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// One monitor record. The ten properties from sDtSecCode to eBlockType are backed by private
    /// fields and go on the wire under tags 0 through 9. Everything declared after eBlockType lives
    /// only on the object.
    /// </summary>
    public sealed class MonitorItem : ProtocolStruct
    {

        /// <summary>
        /// Leaves every field at its initializer: the two strings are empty, the numbers are zero,
        /// and vBlockInfo and mTag are null.
        /// </summary>
        public MonitorItem()
        {
        }

        /// <summary>
        /// Tag 0. The secCode view returns this value, as does citiaoParam.secCode, since
        /// citiaoParam is the record itself.
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return this.jsu;
            }
            set
            {
                this.jsu = value;
            }
        }

        public string sSecName
        {
            get
            {
                return this.jsv;
            }
            set
            {
                this.jsv = value;
            }
        }

        /// <summary>
        /// Tag 2. The date view reads it as eight digits in yyyyMMdd form after zero-padding.
        /// </summary>
        public int iDate
        {
            get
            {
                return this.jsw;
            }
            set
            {
                this.jsw = value;
            }
        }

        /// <summary>
        /// Tag 3. The date view reads it as six digits in HHmmss form, so 93000 is padded to
        /// "093000" and means 09:30:00.
        /// </summary>
        public int iTime
        {
            get
            {
                return this.jsx;
            }
            set
            {
                this.jsx = value;
            }
        }

        public int eMonitorType
        {
            get
            {
                return this.jsy;
            }
            set
            {
                this.jsy = value;
            }
        }

        public int iRatio
        {
            get
            {
                return this.jsz;
            }
            set
            {
                this.jsz = value;
            }
        }

        public long lVal
        {
            get
            {
                return this.jta;
            }
            set
            {
                this.jta = value;
            }
        }

        /// <summary>
        /// Tag 7. It is null on a new record, and limitReason handles both a null list and null
        /// vBlockDTCode lists inside it.
        /// </summary>
        public List<BlockInfo> vBlockInfo
        {
            get
            {
                return this.jtb;
            }
            set
            {
                this.jtb = value;
            }
        }

        /// <summary>
        /// Tag 8, an int-to-int map that is null until assigned or decoded.
        /// </summary>
        public Dictionary<int, int> mTag
        {
            get
            {
                return this.jtc;
            }
            set
            {
                this.jtc = value;
            }
        }

        public int eBlockType
        {
            get
            {
                return this.jtd;
            }
            set
            {
                this.jtd = value;
            }
        }

        // The names the limit-up tooltip (015) reads; derived from the fields above, not sent.
        public string secCode => sDtSecCode;

        public string secName => sSecName;

        /// <summary>iDate (yyyyMMdd) with iTime (HHmmss); null when they are no time.</summary>
        public System.DateTime? date
        {
            // Pads iDate to eight digits and iTime to six, joins them, and parses the result
            // exactly against yyyyMMddHHmmss with the current culture. A zero iDate gives
            // "00000000", which has no valid month, so the result is null. An iTime of 1000000
            // formats to seven digits, making the string longer than the pattern, so that also
            // gives null, as does any negative value because of its minus sign.
            get
            {
                System.DateTime time;
                return System.DateTime.TryParseExact(iDate.ToString("00000000") + iTime.ToString("000000"), "yyyyMMddHHmmss",
                    null, System.Globalization.DateTimeStyles.None, out time) ? time : null;
            }
        }

        /// <summary>The plates the record names (vBlockInfo), joined by "、".</summary>
        public string limitReason => vBlockInfo == null ? string.Empty
            : string.Join("、", System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(System.Linq.Enumerable.SelectMany(vBlockInfo,
                b => b.vBlockDTCode ?? new List<PlateInfo>()), p => !string.IsNullOrEmpty(p.sPlateName)), p => p.sPlateName));

        /// <summary>Buy notes of the record; this version's record carries none.</summary>
        public List<string> staticBuyList { get; set; }

        /// <summary>The record's parameters (secCode): the record itself in this version.</summary>
        public MonitorItem citiaoParam => this;

        /// <summary>
        /// Writes the ten wire fields under tags 0 to 9 through a stream built on es. The numbers
        /// are literals and must stay identical to those in ReadFrom, because each field is read
        /// back by its number. A new field needs an unused number such as 10.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.iDate, 2);
            _os.Write(this.iTime, 3);
            _os.Write(this.eMonitorType, 4);
            _os.Write(this.iRatio, 5);
            _os.Write(this.lVal, 6);
            // The list and the map go through generic overloads that name their element types,
            // with BlockInfo for the list and int, int for the map.
            _os.Write<BlockInfo>(this.vBlockInfo, 7);
            _os.Write<int, int>(this.mTag, 8);
            _os.Write(this.eBlockType, 9);
        }

        /// <summary>
        /// Rebuilds the record tag by tag in the same order as WriteTo. Each call receives the
        /// field's current value along with its tag, and the returned value replaces the field.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.iDate = _is.Read(this.iDate, 2, false);
            this.iTime = _is.Read(this.iTime, 3, false);
            this.eMonitorType = _is.Read(this.eMonitorType, 4, false);
            this.iRatio = _is.Read(this.iRatio, 5, false);
            this.lVal = _is.Read(this.lVal, 6, false);
            this.vBlockInfo = _is.Read<BlockInfo>(this.vBlockInfo, 7, false);
            this.mTag = _is.Read<int, int>(this.mTag, 8, false);
            this.eBlockType = _is.Read(this.eBlockType, 9, false);
        }

        /// <summary>
        /// Prints each wire field at the given nesting level, labelled with its property name, in
        /// tag order. The derived views are not printed.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.iDate, "iDate");
            _ds.Display(this.iTime, "iTime");
            _ds.Display(this.eMonitorType, "eMonitorType");
            _ds.Display(this.iRatio, "iRatio");
            _ds.Display(this.lVal, "lVal");
            _ds.Display<BlockInfo>(this.vBlockInfo, "vBlockInfo");
            _ds.Display<int, int>(this.mTag, "mTag");
            _ds.Display(this.eBlockType, "eBlockType");
        }

        /// <summary>
        /// Starting empty rather than null means sDtSecCode and secCode are non-null on a new
        /// record.
        /// </summary>
        private string jsu = string.Empty;

        private string jsv = "";

        private int jsw;

        private int jsx;

        private int jsy;

        private int jsz;

        private long jta;

        /// <summary>
        /// Null by default; limitReason checks for this before flattening.
        /// </summary>
        private List<BlockInfo> jtb;

        private Dictionary<int, int> jtc;

        private int jtd;
    }
    /// <summary>
    /// Request that nests exactly one MonitorItem under tag 0.
    /// </summary>
    public sealed class MonitorPushReq : ProtocolStruct
    {

        public MonitorPushReq()
        {
        }

        public MonitorItem stMonitorItem
        {
            get
            {
                return this.jte;
            }
            set
            {
                this.jte = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stMonitorItem, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the scalar fields elsewhere, the nested item is read with the overload that
            // takes only its type and tag, not its current value.
            this.stMonitorItem = _is.Read<MonitorItem>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the nested item under the label "stMonitorItem" at the given level.
            new ProtocolDisplayer(_os, _level).Display<MonitorItem>(this.stMonitorItem, "stMonitorItem");
        }

        private MonitorItem jte;
    }
    /// <summary>
    /// Reply to a push, holding a return code at tag 0 and a message at tag 1. The message starts
    /// as an empty string.
    /// </summary>
    public sealed class MonitorPushRsp : ProtocolStruct
    {

        public MonitorPushRsp()
        {
        }

        public int iRetCode
        {
            get
            {
                return this.jtf;
            }
            set
            {
                this.jtf = value;
            }
        }

        public string sRetMsg
        {
            get
            {
                return this.jtg;
            }
            set
            {
                this.jtg = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }

        private int jtf;

        private string jtg = "";
    }
    /// <summary>
    /// Query request with a code list and a type list at tags 0 and 1, two row integers at tags 2
    /// and 3, a time at tag 4 and a block type at tag 5.
    /// </summary>
    public sealed class MonitorQueryReq : ProtocolStruct
    {

        public MonitorQueryReq()
        {
        }

        /// <summary>
        /// Null by default. It is written at tag 0 through the list-of-string overload.
        /// </summary>
        public List<string> vDtCode
        {
            get
            {
                return this.jth;
            }
            set
            {
                this.jth = value;
            }
        }

        public List<int> vMonitorType
        {
            get
            {
                return this.jti;
            }
            set
            {
                this.jti = value;
            }
        }

        /// <summary>
        /// No range check happens here, so zero or negative values are encoded as they are.
        /// </summary>
        public int iBeginRow
        {
            get
            {
                return this.jtj;
            }
            set
            {
                this.jtj = value;
            }
        }

        public int iRows
        {
            get
            {
                return this.jtk;
            }
            set
            {
                this.jtk = value;
            }
        }

        /// <summary>
        /// Its backing field jtl starts at 235959000, so a request that never sets iTime sends that
        /// value rather than zero.
        /// </summary>
        public int iTime
        {
            get
            {
                return this.jtl;
            }
            set
            {
                this.jtl = value;
            }
        }

        public int eBlockType
        {
            get
            {
                return this.jtm;
            }
            set
            {
                this.jtm = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<string>(this.vDtCode, 0);
            _os.Write<int>(this.vMonitorType, 1);
            _os.Write(this.iBeginRow, 2);
            _os.Write(this.iRows, 3);
            _os.Write(this.iTime, 4);
            _os.Write(this.eBlockType, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vDtCode = _is.Read<string>(this.vDtCode, 0, false);
            this.vMonitorType = _is.Read<int>(this.vMonitorType, 1, false);
            this.iBeginRow = _is.Read(this.iBeginRow, 2, false);
            this.iRows = _is.Read(this.iRows, 3, false);
            this.iTime = _is.Read(this.iTime, 4, false);
            this.eBlockType = _is.Read(this.eBlockType, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(this.vDtCode, "vDtCode");
            _ds.Display<int>(this.vMonitorType, "vMonitorType");
            _ds.Display(this.iBeginRow, "iBeginRow");
            _ds.Display(this.iRows, "iRows");
            _ds.Display(this.iTime, "iTime");
            _ds.Display(this.eBlockType, "eBlockType");
        }

        private List<string> jth;

        private List<int> jti;

        private int jtj;

        private int jtk;

        private int jtl = 235959000;

        private int jtm;
    }
    /// <summary>
    /// Query reply with a return code, a message and a list of MonitorItem records. These are the
    /// same type that MonitorPushReq carries one at a time.
    /// </summary>
    public sealed class MonitorQueryRsp : ProtocolStruct
    {

        public MonitorQueryRsp()
        {
        }

        public int iRetCode
        {
            get
            {
                return this.jtn;
            }
            set
            {
                this.jtn = value;
            }
        }

        public string sRetMsg
        {
            get
            {
                return this.jto;
            }
            set
            {
                this.jto = value;
            }
        }

        public List<MonitorItem> vMonitorItem
        {
            get
            {
                return this.jtp;
            }
            set
            {
                this.jtp = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
            _os.Write<MonitorItem>(this.vMonitorItem, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
            // The list is read through the generic overload with MonitorItem as its element type,
            // passing the current list along with tag 2.
            this.vMonitorItem = _is.Read<MonitorItem>(this.vMonitorItem, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
            _ds.Display<MonitorItem>(this.vMonitorItem, "vMonitorItem");
        }

        private int jtn;

        private string jto = string.Empty;

        /// <summary>
        /// Null on a new instance until it is assigned or decoded.
        /// </summary>
        private List<MonitorItem> jtp;
    }
}
