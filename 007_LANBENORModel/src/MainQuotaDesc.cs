/*
 * A protocol record describing a main quota: an int id, five strings (name, class, class
 * description, simple description and full description), a list of TagDesc entries and a list of
 * SubQuotaDesc entries. WriteTo encodes the eight fields under tags 0 to 7 in declaration order.
 * ReadFrom decodes the same tags back into the properties, and Display lists them under their
 * names. Unlike MainFactorDesc, it derives nothing after decoding; each property holds only what
 * was set or read.
 */
namespace LANBENOR.Model
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using LANBENOR.Core.Protocol;

    /// <summary>
    ///主指标描述
    /// </summary>
    public sealed class MainQuotaDesc : ProtocolStruct
    {
        private int _iId;
        /// <summary>
        /// All five strings start as String.Empty, so an unset instance writes empty text for each
        /// of them.
        /// </summary>
        private String _sQuotaName = String.Empty;
        private String _sQuotaClass = String.Empty;
        private String _sQuotaClassDesc = String.Empty;
        private String _sSimpleDesc = String.Empty;
        private String _sDesc = String.Empty;
        /// <summary>
        /// Both lists are null until they are assigned or decoded, and WriteTo passes them on as
        /// they are.
        /// </summary>
        private List<TagDesc> _vtTags;
        private List<SubQuotaDesc> _vtSubQuotaDesc;

        public MainQuotaDesc()
        {
        }
        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }

        public String sQuotaName
        {
            get { return _sQuotaName; }
            set { _sQuotaName = value; }
        }

        public String sQuotaClass
        {
            get { return _sQuotaClass; }
            set { _sQuotaClass = value; }
        }

        public String sQuotaClassDesc
        {
            get { return _sQuotaClassDesc; }
            set { _sQuotaClassDesc = value; }
        }

        public String sSimpleDesc
        {
            get { return _sSimpleDesc; }
            set { _sSimpleDesc = value; }
        }

        public String sDesc
        {
            get { return _sDesc; }
            set { _sDesc = value; }
        }

        public List<TagDesc> vtTags
        {
            get { return _vtTags; }
            set { _vtTags = value; }
        }

        public List<SubQuotaDesc> vtSubQuotaDesc
        {
            get { return _vtSubQuotaDesc; }
            set { _vtSubQuotaDesc = value; }
        }

        #region Serialization
        /// <summary>
        /// The tags here must match ReadFrom: 0 is the id, 1 to 5 are the strings in declaration
        /// order, 6 is the tags list and 7 is the sub-quota list.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iId, 0);
            _os.Write(sQuotaName, 1);
            _os.Write(sQuotaClass, 2);
            _os.Write(sQuotaClassDesc, 3);
            _os.Write(sSimpleDesc, 4);
            _os.Write(sDesc, 5);
            _os.Write(vtTags, 6);
            _os.Write(vtSubQuotaDesc, 7);
        }

        /// <summary>
        /// Each Read gets the current value and the tag, and its result is assigned back. Every
        /// call passes false as the third argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iId = _is.Read(iId, 0, false);
            sQuotaName = _is.Read(sQuotaName, 1, false);
            sQuotaClass = _is.Read(sQuotaClass, 2, false);
            sQuotaClassDesc = _is.Read(sQuotaClassDesc, 3, false);
            sSimpleDesc = _is.Read(sSimpleDesc, 4, false);
            sDesc = _is.Read(sDesc, 5, false);
            vtTags = _is.Read(vtTags, 6, false);
            vtSubQuotaDesc = _is.Read(vtSubQuotaDesc, 7, false);
        }

        /// <summary>
        /// Fields are shown in tag order, each under the same name as its property.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iId, "iId");
            _ds.Display(sQuotaName, "sQuotaName");
            _ds.Display(sQuotaClass, "sQuotaClass");
            _ds.Display(sQuotaClassDesc, "sQuotaClassDesc");
            _ds.Display(sSimpleDesc, "sSimpleDesc");
            _ds.Display(sDesc, "sDesc");
            _ds.Display(vtTags, "vtTags");
            _ds.Display(vtSubQuotaDesc, "vtSubQuotaDesc");
        }
        #endregion Serialization

    }
}
