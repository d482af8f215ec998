/*
 * Defines the saved model of a chart indicator and of its menu layout, which is read and written
 * with XmlSerializer. IndexInfo keeps its comma-separated ProductId in step with a ProductIds list
 * that holds no repeats. It deep-copies itself through an XML round trip. It also keeps a
 * DefaultIndexInfo copy, built on first use, whose line colors are updated alongside its own.
 * IndexInfoList and IndexLayoutInfoList are the XML roots for the indicator and layout
 * collections. The two EventArgs types pass an indicator or a layout, together with an
 * IndexControlType, to event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

using SqlSugar;
using System.Text;
using Newtonsoft.Json;
using System.Xml.Serialization;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// 指标变化事件
    /// </summary>
    public class IndexEventArgs : EventArgs
    {
        /// <summary>
        /// IndexInfo and ControlType are set only here. LastIndexInfo is the one member that can be
        /// changed afterwards, and it stays null until something assigns it.
        /// </summary>
        public IndexEventArgs(IndexInfo indexInfo, IndexControlType controlType)
        {
            IndexInfo = indexInfo;
            ControlType = controlType;
        }
        
        private IndexInfo _indexInfo;
        public IndexInfo IndexInfo
        {
            get { return _indexInfo; }
            private set { _indexInfo = value; }
        }

        private IndexInfo _lastIndexInfo;
        public IndexInfo LastIndexInfo
        {
            get { return _lastIndexInfo; }
            set { _lastIndexInfo = value; }
        }

        IndexControlType _controlType;
        public IndexControlType ControlType
        {
            get { return _controlType; }
            private set { _controlType = value; }
        }
    }

    #region Package implement
    /// <summary>
    /// 技术指标
    /// </summary>
    [Serializable]
    public class IndexInfo : BaseIndexInfo
    {
        // 副图指标名（ChartPanel 按它们取数据）；与 002 FormulaEngine 的同名指标同值
        public const string k_strKDJ = "KDJ";
        public const string kMACD = "MACD";
        public const string k_strRZRQ = "融资融券余额";   // FormulaEngine.RZRQYE
        public const string k_strBSZJ = "北向资金";       // FormulaEngine.BXZJ
        public const string k_strYZDX = "游资动向";       // FormulaEngine.YZJC
        public const string k_strZJLX = "资金流向";       // CommonConstants.INDEXNAME_CAPITAL_FLOW
        public const string k_strMagicWave = "T-Wave";
        public const string TDIndex = "TD";
        public const string k_strNXZJ = "南向资金";
        public const string k_strBSJLR = "北向净流入";
        public const string k_SEHK_DETAIL = "沪港通个股排行";
        public const string k_strBullBearT = "牛熊趋势";

        /// <summary>
        /// This is the public backing field of ProductId. Assigning it directly skips the
        /// ProductIds update that the property setter does. Because it is a public field,
        /// XmlSerializer also writes it as a separate child element.
        /// </summary>
        public string _ProductId;

        /// <summary>
        /// 是否支持导出
        /// </summary>
        [XmlAttribute(AttributeName = "SupportExport")]
        public bool SupportExport { get; set; } = true;

        /// <summary>
        /// 是否支持合并空白区域
        /// </summary>
        [XmlAttribute(AttributeName = "SupportMergeEmptyItem")]
        public bool SupportMergeEmptyItem { get; set; } = true;
        /// <summary>
        /// 指标叠加类型
        /// </summary>
        [XmlAttribute(AttributeName = "OverlayType")]
        public IndexOverlayType OverlayType { get; set; } = IndexOverlayType.Single;
        
        /// <summary>
        /// XmlSerializer needs this parameterless constructor, and Clone depends on it. A new
        /// instance keeps its property initializers, while Params, Lines and ProductIds stay null.
        /// </summary>
        public IndexInfo()
        {
        }

        /// <summary>
        /// 指标-加密
        /// </summary>
        [XmlAttribute(AttributeName = "Password")]
        public string Password { get; set; }
        /// <summary>
        /// 指标-产品ID
        /// </summary>
        [XmlAttribute(AttributeName = "ProductId")]
        public string ProductId
        {
            get { return _ProductId; }
            set {
                // Only a changed value is parsed, so assigning the same string again leaves
                // ProductIds untouched. This setter also runs during deserialization, which is how
                // a copy made by Clone gets its ProductIds back.
                if (value != _ProductId)
                {
                    _ProductId = value;
                    InitProductIds(value);
                }
            }
        }
        /// <summary>
        /// 指标-显示的周期
        /// </summary>
        [XmlAttribute(AttributeName = "IndexPeriod")]
        public E_K_LINE_TYPE IndexPeriod { get; set; }
        /// <summary>
        /// 系统计算的的原始数据
        /// </summary>
        [XmlAttribute(AttributeName = "DataType")]
        public IndexConfigData DataType { get; set; }
        /// <summary>
        /// 叠加类型
        /// </summary>
        [XmlAttribute(AttributeName = "ChartHostType")]
        public IndexChartHostType ChartHostType { get; set; }
        /// <summary>
        /// 指标计算公式
        /// </summary>
        [XmlElement("Content")]
        public string Content { get; set; }
        /// <summary>
        /// 指标参数描述
        /// </summary>
        [XmlElement("ParamDescription")]
        public string ParamDescription { get; set; }
        /// <summary>
        /// 指标参数信息集合
        /// </summary>
        [XmlArray("Params")]
        public List<IndexParam> Params { get; set; }
        /// <summary>
        /// 指标计算结果信息结合
        /// </summary>
        [XmlArray("Lines")]
        public List<IndexLine> Lines { get; set; }
        /// <summary>
        /// Y轴数据小数显示位数
        /// </summary>
        [XmlAttribute(AttributeName = "YScaleDecimalPlace")]
        public string YScaleDecimalPlace { get; set; }
        /// <summary>
        /// 是否显示K线着色
        /// </summary>
        [XmlAttribute(AttributeName = "IsEnableColor")]
        public DrawLineMode IsEnableColor { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        [XmlAttribute(AttributeName = "DataSource")]
        public IndexDataType DataSource { get; set; }

        public int AddOrder { get; set; }

        /// <summary>
        /// Builds an identity string from the name, the formula and every parameter. With Params
        /// null or empty it ends in a bare separator: name MACD and content X give
        /// "MACD&amp;&amp;X&amp;&amp;". Because it is get-only, XmlSerializer does not write it.
        /// </summary>
        public string Key
        {
            get
            {
                var sb = new StringBuilder();
                // Each parameter adds EquipmentType.Code, then its type, then its value, with no
                // separator between parameters.
                Params?.ForEach(param => sb.Append(EquipmentType.Code + param.ParamType + param.Value));
                return IndexName + "&&" + Content + "&&" + sb.ToString();
            }
        }

        /// <summary>
        /// Built by UpdateDefaultLineSetting. XmlIgnore keeps it out of serialized output and out
        /// of Clone, so a cloned indicator starts without one.
        /// </summary>
        [XmlIgnore]
        public IndexInfo DefaultIndexInfo { get; set; }

        /// <summary>
        /// Filled only by InitProductIds. It is not serialized and is rebuilt from ProductId when
        /// the XML is read back.
        /// </summary>
        [XmlIgnore]
        public List<string> ProductIds { get; set; }

        public bool? IsPermission { get; set; }

        [XmlAttribute(AttributeName = "UnLoadTenantIds")]
        public string UnLoadTenantIds { get; set; }

        /// <summary>
        /// Splits on commas and appends each piece not already present, keeping their order, so
        /// "A,B,A" gives A then B. Entries from an earlier ProductId are never removed. A null
        /// argument only makes sure the list exists. An empty string adds one empty entry, because
        /// Split returns a single empty piece.
        /// </summary>
        private void InitProductIds(string effectProductIdStr)
        {
            if (ProductIds == null)
            {
                ProductIds = new List<string>();
            }
            var strs = effectProductIdStr?.Split(',')?.ToList();
            if (strs != null && strs.Count > 0)
            {
                strs.ForEach(str => AddProductIdIfNotExist(str));
            }
        }

        /// <summary>
        /// An indicator with no ProductId applies to every product. Otherwise the parsed list is
        /// checked. The exact match on the raw string is reached only when ProductIds is null, for
        /// example after _ProductId was assigned directly.
        /// </summary>
        public bool IsContainsForProduct(string str)
        {
            bool isContains = false;
            if (string.IsNullOrEmpty(ProductId))
            {
                isContains = true;
            }
            else if (ProductIds != null)
            {
                isContains = ProductIds.Contains(str);
            }
            else
            {
                isContains = ProductId.Equals(str);
            }
            return isContains;
        }

        /// <summary>
        /// Returns the first parsed product, so "A,B" gives "A". If the list is missing or empty,
        /// it falls back to the raw ProductId.
        /// </summary>
        public string GetMainProductId()
        {
            string mainProductId = ProductId;
            if (ProductIds != null && ProductIds.Count > 0)
            {
                mainProductId = ProductIds.First();
            }
            return mainProductId;
        }

        /// <summary>
        /// Collects the types of parameters that appear in Constants.Cycles, in parameter order,
        /// joined by commas. Repeated types are kept, and the result is empty when no parameter
        /// matches.
        /// </summary>
        public string GetParamtersCycleName()
        {
            string cycleNames = string.Empty;
            if (!Params.IsNull())
            {
                Params.ForEach(p =>
                {
                    if (Constants.Cycles.Contains(p.ParamType))
                    {
                        cycleNames += p.ParamType+",";
                    }
                });
            }
            if(!string.IsNullOrEmpty(cycleNames))
                cycleNames = cycleNames.TrimEnd(',');

            return cycleNames;
        }

        /// <summary>
        /// Makes a deep copy by serializing to memory and reading it back, so only XML-serialized
        /// members are carried over. DefaultIndexInfo is lost, and ProductIds is rebuilt by the
        /// ProductId setter. If deserialization yields something other than an IndexInfo, a blank
        /// instance is returned.
        /// </summary>
        public IndexInfo Clone()
        {
            var newIndexInfo = new IndexInfo();
            object newObject;
            using (var ms = new System.IO.MemoryStream())
            {
                var xmlSerializer = new XmlSerializer(typeof(IndexInfo));
                xmlSerializer.Serialize(ms, this);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                newObject = xmlSerializer.Deserialize(ms);
                ms.Close();
            }

            if (newObject is IndexInfo)
            {
                newIndexInfo = newObject as IndexInfo;
            }
            return newIndexInfo;
        }

        /// <summary>
        /// Names are matched exactly and case-sensitively. Returns null when Lines is null or no
        /// line has that name.
        /// </summary>
        public IndexLine GetCurrentLineSettings(string lineName)
        {
            return Lines?.FirstOrDefault(p=>p.LineName.Equals(lineName));
        }

        /// <summary>
        /// Records a line color in the default copy. It writes the color to this instance only when
        /// this instance has no color of its own for that line, so a color the user chose is kept.
        /// Does nothing when chartLine is null.
        /// </summary>
        public void UpdateDefaultLineSetting(ChartLine chartLine, Brush brush)
        {
            if (chartLine == null) return;

            // The default copy is made from this instance on first use. SetValue clones its
            // source, so the two objects do not share their Lines or Params lists.
            if (DefaultIndexInfo == null)
            {
                DefaultIndexInfo = new IndexInfo();
                DefaultIndexInfo.SetValue(this);
            }
            if (DefaultIndexInfo.Lines == null)
            {
                DefaultIndexInfo.Lines = new List<IndexLine>();
            }
            // A null brush still leaves the default copy and its Lines list created, but records
            // no color.
            if (brush==null) { return; }
            DefaultIndexInfo.FixIndexLineColor(chartLine.LineName, brush);//设置为自定义指标的默认设置，这样指标刷新的时候，会更换成自定义指标设置

            if (!ContainLineSetting(chartLine.LineName))
            {
                FixIndexLineColor(chartLine.LineName, brush); //自定义指标的设置进行修改，当单个用户自定义设置指标颜色的时候，修改了单个指标
            }
        }

        /// <summary>
        /// Changes the color of the first line with that name, or appends a new line that carries
        /// only the name and the color. The color is stored as brush.ToString(). For a solid brush
        /// that is a hex string, which GenerateBrush can turn back into a brush through
        /// BrushConverter.
        /// </summary>
        void FixIndexLineColor(string lineName, Brush brush)
        {
            if (Lines == null)
            {
                Lines = new List<IndexLine>();
            }
            var currLine = Lines.FirstOrDefault(p => p.LineName.Equals(lineName));
            if (currLine == null)
            {
                currLine = new IndexLine
                {
                    LineName = lineName,
                    LineColor = brush.ToString()
                };
                Lines.Add(currLine);
            }
            else
            {
                currLine.LineColor = brush.ToString();
            }
        }
        /// <summary>
        /// 是否在默认线上设置中包含指定线
        /// </summary>
        /// <param name="lineName"></param>
        /// <returns></returns>
        public bool ContainLineDefaultSetting(string lineName)
        {
            // Returns false until UpdateDefaultLineSetting has created the default copy.
            if (DefaultIndexInfo == null) return false;
            return DefaultIndexInfo.ContainLineSetting(lineName);
        }

        /// <summary>
        /// A line counts as set only when it exists and has a non-empty color.
        /// </summary>
        bool ContainLineSetting(string lineName)
        {
            var line = Lines?.FirstOrDefault(p => p.LineName.Equals(lineName));
            if (line == null || string.IsNullOrEmpty(line.LineColor))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies definition fields from a clone of the source, so the lists it takes over are new
        /// objects and later edits do not reach the source. A null source leaves this instance
        /// unchanged. Not copied: ProductId, SupportExport, SupportMergeEmptyItem, OverlayType,
        /// AddOrder, IsPermission, UnLoadTenantIds and DefaultIndexInfo.
        /// </summary>
        public void SetValue(IndexInfo indexInfo)
        {
            if (indexInfo == null) return;
            var info = indexInfo.Clone();
            if (info != null)
            {
                IndexName = info.IndexName;
                DisplayName = info.DisplayName;
                OrderIndex = info.OrderIndex;
                IndexType = info.IndexType;
                Describiton = info.Describiton;
                IndicatorType = info.IndicatorType;
                ImplementIndexType = info.ImplementIndexType;
                Password = info.Password;
                IndexPeriod = info.IndexPeriod;
                DataType = info.DataType;
                ChartHostType = info.ChartHostType;
                Content = info.Content;
                ParamDescription = info.ParamDescription;
                YScaleDecimalPlace = info.YScaleDecimalPlace;
                IsEnableColor = info.IsEnableColor;
                DataSource = info.DataSource;
                Params = info.Params;
                Lines = info.Lines;
            }
        }


        /// <summary>
        /// Expects InitProductIds to have created ProductIds first.
        /// </summary>
        void AddProductIdIfNotExist(string str)
        {
            if (!ProductIds.Contains(str))
            {
                ProductIds.Add(str);
            }
        }
    }

    /// <summary>
    /// 技术指标
    /// </summary>
    [XmlRoot("IndexInfos")]
    public class IndexInfoList
    {
        /// <summary>
        /// The XmlElement on IndexInfos writes each indicator as a repeated IndexInfo element
        /// directly under the root, with no wrapper element. CustomTypes has no attribute, so it is
        /// written as a wrapped CustomTypes array.
        /// </summary>
        List<IndexInfo> _indexInfoList;
        /// <summary>
        /// 技术指标
        /// </summary>
        [XmlElement("IndexInfo")]
        public List<IndexInfo> IndexInfos
        {
            get { return _indexInfoList; }
            set { _indexInfoList = value; }
        }

        private List<CustomIndexGroup> _customTypes;
        public List<CustomIndexGroup> CustomTypes
        {
            get
            {
                return _customTypes;
            }
            set { _customTypes = value; }
        }
    }
    #endregion

    #region 指标模型线风格


    /// <summary>
    /// The parameterless constructor leaves IndexLayoutInfo null and ControlType at its default
    /// value. Index and Type are left for the sender to fill, and Type starts as null.
    /// </summary>
    public class IndexLayoutEventArgs : EventArgs
    {
        public IndexLayoutEventArgs()
        {

        }
        public IndexLayoutEventArgs(IndexLayoutInfo indexLayoutInfo, IndexControlType controlType)
        {
            IndexLayoutInfo = indexLayoutInfo;
            ControlType = controlType;
        }

        private IndexLayoutInfo _indexLayoutInfo;
        public IndexLayoutInfo IndexLayoutInfo
        {
            get { return _indexLayoutInfo; }
            private set { _indexLayoutInfo = value; }
        }

        IndexControlType _controlType;
        public IndexControlType ControlType
        {
            get { return _controlType; }
            private set { _controlType = value; }
        }

        public int Index { get; set; }

        public string Type { get; set; } = null;

    }

    /// <summary>
    /// Type is written as an attribute, and each IndexLayoutInfo is a repeated child element of the
    /// group.
    /// </summary>
    public class IndexLayoutGroup
    {
        public IndexLayoutGroup()
        {
        }

        /// <summary>
        /// 技术指标类型
        /// </summary>
        [XmlAttribute(AttributeName = "Type")]
        public string Type { get; set; }

        /// <summary>
        /// 指标菜单
        /// </summary>
        [XmlElement("IndexLayoutInfo")]
        public List<IndexLayoutInfo> IndexLayoutInfos { get; set; }
    }

    /// <summary>
    /// 指标模型线风格
    /// </summary>
    [Serializable]
    public class IndexLayoutInfo : INotifyPropertyChanged
    {
        public IndexLayoutInfo()
        {
        }

        private string _IndexName = string.Empty;
        private string _DisplayName = string.Empty;

        /// <summary>
        /// 指标菜单名称
        /// </summary>
        [XmlAttribute(AttributeName = "IndexName")]
        public string IndexName
        {
            get { return _IndexName; }
            // Raises PropertyChanged on every assignment, even when the value does not change.
            set
            {
                _IndexName = value;
                OnPropertyChanged("IndexName");
            }
        }

        /// <summary>
        /// 指标菜单排序
        /// </summary>
        [XmlAttribute(AttributeName = "Order")]
        public int Order { get; set; }

        /// <summary>
        /// 是否是只读指标
        /// </summary>
        [XmlAttribute(AttributeName = "IsReadOnly")]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// 指标菜单名(在K线图中的显示)
        /// </summary>
        [XmlIgnore]
        public string DisplayName
        {
            get { return _DisplayName; }
            set
            {
                _DisplayName = value;
                OnPropertyChanged("DisplayName");
            }
        }

        /// <summary>
        /// 添加属性设置
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 修改属性时调用方法
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Makes a deep copy through an XML round trip. DisplayName is XmlIgnore'd, so the copy has
        /// an empty DisplayName and no PropertyChanged subscribers. If the result is not an
        /// IndexLayoutInfo, a blank instance is returned.
        /// </summary>
        public IndexLayoutInfo Clone()
        {
            var newObj = new IndexLayoutInfo();
            object newObject;
            using (var ms = new System.IO.MemoryStream())
            {
                var xmlSerializer = new XmlSerializer(typeof(IndexLayoutInfo));
                xmlSerializer.Serialize(ms, this);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                newObject = xmlSerializer.Deserialize(ms);
                ms.Close();
            }

            if (newObject is IndexLayoutInfo)
            {
                newObj = newObject as IndexLayoutInfo;
            }
            return newObj;
        }
    }

    /// <summary>
    /// Root of the layout XML: each IndexLayoutGroup is a repeated element directly under
    /// IndexLayoutGroups.
    /// </summary>
    [XmlRoot("IndexLayoutGroups")]
    public class IndexLayoutInfoList
    {
        [XmlElement("IndexLayoutGroup")]
        public List<IndexLayoutGroup> IndexLayoutGroups { get; set; }
    }

    #endregion
}
