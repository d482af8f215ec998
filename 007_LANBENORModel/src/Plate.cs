/*
 * Defines the plate, plugin, play-token and comment-queue message types. Each one is a
 * ProtocolStruct that holds its data in plain properties and repeats one pattern. WriteTo encodes
 * each property under a fixed numeric tag through a ProtocolEncodeStream built over the given
 * stream. ReadFrom reads the same tags from a ProtocolDecodeStream and assigns the results back to
 * the properties. Display writes each value with its name into a StringBuilder at a given level.
 * Tag numbers are the contract between WriteTo and ReadFrom, so the two must always change
 * together; nested structs and lists are passed straight to the stream, which is how a response
 * can carry items such as PlateQuoteDesc.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// Pairs a SecSimpleDesc with one Single value, encoded under tags 0 and 1 respectively.
    /// </summary>
    public sealed class PlateMsgItem : ProtocolStruct
    {
        private SecSimpleDesc _stSec;
        private Single _fUpPct;

        /// <summary>
        /// The empty constructor leaves every field at its declared initializer or type default, so
        /// fUpPct starts at 0 until it is set or read.
        /// </summary>
        public PlateMsgItem() { }

        /// <summary>
        /// Setters in this file store the value as given, with no checks or copying, so WriteTo
        /// encodes whatever was last assigned.
        /// </summary>
        public SecSimpleDesc stSec
        {
            get { return this._stSec; }
            set
            {
                this._stSec = value;
            }
        }
        public Single fUpPct
        {
            get { return this._fUpPct; }
            set
            {
                this._fUpPct = value;
            }
        }

        /// <summary>
        /// Writes stSec under tag 0 and fUpPct under tag 1; ReadFrom looks up the same two numbers,
        /// so renumbering either one here alone breaks decoding of data encoded the other way.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.stSec, 0);
            os.Write(this.fUpPct, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Nested structs use the generic Read<T> overload, which takes only the tag and the
            // flag, while scalar fields such as fUpPct pass their current value as the first
            // argument.
            stSec = _is.Read<SecSimpleDesc>(0, false);
            fUpPct = _is.Read(fUpPct, 1, false);
        }

        /// <summary>
        /// Appends each field with its property name at the given level; the ProtocolDisplayer does
        /// the formatting, so this method only fixes which fields appear and in what order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.stSec, "stSec");
            ds.Display(this.fUpPct, "fUpPct");
        }
    }
    /// <summary>
    /// One quote row for a plate: two identifying strings, a head name, Single prices and amounts,
    /// an Int64 volume, two Int32 fields and a nested SecAttr, encoded under tags 0 through 13.
    /// </summary>
    public sealed class PlateQuoteDesc : ProtocolStruct
    {
        private Single _fClose;
        private Single _fNow;
        private Int64 _lVolume;
        private Single _fAmout;
        private Single _fFhsl;
        private Single _fHeadNow;
        private Single _fHeadClose;
        private Single _fYclose;
        private Int32 _iTpFlag;
        private SecAttr _stSecAttr;
        private Int32 _eSecStatus;

        /// <summary>
        /// The three string fields start as empty strings rather than null, so an instance that is
        /// never filled still writes and displays empty text for them.
        /// </summary>
        private String _sDtSecCode = string.Empty;
        private String _sSecName = string.Empty;
        private String _sHeadName = string.Empty;

        public PlateQuoteDesc() { }

        /// <summary>
        /// Assigning null here replaces the empty-string default, and that null is then what
        /// WriteTo passes to the encoder.
        /// </summary>
        public String sDtSecCode
        {
            get { return this._sDtSecCode; }
            set
            {
                this._sDtSecCode = value;
            }
        }
        public String sSecName
        {
            get { return this._sSecName; }
            set
            {
                this._sSecName = value;
            }
        }
        public Single fClose
        {
            get { return this._fClose; }
            set
            {
                this._fClose = value;
            }
        }
        public Single fNow
        {
            get { return this._fNow; }
            set
            {
                this._fNow = value;
            }
        }
        public Int64 lVolume
        {
            get { return this._lVolume; }
            set
            {
                this._lVolume = value;
            }
        }
        public Single fAmout
        {
            get { return this._fAmout; }
            set
            {
                this._fAmout = value;
            }
        }
        public Single fFhsl
        {
            get { return this._fFhsl; }
            set
            {
                this._fFhsl = value;
            }
        }
        public String sHeadName
        {
            get { return this._sHeadName; }
            set
            {
                this._sHeadName = value;
            }
        }
        public Single fHeadNow
        {
            get { return this._fHeadNow; }
            set
            {
                this._fHeadNow = value;
            }
        }
        public Single fHeadClose
        {
            get { return this._fHeadClose; }
            set
            {
                this._fHeadClose = value;
            }
        }
        public Single fYclose
        {
            get { return this._fYclose; }
            set
            {
                this._fYclose = value;
            }
        }
        public Int32 iTpFlag
        {
            get { return this._iTpFlag; }
            set
            {
                this._iTpFlag = value;
            }
        }
        public SecAttr stSecAttr
        {
            get { return this._stSecAttr; }
            set
            {
                this._stSecAttr = value;
            }
        }
        public Int32 eSecStatus
        {
            get { return this._eSecStatus; }
            set
            {
                this._eSecStatus = value;
            }
        }

        /// <summary>
        /// Tags run 0 to 13 in the order the properties are declared, not the order of the backing
        /// fields above; a new field would take tag 14 in both this method and ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sDtSecCode, 0);
            os.Write(this.sSecName, 1);
            os.Write(this.fClose, 2);
            os.Write(this.fNow, 3);
            os.Write(this.lVolume, 4);
            os.Write(this.fAmout, 5);
            os.Write(this.fFhsl, 6);
            os.Write(this.sHeadName, 7);
            os.Write(this.fHeadNow, 8);
            os.Write(this.fHeadClose, 9);
            os.Write(this.fYclose, 10);
            os.Write(this.iTpFlag, 11);
            os.Write(this.stSecAttr, 12);
            os.Write(this.eSecStatus, 13);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the property's current value and the same tag WriteTo used, then
            // stores the result back, so every field is overwritten in turn from tag 0 to 13.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fClose = _is.Read(fClose, 2, false);
            fNow = _is.Read(fNow, 3, false);
            lVolume = _is.Read(lVolume, 4, false);
            fAmout = _is.Read(fAmout, 5, false);
            fFhsl = _is.Read(fFhsl, 6, false);
            sHeadName = _is.Read(sHeadName, 7, false);
            fHeadNow = _is.Read(fHeadNow, 8, false);
            fHeadClose = _is.Read(fHeadClose, 9, false);
            fYclose = _is.Read(fYclose, 10, false);
            iTpFlag = _is.Read(iTpFlag, 11, false);
            // stSecAttr is the only nested struct in this type, so it alone goes through
            // Read<SecAttr> without a current value.
            stSecAttr = _is.Read<SecAttr>(12, false);
            eSecStatus = _is.Read(eSecStatus, 13, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Display order matches the tag order of WriteTo, which keeps a dumped instance easy
            // to line up against the encoded fields.
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.sDtSecCode, "sDtSecCode");
            ds.Display(this.sSecName, "sSecName");
            ds.Display(this.fClose, "fClose");
            ds.Display(this.fNow, "fNow");
            ds.Display(this.lVolume, "lVolume");
            ds.Display(this.fAmout, "fAmout");
            ds.Display(this.fFhsl, "fFhsl");
            ds.Display(this.sHeadName, "sHeadName");
            ds.Display(this.fHeadNow, "fHeadNow");
            ds.Display(this.fHeadClose, "fHeadClose");
            ds.Display(this.fYclose, "fYclose");
            ds.Display(this.iTpFlag, "iTpFlag");
            ds.Display(this.stSecAttr, "stSecAttr");
            ds.Display(this.eSecStatus, "eSecStatus");
        }
    }

    /// <summary>
    /// Request built from six Int32 parameters at tags 0 to 5 plus a byte array at tag 6.
    /// </summary>
    public sealed class PlateQuoteReq : ProtocolStruct
    {
        private Int32 _ePlateQuoteReqType;
        private Int32 _iColype;
        private Int32 _iStartxh;
        private Int32 _iWantnum;
        private Int32 _ePlateQuoteSortType;
        private Int32 _eMarketType;
        /// <summary>
        /// Unlike the string fields, vGuid has no initializer, so it is null until it is set or
        /// read.
        /// </summary>
        private byte[] _vGuid;

        public PlateQuoteReq() { }

        public Int32 ePlateQuoteReqType
        {
            get { return this._ePlateQuoteReqType; }
            set
            {
                this._ePlateQuoteReqType = value;
            }
        }
        public Int32 iColype
        {
            get { return this._iColype; }
            set
            {
                this._iColype = value;
            }
        }
        public Int32 iStartxh
        {
            get { return this._iStartxh; }
            set
            {
                this._iStartxh = value;
            }
        }
        public Int32 iWantnum
        {
            get { return this._iWantnum; }
            set
            {
                this._iWantnum = value;
            }
        }
        public Int32 ePlateQuoteSortType
        {
            get { return this._ePlateQuoteSortType; }
            set
            {
                this._ePlateQuoteSortType = value;
            }
        }
        public Int32 eMarketType
        {
            get { return this._eMarketType; }
            set
            {
                this._eMarketType = value;
            }
        }
        public byte[] vGuid
        {
            get { return this._vGuid; }
            set
            {
                this._vGuid = value;
            }
        }

        /// <summary>
        /// The six Int32 fields go out at tags 0 through 5 and vGuid last at tag 6; the byte array
        /// uses its own Write overload, picked by its C# type.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.ePlateQuoteReqType, 0);
            os.Write(this.iColype, 1);
            os.Write(this.iStartxh, 2);
            os.Write(this.iWantnum, 3);
            os.Write(this.ePlateQuoteSortType, 4);
            os.Write(this.eMarketType, 5);
            os.Write(this.vGuid, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ePlateQuoteReqType = _is.Read(ePlateQuoteReqType, 0, false);
            iColype = _is.Read(iColype, 1, false);
            iStartxh = _is.Read(iStartxh, 2, false);
            iWantnum = _is.Read(iWantnum, 3, false);
            ePlateQuoteSortType = _is.Read(ePlateQuoteSortType, 4, false);
            eMarketType = _is.Read(eMarketType, 5, false);
            // vGuid is read like a scalar, with its current value passed in, even though it is an
            // array.
            vGuid = _is.Read(vGuid, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.ePlateQuoteReqType, "ePlateQuoteReqType");
            ds.Display(this.iColype, "iColype");
            ds.Display(this.iStartxh, "iStartxh");
            ds.Display(this.iWantnum, "iWantnum");
            ds.Display(this.ePlateQuoteSortType, "ePlateQuoteSortType");
            ds.Display(this.eMarketType, "eMarketType");
            ds.Display(this.vGuid, "vGuid");
        }
    }
    /// <summary>
    /// Response holding a list of PlateQuoteDesc rows and an Int32 count stored separately from the
    /// list.
    /// </summary>
    public sealed class PlateQuoteRsp : ProtocolStruct
    {
        /// <summary>
        /// The list field has no initializer, so it is null until assigned or read; nothing here
        /// ties iCount to its length.
        /// </summary>
        private List<PlateQuoteDesc> _vPlateQuoteDesc;
        private Int32 _iCount;

        public PlateQuoteRsp() { }

        public List<PlateQuoteDesc> vPlateQuoteDesc
        {
            get { return this._vPlateQuoteDesc; }
            set
            {
                this._vPlateQuoteDesc = value;
            }
        }
        public Int32 iCount
        {
            get { return this._iCount; }
            set
            {
                this._iCount = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.vPlateQuoteDesc, 0);
            // iCount is written under tag 200, not 1, and ReadFrom also reads tag 200; tags 1 to
            // 199 are unused in this struct, so a new field can take one of them without clashing.
            os.Write(this.iCount, 200);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list read passes the current list value as well as the tag; the element type
            // PlateQuoteDesc comes from the list's generic type.
            vPlateQuoteDesc = _is.Read(vPlateQuoteDesc, 0, false);
            iCount = _is.Read(iCount, 200, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.vPlateQuoteDesc, "vPlateQuoteDesc");
            ds.Display(this.iCount, "iCount");
        }
    }
    /// <summary>
    /// An Int32 at tag 0 followed by a list of PlateInfo at tag 1.
    /// </summary>
    public sealed class PlateResult : ProtocolStruct
    {
        private Int32 _iRet;
        /// <summary>
        /// The list field starts as null, as with the other list fields in this file.
        /// </summary>
        private List<PlateInfo> _vtPlateResultItem;

        public PlateResult() { }

        public Int32 iRet
        {
            get { return this._iRet; }
            set
            {
                this._iRet = value;
            }
        }
        public List<PlateInfo> vtPlateResultItem
        {
            get { return this._vtPlateResultItem; }
            set
            {
                this._vtPlateResultItem = value;
            }
        }

        /// <summary>
        /// iRet is written before the list, at tags 0 and 1, and ReadFrom reads the same pair.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.iRet, 0);
            os.Write(this.vtPlateResultItem, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRet = _is.Read(iRet, 0, false);
            vtPlateResultItem = _is.Read(vtPlateResultItem, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.iRet, "iRet");
            ds.Display(this.vtPlateResultItem, "vtPlateResultItem");
        }
    }
    /// <summary>
    /// One sort entry: an Int32 value at tag 0, a code string at tag 1 and a list of Int32 tags at
    /// tag 2.
    /// </summary>
    public sealed class PlateSortDesc : ProtocolStruct
    {
        private Int32 _iSortValue;
        private List<Int32> _vSecTag;

        /// <summary>
        /// sCode defaults to the empty string, while vSecTag has no initializer and starts null.
        /// </summary>
        private String _sCode = string.Empty;

        public PlateSortDesc() { }

        public Int32 iSortValue
        {
            get { return this._iSortValue; }
            set
            {
                this._iSortValue = value;
            }
        }
        public String sCode
        {
            get { return this._sCode; }
            set
            {
                this._sCode = value;
            }
        }
        public List<Int32> vSecTag
        {
            get { return this._vSecTag; }
            set
            {
                this._vSecTag = value;
            }
        }

        /// <summary>
        /// The three fields carry three different types, so each call selects a different Write
        /// overload while keeping the tags consecutive.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.iSortValue, 0);
            os.Write(this.sCode, 1);
            os.Write(this.vSecTag, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iSortValue = _is.Read(iSortValue, 0, false);
            sCode = _is.Read(sCode, 1, false);
            vSecTag = _is.Read(vSecTag, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.iSortValue, "iSortValue");
            ds.Display(this.sCode, "sCode");
            ds.Display(this.vSecTag, "vSecTag");
        }
    }
    /// <summary>
    /// Request carrying a market string at tag 0 and a list of code strings at tag 1.
    /// </summary>
    public sealed class PlateSortReq : ProtocolStruct
    {
        /// <summary>
        /// vCode starts null, so a request built without assigning it sends a null list under tag
        /// 1.
        /// </summary>
        private List<String> _vCode;

        private String _sMarketType = string.Empty;

        public PlateSortReq() { }

        public String sMarketType
        {
            get { return this._sMarketType; }
            set
            {
                this._sMarketType = value;
            }
        }
        public List<String> vCode
        {
            get { return this._vCode; }
            set
            {
                this._vCode = value;
            }
        }

        /// <summary>
        /// sMarketType goes first at tag 0 even though it is declared after vCode; only the tag
        /// numbers here and in ReadFrom have to agree.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sMarketType, 0);
            os.Write(this.vCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sMarketType = _is.Read(sMarketType, 0, false);
            vCode = _is.Read(vCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.sMarketType, "sMarketType");
            ds.Display(this.vCode, "vCode");
        }
    }
    /// <summary>
    /// Wraps a single list of PlateSortDesc under tag 0 and has no other fields.
    /// </summary>
    public sealed class PlateSortRsp : ProtocolStruct
    {
        private List<PlateSortDesc> _vPlateSortDesc;

        public PlateSortRsp() { }

        public List<PlateSortDesc> vPlateSortDesc
        {
            get { return this._vPlateSortDesc; }
            set
            {
                this._vPlateSortDesc = value;
            }
        }

        /// <summary>
        /// Each PlateSortDesc in the list is encoded through its own WriteTo, reached through the
        /// stream's list overload.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.vPlateSortDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vPlateSortDesc = _is.Read(vPlateSortDesc, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.vPlateSortDesc, "vPlateSortDesc");
        }
    }
    /// <summary>
    /// Static data for one plate: code and name strings at tags 0 and 1, a Single at tag 2 and a
    /// list of member code strings at tag 3.
    /// </summary>
    public sealed class PlateStaticInfo : ProtocolStruct
    {
        private Single _fClose;
        /// <summary>
        /// The list starts null, while both string fields start empty.
        /// </summary>
        private List<String> _vPlateSecCodeList;

        private String _sDtSecCode = string.Empty;
        private String _sSecName = string.Empty;

        public PlateStaticInfo() { }

        public String sDtSecCode
        {
            get { return this._sDtSecCode; }
            set
            {
                this._sDtSecCode = value;
            }
        }
        public String sSecName
        {
            get { return this._sSecName; }
            set
            {
                this._sSecName = value;
            }
        }
        public Single fClose
        {
            get { return this._fClose; }
            set
            {
                this._fClose = value;
            }
        }
        public List<String> vPlateSecCodeList
        {
            get { return this._vPlateSecCodeList; }
            set
            {
                this._vPlateSecCodeList = value;
            }
        }

        /// <summary>
        /// Tags 0 to 3 follow the property declaration order; ReadFrom reads them in the same
        /// sequence.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sDtSecCode, 0);
            os.Write(this.sSecName, 1);
            os.Write(this.fClose, 2);
            os.Write(this.vPlateSecCodeList, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fClose = _is.Read(fClose, 2, false);
            vPlateSecCodeList = _is.Read(vPlateSecCodeList, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.sDtSecCode, "sDtSecCode");
            ds.Display(this.sSecName, "sSecName");
            ds.Display(this.fClose, "fClose");
            ds.Display(this.vPlateSecCodeList, "vPlateSecCodeList");
        }
    }
    /// <summary>
    /// Request pairing a byte array at tag 0 with a code string at tag 1. Tag numbers are scoped to
    /// each struct, so vGuid sits at 0 here but at 6 in PlateQuoteReq.
    /// </summary>
    public sealed class PlateStockListReq : ProtocolStruct
    {
        /// <summary>
        /// vGuid starts null, while sDtSecCode starts as an empty string.
        /// </summary>
        private byte[] _vGuid;

        private String _sDtSecCode = string.Empty;

        public PlateStockListReq() { }

        public byte[] vGuid
        {
            get { return this._vGuid; }
            set
            {
                this._vGuid = value;
            }
        }
        public String sDtSecCode
        {
            get { return this._sDtSecCode; }
            set
            {
                this._sDtSecCode = value;
            }
        }

        /// <summary>
        /// The byte array comes first here, the reverse of PlateQuoteReq, so code that handles both
        /// types cannot assume a shared layout.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.vGuid, 0);
            os.Write(this.sDtSecCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vGuid = _is.Read(vGuid, 0, false);
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.vGuid, "vGuid");
            ds.Display(this.sDtSecCode, "sDtSecCode");
        }
    }
    /// <summary>
    /// Response carrying only a list of SecSimpleQuote under tag 0.
    /// </summary>
    public sealed class PlateStockListRsp : ProtocolStruct
    {
        private List<SecSimpleQuote> _vSecSimpleQuote;

        public PlateStockListRsp() { }

        public List<SecSimpleQuote> vSecSimpleQuote
        {
            get { return this._vSecSimpleQuote; }
            set
            {
                this._vSecSimpleQuote = value;
            }
        }

        /// <summary>
        /// Encoding of each element is left to the stream's list overload and SecSimpleQuote's own
        /// WriteTo.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.vSecSimpleQuote, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vSecSimpleQuote = _is.Read(vSecSimpleQuote, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.vSecSimpleQuote, "vSecSimpleQuote");
        }
    }
    /// <summary>
    /// Request with a single string field at tag 0, which defaults to empty.
    /// </summary>
    public sealed class PlayTokenReq : ProtocolStruct
    {
        private String _sPlayId = string.Empty;

        public PlayTokenReq() { }

        public String sPlayId
        {
            get { return this._sPlayId; }
            set
            {
                this._sPlayId = value;
            }
        }

        /// <summary>
        /// With one field the wire form is just tag 0, so adding a field means choosing a new tag
        /// here and in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sPlayId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sPlayId = _is.Read(sPlayId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.sPlayId, "sPlayId");
        }
    }
    /// <summary>
    /// Response with a single string field at tag 0; it mirrors PlayTokenReq but uses its own field
    /// name.
    /// </summary>
    public sealed class PlayTokenRsp : ProtocolStruct
    {
        private String _sToken = string.Empty;

        public PlayTokenRsp() { }

        public String sToken
        {
            get { return this._sToken; }
            set
            {
                this._sToken = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sToken, 0);
        }

        /// <summary>
        /// If the read leaves the value unchanged, the empty-string default remains, because the
        /// current value is passed in.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sToken = _is.Read(sToken, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.sToken, "sToken");
        }
    }
    /// <summary>
    /// Plugin entry made of six strings, four Int32 fields and an Int64 size, encoded under tags 0
    /// through 10.
    /// </summary>
    public sealed class PluginItem : ProtocolStruct
    {
        private Int32 _iVersionCode;
        private Int64 _lFileSize;
        private Int32 _iType;
        private Int32 _iMatchMinVer;
        private Int32 _iMatchMaxVer;

        /// <summary>
        /// All six string fields default to empty; the numeric fields default to 0.
        /// </summary>
        private String _sFileName = string.Empty;
        private String _sPackName = string.Empty;
        private String _sShowName = string.Empty;
        private String _sDesc = string.Empty;
        private String _sDownloadUrl = string.Empty;
        private String _sMd5 = string.Empty;

        public PluginItem() { }

        public String sFileName
        {
            get { return this._sFileName; }
            set
            {
                this._sFileName = value;
            }
        }
        public String sPackName
        {
            get { return this._sPackName; }
            set
            {
                this._sPackName = value;
            }
        }
        public Int32 iVersionCode
        {
            get { return this._iVersionCode; }
            set
            {
                this._iVersionCode = value;
            }
        }
        public String sShowName
        {
            get { return this._sShowName; }
            set
            {
                this._sShowName = value;
            }
        }
        public String sDesc
        {
            get { return this._sDesc; }
            set
            {
                this._sDesc = value;
            }
        }
        public Int64 lFileSize
        {
            get { return this._lFileSize; }
            set
            {
                this._lFileSize = value;
            }
        }
        public String sDownloadUrl
        {
            get { return this._sDownloadUrl; }
            set
            {
                this._sDownloadUrl = value;
            }
        }
        public String sMd5
        {
            get { return this._sMd5; }
            set
            {
                this._sMd5 = value;
            }
        }
        public Int32 iType
        {
            get { return this._iType; }
            set
            {
                this._iType = value;
            }
        }
        public Int32 iMatchMinVer
        {
            get { return this._iMatchMinVer; }
            set
            {
                this._iMatchMinVer = value;
            }
        }
        public Int32 iMatchMaxVer
        {
            get { return this._iMatchMaxVer; }
            set
            {
                this._iMatchMaxVer = value;
            }
        }

        /// <summary>
        /// String and numeric properties alternate across tags 0 to 10, and each call picks the
        /// Write overload for the property's C# type; changing a property's type changes how its
        /// tag is encoded even if the number stays the same.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sFileName, 0);
            os.Write(this.sPackName, 1);
            os.Write(this.iVersionCode, 2);
            os.Write(this.sShowName, 3);
            os.Write(this.sDesc, 4);
            os.Write(this.lFileSize, 5);
            os.Write(this.sDownloadUrl, 6);
            os.Write(this.sMd5, 7);
            os.Write(this.iType, 8);
            os.Write(this.iMatchMinVer, 9);
            os.Write(this.iMatchMaxVer, 10);
        }

        /// <summary>
        /// Reads tags 0 to 10 in the same order and with the same types as WriteTo; lFileSize at
        /// tag 5 is read as Int64 because its current value is an Int64.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sFileName = _is.Read(sFileName, 0, false);
            sPackName = _is.Read(sPackName, 1, false);
            iVersionCode = _is.Read(iVersionCode, 2, false);
            sShowName = _is.Read(sShowName, 3, false);
            sDesc = _is.Read(sDesc, 4, false);
            lFileSize = _is.Read(lFileSize, 5, false);
            sDownloadUrl = _is.Read(sDownloadUrl, 6, false);
            sMd5 = _is.Read(sMd5, 7, false);
            iType = _is.Read(iType, 8, false);
            iMatchMinVer = _is.Read(iMatchMinVer, 9, false);
            iMatchMaxVer = _is.Read(iMatchMaxVer, 10, false);
        }

        /// <summary>
        /// All eleven fields are listed in tag order under their property names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.sFileName, "sFileName");
            ds.Display(this.sPackName, "sPackName");
            ds.Display(this.iVersionCode, "iVersionCode");
            ds.Display(this.sShowName, "sShowName");
            ds.Display(this.sDesc, "sDesc");
            ds.Display(this.lFileSize, "lFileSize");
            ds.Display(this.sDownloadUrl, "sDownloadUrl");
            ds.Display(this.sMd5, "sMd5");
            ds.Display(this.iType, "iType");
            ds.Display(this.iMatchMinVer, "iMatchMinVer");
            ds.Display(this.iMatchMaxVer, "iMatchMaxVer");
        }
    }
    /// <summary>
    /// Holds a list of PluginItem at tag 0 and nothing else.
    /// </summary>
    public sealed class PluginList : ProtocolStruct
    {
        private List<PluginItem> _vItem;

        public PluginList() { }

        public List<PluginItem> vItem
        {
            get { return this._vItem; }
            set
            {
                this._vItem = value;
            }
        }

        /// <summary>
        /// Each PluginItem in the list is written through its own WriteTo, so a layout change in
        /// PluginItem also changes what this list carries.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.vItem, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vItem = _is.Read(vItem, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.vItem, "vItem");
        }
    }
    /// <summary>
    /// Wraps exactly one PoCommentReq at tag 0.
    /// </summary>
    public sealed class PoCommentQueueData : ProtocolStruct
    {
        private PoCommentReq _stPoCommentReq;

        public PoCommentQueueData() { }

        public PoCommentReq stPoCommentReq
        {
            get { return this._stPoCommentReq; }
            set
            {
                this._stPoCommentReq = value;
            }
        }

        /// <summary>
        /// The nested request is passed whole to the stream under tag 0.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.stPoCommentReq, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Uses the generic Read<PoCommentReq> overload, which takes only the tag and flag, as
            // for the other nested structs in this file.
            stPoCommentReq = _is.Read<PoCommentReq>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.stPoCommentReq, "stPoCommentReq");
        }
    }
}
