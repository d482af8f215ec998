/*
 * A protocol record holding an int holder count, three floats (total count, change and rate) and a
 * list of MainHolderDetail rows. WriteTo encodes them under tags 0 to 4 in that order. ReadFrom
 * decodes the same tags back into the properties, and Display lists them under their names. Each
 * detail row encodes itself through its own WriteTo and ReadFrom.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;


    public sealed class MainHolder : ProtocolStruct
    {
        /// <summary>
        /// This is the only int field; the counts and rates that follow are floats.
        /// </summary>
        private int _iHolders;
        private float _fTotalCount;
        private float _fChange;
        private float _fRate;
        /// <summary>
        /// The list is null until it is assigned or decoded.
        /// </summary>
        private List<MainHolderDetail> _vtMainHolderDetail;

        public MainHolder()
        {
        }

        public int iHolders
        {
            get { return _iHolders; }
            set { _iHolders = value; }
        }

        public float fTotalCount
        {
            get { return _fTotalCount; }
            set { _fTotalCount = value; }
        }

        public float fChange
        {
            get { return _fChange; }
            set { _fChange = value; }
        }

        public float fRate
        {
            get { return _fRate; }
            set { _fRate = value; }
        }

        public List<MainHolderDetail> vtMainHolderDetail
        {
            get { return _vtMainHolderDetail; }
            set { _vtMainHolderDetail = value; }
        }

        #region Serialization
        /// <summary>
        /// The tags must stay in step with ReadFrom: tag 4 is the detail list on both sides.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iHolders, 0);
            _os.Write(fTotalCount, 1);
            _os.Write(fChange, 2);
            _os.Write(fRate, 3);
            _os.Write(vtMainHolderDetail, 4);
        }

        /// <summary>
        /// Each decoded value replaces its property through the setter.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iHolders = _is.Read(iHolders, 0, false);
            fTotalCount = _is.Read(fTotalCount, 1, false);
            fChange = _is.Read(fChange, 2, false);
            fRate = _is.Read(fRate, 3, false);
            vtMainHolderDetail = _is.Read(vtMainHolderDetail, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iHolders, "iHolders");
            _ds.Display(fTotalCount, "fTotalCount");
            _ds.Display(fChange, "fChange");
            _ds.Display(fRate, "fRate");
            _ds.Display(vtMainHolderDetail, "vtMainHolderDetail");
        }

        #endregion Serialization
    }
}
