/*
 * Defines message structures for a tagged binary protocol, plus one in-memory holder class that
 * has no serialization. Each ProtocolStruct subclass keeps private backing fields behind get/set
 * properties and overrides three methods. ReadFrom pulls every field from a ProtocolDecodeStream
 * by numeric tag, WriteTo pushes the same fields to a ProtocolEncodeStream under the same tags,
 * and Display appends each field to a StringBuilder through a ProtocolDisplayer built for a
 * nesting level. Some structures embed others as a single value, a list or a string-keyed map, and
 * the element types defined here carry their own three overrides. CareSourceCache stands apart,
 * holding two strings and a callback.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Carries one security's row: a code, a name, five floats, an int status and a nested SecAttr,
    /// under tags 0 through 8. The encoding is fixed by the tag numbers used in ReadFrom and
    /// WriteTo, not by the order the fields are declared in below.
    /// </summary>
    public sealed class CapitalMainFlowDesc : ProtocolStruct
    {
        private float fChangeRate_;
        private float fChangeValue_;
        private float fNow_;
        private float fZljlr_;
        private float fZljzb_;
        /// <summary>
        /// Stored and sent as a plain int under tag 7, and nothing in this class restricts its
        /// range.
        /// </summary>
        private int eSecStatus_;
        /// <summary>
        /// Has no initializer, so it holds SecAttr's default until it is assigned or filled by
        /// ReadFrom.
        /// </summary>
        private SecAttr stSecAttr_;
        /// <summary>
        /// Both string fields start as string.Empty, so a newly built instance already has non-null
        /// text before ReadFrom runs.
        /// </summary>
        private string sDtSecCode_ = string.Empty;
        private string sSecName_ = string.Empty;

        public string sDtSecCode
        {
            get
            {
                return this.sDtSecCode_;
            }
            set
            {
                this.sDtSecCode_ = value;
            }
        }

        public string sSecName
        {
            get
            {
                return this.sSecName_;
            }
            set
            {
                this.sSecName_ = value;
            }
        }

        public float fNow
        {
            get
            {
                return this.fNow_;
            }
            set
            {
                      this.fNow_ = value;
            }
        }

        public float fChangeRate
        {
            get
            {
                return this.fChangeRate_;
            }
            set
            {
                this.fChangeRate_ = value;
            }
        }

        public float fChangeValue
        {
            get
            {
                return this.fChangeValue_;
            }
            set
            {
                this.fChangeValue_ = value;
            }
        }

        public float fZljlr
        {
            get
            {
                return this.fZljlr_;
            }
            set
            {
                this.fZljlr_ = value;
            }
        }

        public float fZljzb
        {
            get
            {
                return this.fZljzb_;
            }
            set
            {
                this.fZljzb_ = value;
            }
        }

        public int eSecStatus
        {
            get
            {
                return this.eSecStatus_;
            }
            set
            {
                this.eSecStatus_ = value;
            }
        }

        public SecAttr stSecAttr
        {
            get
            {
                return this.stSecAttr_;
            }
            set
            {
                this.stSecAttr_ = value;
            }
        }

        /// <summary>
        /// Appends the fields in tag order 0 to 8 through a ProtocolDisplayer created for this call
        /// from the caller's builder and level. The l.ej arguments for sDtSecCode and sSecName are
        /// the same ones CategoryHotStockDesc uses for its fields of those names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display(this.sDtSecCode, l.ej(1628065587u));
            displayer.Display(this.sSecName, l.ej(1628065405u));
            displayer.Display(this.fNow, l.ej(1628073376u));
            displayer.Display(this.fChangeRate, l.ej(1628077414u));
            displayer.Display(this.fChangeValue, l.ej(1628077396u));
            displayer.Display(this.fZljlr, l.ej(1628077377u));
            displayer.Display(this.fZljzb, l.ej(1628077364u));
            displayer.Display(this.eSecStatus, l.ej(1628077475u));
            // The nested SecAttr goes through the generic Display<SecAttr> overload, while the
            // scalar fields above use the non-generic overloads.
            displayer.Display<SecAttr>(this.stSecAttr, l.ej(1628077458u));
        }

        /// <summary>
        /// Each scalar field is passed to Read together with its tag and a false flag, and the
        /// returned value replaces the field through its setter. These tags must stay identical to
        /// those in WriteTo. Renumbering either side alone would make encoded data decode into the
        /// wrong fields.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.fNow = _is.Read(this.fNow, 2, false);
            this.fChangeRate = _is.Read(this.fChangeRate, 3, false);
            this.fChangeValue = _is.Read(this.fChangeValue, 4, false);
            this.fZljlr = _is.Read(this.fZljlr, 5, false);
            this.fZljzb = _is.Read(this.fZljzb, 6, false);
            this.eSecStatus = _is.Read(this.eSecStatus, 7, false);
            // Unlike the calls above, this Read<SecAttr> call is not given the current stSecAttr,
            // only the tag and flag, so the field becomes whatever value the call returns.
            this.stSecAttr = _is.Read<SecAttr>(8, false);
        }

        /// <summary>
        /// Wraps es in a new ProtocolEncodeStream and writes the fields in ascending tag order 0 to
        /// 8, mirroring ReadFrom one for one.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);

            stream.Write(this.sDtSecCode, 0);
            stream.Write(this.sSecName, 1);
            stream.Write(this.fNow, 2);
            stream.Write(this.fChangeRate, 3);
            stream.Write(this.fChangeValue, 4);
            stream.Write(this.fZljlr, 5);
            stream.Write(this.fZljzb, 6);
            stream.Write(this.eSecStatus, 7);
            stream.Write(this.stSecAttr, 8);
        }
    }

    /// <summary>
    /// Request structure holding a list of security codes, two ints iStartxh and iWantnum, and a
    /// byte array vGuid, under tags 0 to 3.
    /// </summary>
    public sealed class CapitalMainFlowReq : ProtocolStruct
    {
        /// <summary>
        /// Neither the byte array nor the list has an initializer, so both stay null until they are
        /// assigned or read.
        /// </summary>
        private byte[] vGuid_;
        private List<string> vDtSecCode_;
        private int iStartxh_;
        private int iWantnum_;

        public List<string> vDtSecCode
        {
            get
            {
                return this.vDtSecCode_;
            }
            set
            {
                this.vDtSecCode_ = value;
            }
        }

        public int iStartxh
        {
            get
            {
                return this.iStartxh_;
            }
            set
            {
                this.iStartxh_ = value;
            }
        }

        public int iWantnum
        {
            get
            {
                return this.iWantnum_;
            }
            set
            {
                this.iWantnum_ = value;
            }
        }

        public byte[] vGuid
        {
            get
            {
                return this.vGuid_;
            }
            set
            {
                this.vGuid_ = value;
            }
        }

        /// <summary>
        /// Emits the fields in tag order (vDtSecCode 0, iStartxh 1, iWantnum 2, vGuid 3), which
        /// differs from the declaration order above where vGuid_ comes first. The tags decide the
        /// layout.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display<string>(this.vDtSecCode, l.ej(1628062474u));
            displayer.Display(this.iStartxh, l.ej(1628064928u));
            displayer.Display(this.iWantnum, l.ej(1628064913u));
            displayer.Display(this.vGuid, l.ej(1628065174u));
        }

        /// <summary>
        /// The list goes through the generic Read&lt;string&gt; overload and the byte array through
        /// its own overload. Each call gets the current value, its tag and the same false flag used
        /// in the other structures.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vDtSecCode = _is.Read<string>(this.vDtSecCode, 0, false);
            this.iStartxh = _is.Read(this.iStartxh, 1, false);
            this.iWantnum = _is.Read(this.iWantnum, 2, false);
            this.vGuid = _is.Read(this.vGuid, 3, false);
        }

        /// <summary>
        /// Writes the same four tags in the same order as ReadFrom. Changing the numbers here alone
        /// would make requests decode wrongly on the receiving side.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);

            stream.Write<string>(this.vDtSecCode, 0);
            stream.Write(this.iStartxh, 1);
            stream.Write(this.iWantnum, 2);
            stream.Write(this.vGuid, 3);
        }
    }

    /// <summary>
    /// Response wrapper with a single field: a list of CapitalMainFlowDesc rows under tag 0.
    /// </summary>
    public sealed class CapitalMainFlowRsp : ProtocolStruct
    {
        /// <summary>
        /// Has no initializer, so it is null until assigned or read.
        /// </summary>
        private List<CapitalMainFlowDesc> vCapitalMainFlowDesc_;

        public List<CapitalMainFlowDesc> vCapitalMainFlowDesc
        {
            get
            {
                return this.vCapitalMainFlowDesc_;
            }
            set
            {
                this.vCapitalMainFlowDesc_ = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<CapitalMainFlowDesc>(this.vCapitalMainFlowDesc, l.ej(1628077889u));
        }

        /// <summary>
        /// Tag 0 is the only tag at this level. Each list element is a CapitalMainFlowDesc with its
        /// own tags 0 to 8 nested inside.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vCapitalMainFlowDesc = _is.Read<CapitalMainFlowDesc>(this.vCapitalMainFlowDesc, 0, false);
        }

        /// <summary>
        /// Uses the generic Write&lt;CapitalMainFlowDesc&gt; list overload, matching the generic
        /// Read in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<CapitalMainFlowDesc>(this.vCapitalMainFlowDesc, 0);
        }
    }

    /// <summary>
    /// Holds six string values and a list of CapitalStructureDetail rows. The list sits at tag 4,
    /// between the strings. The top-level values are all strings, while each detail row carries
    /// iShareholderNumber as an int and fPerCapitaHoldings as a float, so any conversion between
    /// the two forms is left to callers.
    /// </summary>
    public sealed class CapitalStructure : ProtocolStruct
    {
        /// <summary>
        /// The only field without an initializer. It stays null until it is set or read, while the
        /// six strings start as string.Empty.
        /// </summary>
        private List<CapitalStructureDetail> vCapitalStructureDetail_;
        private string sEquity_ = string.Empty;
        private string sCirculationStock_ = string.Empty;
        private string sShareholderNumber_ = string.Empty;
        private string sPerCapitaHoldings_ = string.Empty;
        private string sDate_ = string.Empty;
        private string sFloatShare_ = string.Empty;

        public string sEquity
        {
            get
            {
                return this.sEquity_;
            }
            set
            {
                this.sEquity_ = value;
            }
        }

        public string sCirculationStock
        {
            get
            {
                return this.sCirculationStock_;
            }
            set
            {
                this.sCirculationStock_ = value;
            }
        }

        public string sShareholderNumber
        {
            get
            {
                return this.sShareholderNumber_;
            }
            set
            {
                this.sShareholderNumber_ = value;
            }
        }

        public string sPerCapitaHoldings
        {
            get
            {
                return this.sPerCapitaHoldings_;
            }
            set
            {
                this.sPerCapitaHoldings_ = value;
            }
        }

        public List<CapitalStructureDetail> vCapitalStructureDetail
        {
            get
            {
                return this.vCapitalStructureDetail_;
            }
            set
            {
                this.vCapitalStructureDetail_ = value;
            }
        }

        public string sDate
        {
            get
            {
                return this.sDate_;
            }
            set
            {
                this.sDate_ = value;
            }
        }

        public string sFloatShare
        {
            get
            {
                return this.sFloatShare_;
            }
            set
            {
                this.sFloatShare_ = value;
            }
        }

        /// <summary>
        /// Display order follows tag order 0 to 6, not the property order in the class, where
        /// vCapitalStructureDetail appears after sPerCapitaHoldings but before sDate.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display(this.sEquity, l.ej(1628077862u));
            displayer.Display(this.sCirculationStock, l.ej(1628077848u));
            displayer.Display(this.sShareholderNumber, l.ej(1628077824u));
            displayer.Display(this.sPerCapitaHoldings, l.ej(1628078055u));
            displayer.Display<CapitalStructureDetail>(this.vCapitalStructureDetail, l.ej(1628078030u));
            // Uses the same l.ej argument that CapitalStructureDetail.Display uses for its own
            // sDate.
            displayer.Display(this.sDate, l.ej(1628062214u));
            displayer.Display(this.sFloatShare, l.ej(1628078000u));
        }

        /// <summary>
        /// Tag 4 is the list, and sDate and sFloatShare follow at 5 and 6. Any new field needs a
        /// tag that is not already used, because shifting these numbers would put existing encoded
        /// data into the wrong fields.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sEquity = _is.Read(this.sEquity, 0, false);
            this.sCirculationStock = _is.Read(this.sCirculationStock, 1, false);
            this.sShareholderNumber = _is.Read(this.sShareholderNumber, 2, false);
            this.sPerCapitaHoldings = _is.Read(this.sPerCapitaHoldings, 3, false);
            // The generic list overload is given the current list, the tag and the false flag, and
            // its result replaces vCapitalStructureDetail.
            this.vCapitalStructureDetail = _is.Read<CapitalStructureDetail>(this.vCapitalStructureDetail, 4, false);
            this.sDate = _is.Read(this.sDate, 5, false);
            this.sFloatShare = _is.Read(this.sFloatShare, 6, false);
        }

        /// <summary>
        /// Writes tags 0 to 6 in the same sequence ReadFrom reads them, with the list between
        /// sPerCapitaHoldings and sDate.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);

            stream.Write(this.sEquity, 0);
            stream.Write(this.sCirculationStock, 1);
            stream.Write(this.sShareholderNumber, 2);
            stream.Write(this.sPerCapitaHoldings, 3);
            stream.Write<CapitalStructureDetail>(this.vCapitalStructureDetail, 4);
            stream.Write(this.sDate, 5);
            stream.Write(this.sFloatShare, 6);
        }
    }

    /// <summary>
    /// One element of CapitalStructure's list: a date string, an int and a float under tags 0, 1
    /// and 2.
    /// </summary>
    public sealed class CapitalStructureDetail : ProtocolStruct
    {
        /// <summary>
        /// The int and float default to 0 and the string to string.Empty until they are set or
        /// read.
        /// </summary>
        private int iShareholderNumber_;
        private float fPerCapitaHoldings_;
        private string sDate_ = string.Empty;

        public string sDate
        {
            get
            {
                return this.sDate_;
            }
            set
            {
                this.sDate_ = value;
            }
        }

        public int iShareholderNumber
        {
            get
            {
                return this.iShareholderNumber_;
            }
            set
            {
                this.iShareholderNumber_ = value;
            }
        }

        public float fPerCapitaHoldings
        {
            get
            {
                return this.fPerCapitaHoldings_;
            }
            set
            {
                this.fPerCapitaHoldings_ = value;
            }
        }

        /// <summary>
        /// Fields are shown in tag order: sDate, iShareholderNumber, fPerCapitaHoldings.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display(this.sDate, l.ej(1628062214u));
            displayer.Display(this.iShareholderNumber, l.ej(1628077982u));
            displayer.Display(this.fPerCapitaHoldings, l.ej(1628077957u));
        }

        /// <summary>
        /// Reads tags 0 to 2, each with the current value and a false flag, in the same order
        /// WriteTo writes them.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDate = _is.Read(this.sDate, 0, false);
            this.iShareholderNumber = _is.Read(this.iShareholderNumber, 1, false);
            this.fPerCapitaHoldings = _is.Read(this.fPerCapitaHoldings, 2, false);
        }

        /// <summary>
        /// Writes the three fields under tags 0, 1 and 2, mirroring ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);

            stream.Write(this.sDate, 0);
            stream.Write(this.iShareholderNumber, 1);
            stream.Write(this.fPerCapitaHoldings, 2);
        }
    }

    /// <summary>
    /// Plain holder, not a ProtocolStruct, so it is never encoded or decoded. Unlike the protocol
    /// classes, its two strings have no initializer and are null until set.
    /// </summary>
    public class CareSourceCache
    {
        private string dsVipCircle_;
        private string dsConcerned_;
        /// <summary>
        /// Public delegate field rather than a property. It is null until a caller assigns it, so
        /// code that invokes it has to check for null first.
        /// </summary>
        public Action DoRefresh;

        /// <summary>
        /// Getter and setter pass the value straight through, with no validation.
        /// </summary>
        public string DsConcerned
        {
            get
            {
                return this.dsConcerned_;
            }
            set
            {
                      this.dsConcerned_ = value;
            }
        }

        public string DsVipCircle
        {
            get
            {
                      return this.dsVipCircle_;
            }
            set
            {
                
                this.dsVipCircle_ = value;
            }
        }

        /// <summary>
        /// Has the same effect as assigning DsConcerned directly, and null is accepted.
        /// </summary>
        public void SetConcernedData(string dsConcerned)
        {
            this.DsConcerned = dsConcerned;
        }

        /// <summary>
        /// Has the same effect as assigning DsVipCircle directly, and null is accepted.
        /// </summary>
        public void SetVipData(string dsVipCircle)
        {
            this.DsVipCircle = dsVipCircle;
        }
    }

    /// <summary>
    /// Wraps a single list of CategoryInfo under tag 0, exposed through a property named value.
    /// </summary>
    public sealed class CategoryCacheInfo : ProtocolStruct
    {
        private List<CategoryInfo> value_;

        /// <summary>
        /// Inside this setter, the bare value refers to the implicit setter parameter, not the
        /// property. The methods below reach the property explicitly as this.value.
        /// </summary>
        public List<CategoryInfo> value
        {
            get
            {
                return this.value_;
            }
            set
            {
                this.value_ = value;
            }
        }

        /// <summary>
        /// Uses the same l.ej argument as CategoryDetailCacheInfo.Display for its single field.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<CategoryInfo>(this.value, l.ej(1628071876u));
        }

        /// <summary>
        /// The current list is handed to the generic list Read together with tag 0 and the false
        /// flag, and the result replaces it.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.value = _is.Read<CategoryInfo>(this.value, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<CategoryInfo>(this.value, 0);
        }
    }

    /// <summary>
    /// Wraps a string-keyed map of GetCategoryDetailRsp under tag 0. The map has no initializer and
    /// is null until set or read.
    /// </summary>
    public sealed class CategoryDetailCacheInfo : ProtocolStruct
    {
        private Dictionary<string, GetCategoryDetailRsp> value_;

        public Dictionary<string, GetCategoryDetailRsp> value
        {
            get
            {
                return this.value_;
            }
            set
            {
                this.value_ = value;
            }
        }

        /// <summary>
        /// The two-type-argument Display overload handles the map, with the same l.ej argument as
        /// CategoryCacheInfo.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<string, GetCategoryDetailRsp>(this.value, l.ej(1628071876u));
        }

        /// <summary>
        /// The map goes through the two-type-argument Read overload, which is given the current
        /// dictionary, the tag and the false flag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.value = _is.Read<string, GetCategoryDetailRsp>(this.value, 0, false);
        }

        /// <summary>
        /// Encoded through the matching two-type-argument Write overload under the same tag 0.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<string, GetCategoryDetailRsp>(this.value, 0);
        }
    }

    /// <summary>
    /// Three strings under tags 0 to 2. The l.ej arguments for sDtSecCode and sSecName match
    /// CapitalMainFlowDesc, and the one for sDesc matches CategoryInfo.
    /// </summary>
    public sealed class CategoryHotStockDesc : ProtocolStruct
    {
        private string sDtSecCode_ = string.Empty;
        private string sSecName_ = string.Empty;
        private string sDesc_ = string.Empty;

        public string sDtSecCode
        {
            get
            {
                return this.sDtSecCode_;
            }
            set
            {
                this.sDtSecCode_ = value;
            }
        }

        public string sSecName
        {
            get
            {
                return this.sSecName_;
            }
            set
            {
                this.sSecName_ = value;
            }
        }

        public string sDesc
        {
            get
            {
                return this.sDesc_;
            }
            set
            {
                this.sDesc_ = value;
            }
        }

        /// <summary>
        /// Display order matches tag order: code, name, then sDesc.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display(this.sDtSecCode, l.ej(1628065587u));
            displayer.Display(this.sSecName, l.ej(1628065405u));
            displayer.Display(this.sDesc, l.ej(1628064490u));
        }

        /// <summary>
        /// Reads tags 0, 1 and 2 in order, each with the current string and the false flag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.sDesc = _is.Read(this.sDesc, 2, false);
        }

        /// <summary>
        /// Writes the three strings under the same tags ReadFrom uses.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);

            stream.Write(this.sDtSecCode, 0);
            stream.Write(this.sSecName, 1);
            stream.Write(this.sDesc, 2);
        }
    }

    /// <summary>
    /// Five strings under tags 0 to 4, all starting as string.Empty.
    /// </summary>
    public sealed class CategoryInfo : ProtocolStruct
    {
        private string sId_ = string.Empty;
        private string sName_ = string.Empty;
        private string sPicUrl_ = string.Empty;
        private string sUrl_ = string.Empty;
        private string sDesc_ = string.Empty;

        public string sId
        {
            get
            {
                return this.sId_;
            }
            set
            {
                this.sId_ = value;
            }
        }

        public string sName
        {
            get
            {
                return this.sName_;
            }
            set
            {
                this.sName_ = value;
            }
        }

        public string sPicUrl
        {
            get
            {
                return this.sPicUrl_;
            }
            set
            {
                this.sPicUrl_ = value;
            }
        }

        public string sUrl
        {
            get
            {
                return this.sUrl_;
            }
            set
            {
                this.sUrl_ = value;
            }
        }

        public string sDesc
        {
            get
            {
                return this.sDesc_;
            }
            set
            {
                this.sDesc_ = value;
            }
        }

        /// <summary>
        /// Display order matches the tag order used in ReadFrom and WriteTo.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display(this.sId, l.ej(1628061751u));
            displayer.Display(this.sName, l.ej(1628063546u));
            displayer.Display(this.sPicUrl, l.ej(1628066805u));
            displayer.Display(this.sUrl, l.ej(1628061789u));
            displayer.Display(this.sDesc, l.ej(1628064490u));
        }

        /// <summary>
        /// Each string is passed with its tag and the false flag, and the returned value replaces
        /// it through the setter.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sId = _is.Read(this.sId, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            this.sPicUrl = _is.Read(this.sPicUrl, 2, false);
            this.sUrl = _is.Read(this.sUrl, 3, false);
            this.sDesc = _is.Read(this.sDesc, 4, false);
        }

        /// <summary>
        /// Writes tags 0 to 4 in order. Peers decoding CategoryInfo, directly or inside
        /// CategoryCacheInfo's list, rely on these numbers.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);

            stream.Write(this.sId, 0);
            stream.Write(this.sName, 1);
            stream.Write(this.sPicUrl, 2);
            stream.Write(this.sUrl, 3);
            stream.Write(this.sDesc, 4);
        }
    }

    /// <summary>
    /// Four identifiers under tags 0 to 3. Every field starts at -1 rather than 0, so an instance
    /// that is never assigned or read reports -1 in each field.
    /// </summary>
    public sealed class Cell : ProtocolStruct
    {
        /// <summary>
        /// Both shMcc_ and shMnc_ are shorts here, while Cells carries values under similar names
        /// as ints.
        /// </summary>
        private short shMcc_ = -1;
        private short shMnc_ = -1;
        private int iLac_ = -1;
        private int iCellId_ = -1;

        public short shMcc
        {
            get
            {
                return this.shMcc_;
            }
            set
            {
                this.shMcc_ = value;
            }
        }

        public short shMnc
        {
            get
            {
                return this.shMnc_;
            }
            set
            {
                this.shMnc_ = value;
            }
        }

        public int iLac
        {
            get
            {
                return this.iLac_;
            }
            set
            {
                this.iLac_ = value;
            }
        }

        public int iCellId
        {
            get
            {
                return this.iCellId_;
            }
            set
            {
                this.iCellId_ = value;
            }
        }

        /// <summary>
        /// Emits shMcc, shMnc, iLac and iCellId in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display(this.shMcc, l.ej(1628077676u));
            displayer.Display(this.shMnc, l.ej(1628077664u));
            displayer.Display(this.iLac, l.ej(1628077652u));
            displayer.Display(this.iCellId, l.ej(1628077641u));
        }

        /// <summary>
        /// Passes true as the third Read argument for every field. This is the only class in this
        /// file that does so, and all the others pass false.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.shMcc = _is.Read(this.shMcc, 0, true);
            this.shMnc = _is.Read(this.shMnc, 1, true);
            this.iLac = _is.Read(this.iLac, 2, true);
            this.iCellId = _is.Read(this.iCellId, 3, true);
        }

        /// <summary>
        /// Writes the same four tags in order. The shorts go through the short overload chosen by
        /// their static type, so changing a field's type also changes which Write overload runs.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);

            stream.Write(this.shMcc, 0);
            stream.Write(this.shMnc, 1);
            stream.Write(this.iLac, 2);
            stream.Write(this.iCellId, 3);
        }
    }

    /// <summary>
    /// Five ints with no initializers, so each starts at 0. The public names (mcc, mnc, lac,
    /// cellid, rssi) differ from the backing names, for example cellid reads and writes iCellId_.
    /// </summary>
    public sealed class Cells : ProtocolStruct
    {
        /// <summary>
        /// The backing fields are declared in an order unrelated to the tags, where mcc is 0, mnc
        /// 1, lac 2, cellid 3 and rssi 4.
        /// </summary>
        private int iCellId_;
        private int iLac_;
        private int iMcc_;
        private int iMnc_;
        private int iRssi_;

        public int cellid
        {
            get
            {
                return this.iCellId_;
            }
            set
            {
                this.iCellId_ = value;
            }
        }

        public int lac
        {
            get
            {
                return this.iLac_;
            }
            set
            {
                this.iLac_ = value;
            }
        }

        public int mcc
        {
            get
            {
                return this.iMcc_;
            }
            set
            {
                this.iMcc_ = value;
            }
        }

        public int mnc
        {
            get
            {
                return this.iMnc_;
            }
            set
            {
                this.iMnc_ = value;
            }
        }

        public int rssi
        {
            get
            {
                return this.iRssi_;
            }
            set
            {
                this.iRssi_ = value;
            }
        }

        /// <summary>
        /// Display follows tag order, starting with mcc even though iCellId_ is declared first.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display(this.mcc, l.ej(1628077627u));
            displayer.Display(this.mnc, l.ej(1628077617u));
            displayer.Display(this.lac, l.ej(1628077607u));
            displayer.Display(this.cellid, l.ej(1628077597u));
            displayer.Display(this.rssi, l.ej(1628077584u));
        }

        /// <summary>
        /// Reads each property under its tag with the false flag, unlike Cell, which passes true.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mcc = _is.Read(this.mcc, 0, false);
            this.mnc = _is.Read(this.mnc, 1, false);
            this.lac = _is.Read(this.lac, 2, false);
            this.cellid = _is.Read(this.cellid, 3, false);
            this.rssi = _is.Read(this.rssi, 4, false);
        }

        /// <summary>
        /// Writes mcc, mnc, lac, cellid and rssi as tags 0 to 4, mirroring ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);

            stream.Write(this.mcc, 0);
            stream.Write(this.mnc, 1);
            stream.Write(this.lac, 2);
            stream.Write(this.cellid, 3);
            stream.Write(this.rssi, 4);
        }
    }

    /// <summary>
    /// Request structure with three ints and two strings under tags 0 to 4.
    /// </summary>
    public sealed class ChangeDataReq : ProtocolStruct
    {
        private int iReqDataNum_;
        /// <summary>
        /// The fields are declared with iCurCardIdx_ before iCurDataIdx_, but on the wire
        /// iCurDataIdx is tag 1 and iCurCardIdx is tag 2. Keep that pairing the same in ReadFrom
        /// and WriteTo.
        /// </summary>
        private int iCurCardIdx_;
        private int iCurDataIdx_;
        /// <summary>
        /// The strings start as string.Empty, and lastPrintString goes under tag 3 and sReserve
        /// under tag 4.
        /// </summary>
        private string lastPrintString_ = string.Empty;
        private string sReserve_ = string.Empty;

        public int iReqDataNum
        {
            get
            {
                return this.iReqDataNum_;
            }
            set
            {
                this.iReqDataNum_ = value;
            }
        }

        public int iCurDataIdx
        {
            get
            {
                return this.iCurDataIdx_;
            }
            set
            {
                this.iCurDataIdx_ = value;
            }
        }

        public int iCurCardIdx
        {
            get
            {
                return this.iCurCardIdx_;
            }
            set
            {
                this.iCurCardIdx_ = value;
            }
        }

        public string lastPrintString
        {
            get
            {
                return this.lastPrintString_;
            }
            set
            {
                this.lastPrintString_ = value;
            }
        }

        public string sReserve
        {
            get
            {
                return this.sReserve_;
            }
            set
            {
                this.sReserve_ = value;
            }
        }

        /// <summary>
        /// Display order follows the tags: iReqDataNum, iCurDataIdx, iCurCardIdx, lastPrintString,
        /// sReserve.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display(this.iReqDataNum, l.ej(1628077573u));
            displayer.Display(this.iCurDataIdx, l.ej(1628077811u));
            displayer.Display(this.iCurCardIdx, l.ej(1628077793u));
            displayer.Display(this.lastPrintString, l.ej(1628077775u));
            displayer.Display(this.sReserve, l.ej(1628077753u));
        }

        /// <summary>
        /// Each field is read with its current value, its tag and the false flag. Swapping the tags
        /// of the two index fields here without doing the same in WriteTo would silently exchange
        /// their values.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iReqDataNum = _is.Read(this.iReqDataNum, 0, false);
            this.iCurDataIdx = _is.Read(this.iCurDataIdx, 1, false);
            this.iCurCardIdx = _is.Read(this.iCurCardIdx, 2, false);
            this.lastPrintString = _is.Read(this.lastPrintString, 3, false);
            this.sReserve = _is.Read(this.sReserve, 4, false);
        }

        /// <summary>
        /// Writes the five fields in the same tag order ReadFrom uses.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);

            stream.Write(this.iReqDataNum, 0);
            stream.Write(this.iCurDataIdx, 1);
            stream.Write(this.iCurCardIdx, 2);
            stream.Write(this.lastPrintString, 3);
            stream.Write(this.sReserve, 4);
        }
    }

    /// <summary>
    /// Wraps a single map from string keys to int values under tag 0. The map has no initializer
    /// and stays null until set or read.
    /// </summary>
    public sealed class ChangeFor5MinCacheInfo : ProtocolStruct
    {
        private Dictionary<string, int> mChangeInfo_;

        public Dictionary<string, int> mChangeInfo
        {
            get
            {
                return this.mChangeInfo_;
            }
            set
            {
                this.mChangeInfo_ = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<string, int>(this.mChangeInfo, l.ej(1628077738u));
        }

        /// <summary>
        /// The two-type-argument Read overload is given the current map, tag 0 and the false flag,
        /// and returns the map stored back into mChangeInfo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mChangeInfo = _is.Read<string, int>(this.mChangeInfo, 0, false);
        }

        /// <summary>
        /// Encoded through the matching Write&lt;string, int&gt; overload under tag 0.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<string, int>(this.mChangeInfo, 0);
        }
    }

    /// <summary>
    /// Pairs a nested SecSimpleDesc at tag 0 with a float fUpPct at tag 1.
    /// </summary>
    public sealed class ChangeMsgItem : ProtocolStruct
    {
        /// <summary>
        /// Has no initializer, so it holds SecSimpleDesc's default until assigned or read, while
        /// fUpPct_ defaults to 0.
        /// </summary>
        private SecSimpleDesc stSec_;
        private float fUpPct_;

        public SecSimpleDesc stSec
        {
            get
            {
                return this.stSec_;
            }
            set
            {
                this.stSec_ = value;
            }
        }

        public float fUpPct
        {
            get
            {
                return this.fUpPct_;
            }
            set
            {
                this.fUpPct_ = value;
            }
        }

        /// <summary>
        /// The nested value goes through Display&lt;SecSimpleDesc&gt; and the float through the
        /// scalar overload, in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);

            displayer.Display<SecSimpleDesc>(this.stSec, l.ej(1628077720u));
            displayer.Display(this.fUpPct, l.ej(1628077708u));
        }

        /// <summary>
        /// As with stSecAttr in CapitalMainFlowDesc, the nested value is read by tag and flag
        /// alone, without the current stSec.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stSec = _is.Read<SecSimpleDesc>(0, false);
            this.fUpPct = _is.Read(this.fUpPct, 1, false);
        }

        /// <summary>
        /// Writes stSec under tag 0 and fUpPct under tag 1, mirroring ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stSec, 0);
            stream.Write(this.fUpPct, 1);
        }
    }
}
