/*
 * Holds a search response split into per-category results for securities, plates, concepts and
 * cities, plus a second CityResult slot for sales departments and a show-order string, and
 * converts them to and from tags 0 to 5. WriteTo, ReadFrom and Display walk the six fields in the
 * same order, so a field keeps one tag across encoding, decoding and printing.
 */
using System.Text;
using System.Xml.Serialization;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    ///联网搜索（通用接口）
    public sealed class CommonSearchRsp : ProtocolStruct
    {
        public CommonSearchRsp()
        {
        }
        public string sShowOrder
        {
            get { return m_sShowOrder; }
            set { m_sShowOrder = value; }
        }
        public SecResult stSecResult
        {
            get { return m_stSecResult; }
            set { m_stSecResult = value; }
        }
        public PlateResult stPlateResult
        {
            get { return m_stPlateResult; }
            set { m_stPlateResult = value; }
        }
        public ConceptResult stConceptResult
        {
            get { return m_stConceptResult; }
            set { m_stConceptResult = value; }
        }
        public CityResult stCityResult
        {
            get { return m_stCityResult; }
            set { m_stCityResult = value; }
        }
        public CityResult stSaleDepartResult
        {
            get { return m_stSaleDepartResult; }
            set { m_stSaleDepartResult = value; }
        }
        #region Serialization

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sShowOrder, 0);
            _os.Write(stSecResult, 1);
            _os.Write(stPlateResult, 2);
            _os.Write(stConceptResult, 3);
            _os.Write(stCityResult, 4);
            _os.Write(stSaleDepartResult, 5);
        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sShowOrder = _is.Read(sShowOrder, 0, false);
            this.stSecResult = _is.Read<SecResult>(1, false);
            this.stPlateResult = _is.Read<PlateResult>(2, false);
            this.stConceptResult = _is.Read<ConceptResult>(3, false);
            this.stCityResult = _is.Read<CityResult>(4, false);
            // Tag 5 is decoded as CityResult, the same type as tag 4, matching the declared type
            // of stSaleDepartResult; if the property type or this type argument changes, the other
            // has to change with it.
            this.stSaleDepartResult = _is.Read<CityResult>(5, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sShowOrder, "sShowOrder");
            _ds.Display(stSecResult, "stSecResult");
            _ds.Display(stPlateResult, "stPlateResult");
            _ds.Display(stConceptResult, "stConceptResult");
            _ds.Display(stCityResult, "stCityResult");
            _ds.Display(stSaleDepartResult, "stSaleDepartResult");
        }
        #endregion
        /// <summary>
        /// The show order starts as the string "ALL", and ReadFrom passes this current value in
        /// when reading tag 0, so a default-built response holds "ALL" until it is set or decoded.
        /// </summary>
        private string m_sShowOrder = "ALL";
        private SecResult m_stSecResult;
        private PlateResult m_stPlateResult;
        private ConceptResult m_stConceptResult;
        private CityResult m_stCityResult;
        private CityResult m_stSaleDepartResult;
    };
};
