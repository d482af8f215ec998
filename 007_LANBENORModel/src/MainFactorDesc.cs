/*
 * A protocol record describing a main factor: an id, a name, a class name, a list of SubFactorDesc
 * entries, a unit, and display settings for decimal places, hidden data, a type and a multiplier.
 * WriteTo and ReadFrom handle nine fields under tags 0 to 8. After decoding, ReadFrom rebuilds
 * vtCondition so that it holds one MCondition per sub-factor, each carrying a copy of this
 * factor's settings. vtCondition is never encoded or displayed. It is filled only when ReadFrom
 * runs, so setting vtSubFactors or any other property afterwards leaves the existing conditions as
 * they were.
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
    /// 主因子描述
    /// </summary>
    public sealed class MainFactorDesc : ProtocolStruct
    {
        /// <summary>
        /// This list is derived, not part of the encoded tags. It stays null on a new instance
        /// until ReadFrom calls BuildConditions.
        /// </summary>
        private List<MCondition> _vtCondition;
        private Int32 _iFactorID;
        private String _sMainFactorName = String.Empty;
        private String _sFactorClassName = String.Empty;
        private List<SubFactorDesc> _vtSubFactors;
        private String _sFactorUnit = String.Empty;
        /// <summary>
        /// These defaults (2 decimals, hidden data true, type 1, multiplier 1) apply until ReadFrom
        /// replaces them with decoded values.
        /// </summary>
        private int _iDecimal = 2;
        private bool _bHiddenData = true;
        private int _iType = 1;
        private double _dMultiple = 1d; //乘数


        /// <summary>
        ///  vtCondition
        ///  默认值： @auto null
        /// </summary>
        public List<MCondition> vtCondition
        {
            get { return _vtCondition; }
            set { _vtCondition = value; }
        }

        /// <summary>
        /// The existing list is cleared and reused instead of being replaced, so any caller holding
        /// a reference to vtCondition sees it emptied and refilled. When vtSubFactors is null the
        /// result is an empty list, not null.
        /// </summary>
        private void BuildConditions()
        {
            if (this.vtCondition == null)
                this.vtCondition = new List<MCondition>();
            else
                this.vtCondition.Clear();

            // Conditions are added in sub-factor order, and a duplicate sub-factor yields a
            // duplicate condition.
            vtSubFactors?.ForEach(FillBy);
        }

        /// <summary>
        /// Each condition combines the sub-factor's id, condition name and gift code with this
        /// factor's id, name, unit, decimals, hidden flag, type and multiplier, copying those
        /// values as they stand at the time of the call.
        /// </summary>
        private void FillBy(SubFactorDesc vtSubFactorsItem)
        {
            // The title joins the factor name and the condition name with "=". For example, a
            // factor named "PE" with a condition named ">20" gives "PE=>20".
            this.vtCondition.Add(new MCondition
            {
                ID = vtSubFactorsItem.iId,
                Value = vtSubFactorsItem.sSelectionCondName,
                ParentID = this.iFactorID,
                ParentValue = this.sMainFactorName,
                Unit = this.sFactorUnit,
                Decimal = this.iDecimal,
                sCurrentTitleAndCondition = this.sMainFactorName + "=" + vtSubFactorsItem.sSelectionCondName,
                ProductId = vtSubFactorsItem.sGiftCode,
                HiddenData = this.bHiddenData,
                IType = this.iType,
                Multiple = dMultiple
            });
        }

        public MainFactorDesc()
        {
        }

        public Int32 iFactorID
        {
            get { return _iFactorID; }
            set { _iFactorID = value; }
        }

        public String sMainFactorName
        {
            get { return _sMainFactorName; }
            set { _sMainFactorName = value; }
        }

        public String sFactorClassName
        {
            get { return _sFactorClassName; }
            set { _sFactorClassName = value; }
        }

        public List<SubFactorDesc> vtSubFactors
        {
            get { return _vtSubFactors; }
            set { _vtSubFactors = value; }
        }

        public String sFactorUnit
        {
            get { return _sFactorUnit; }
            set { _sFactorUnit = value; }
        }

        public int iDecimal
        {
            get { return _iDecimal; }
            set { _iDecimal = value; }
        }

        public bool bHiddenData
        {
            get { return _bHiddenData; }
            set { _bHiddenData = value; }
        }

        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        public double dMultiple
        {
            get { return _dMultiple; }
            set { _dMultiple = value; }
        }

        #region Serialization
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iFactorID, 0);
            _os.Write(sMainFactorName, 1);
            _os.Write(sFactorClassName, 2);
            _os.Write(vtSubFactors, 3);
            _os.Write(sFactorUnit, 4);
            _os.Write(iDecimal, 5);
            _os.Write(bHiddenData, 6);
            _os.Write(iType, 7);
            _os.Write(dMultiple, 8);
        }

        /// <summary>
        /// All nine fields must be read before BuildConditions runs, because FillBy copies
        /// iFactorID, the name, the unit and the display settings from them.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iFactorID = _is.Read(iFactorID, 0, false);
            sMainFactorName = _is.Read(sMainFactorName, 1, false);
            sFactorClassName = _is.Read(sFactorClassName, 2, false);
            vtSubFactors = _is.Read(vtSubFactors, 3, false);
            sFactorUnit = _is.Read(sFactorUnit, 4, false);
            iDecimal = _is.Read(iDecimal, 5, false);
            bHiddenData = _is.Read(bHiddenData, 6, false);
            iType = _is.Read(iType, 7, false);
            dMultiple = _is.Read(dMultiple, 8, false);

            // Without this call vtCondition would keep its earlier contents, or stay null, after
            // decoding.
            BuildConditions();
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iFactorID, "iFactorID");
            _ds.Display(sMainFactorName, "sMainFactorName");
            _ds.Display(sFactorClassName, "sFactorClassName");
            _ds.Display(vtSubFactors, "vtSubFactors");
            _ds.Display(sFactorUnit, "sFactorUnit");
            _ds.Display(iDecimal, "iDecimal");
            _ds.Display(bHiddenData, "bHiddenData");
            _ds.Display(iType, "iType");
            _ds.Display(dMultiple, "dMultiple");
        }
        #endregion Serialization
    }
}
