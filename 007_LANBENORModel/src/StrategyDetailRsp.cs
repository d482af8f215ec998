/*
 * Holds the reply to a strategy-detail request: strategy name, summary, product id, a list of
 * StrategyDetailDesc rows and a list of stFieldMap display-field entries. WriteTo and ReadFrom use
 * tags 0–2 for the three strings and tags 10–11 for the two lists, leaving 3–9 unused. A property
 * must use the same tag in both methods. Display walks the same properties in the same order and
 * hands the lists to ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求策略详情回包 cmd: 117
    /// </summary>
    public sealed class StrategyDetailRsp : ProtocolStruct
    {

        private string _sStrategyName = string.Empty;
        /// <summary>
        /// 策略名称
        /// </summary>
        public string sStrategyName
        {
            get {
                return _sStrategyName;
            }
            set {
                _sStrategyName = value;
            }
        }

        private string _sSummary = string.Empty;
        /// <summary>
        /// 简介
        /// </summary>
        public string sSummary
        {
            get {
                return _sSummary;
            }
            set {
                _sSummary = value;
            }
        }

        private string _sProductId = string.Empty;
        /// <summary>
        /// 产品ID
        /// </summary>
        public string sProductId
        {
            get {
                return _sProductId;
            }
            set {
                _sProductId = value;
            }
        }

        /// <summary>
        /// _vDataDesc and _vField have no initializer and stay null on a new instance until
        /// assigned or read, so check them before enumerating.
        /// </summary>
        private List<StrategyDetailDesc> _vDataDesc;
        /// <summary>
        /// 详情字段解释
        /// </summary>
        public List<StrategyDetailDesc> vDataDesc
        {
            get {
                return _vDataDesc;
            }
            set {
                _vDataDesc = value;
            }
        }

        private List<stFieldMap> _vField;
        /// <summary>
        /// 显示字段
        /// </summary>
        public List<stFieldMap> vField
        {
            get {
                return _vField;
            }
            set {
                _vField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sStrategyName, 0);
            _es.Write(sSummary, 1);
            _es.Write(sProductId, 2);
            _es.Write(vDataDesc, 10);
            _es.Write(vField, 11);
        }

        /// <summary>
        /// Each list read passes the list's current value, which may be null, together with its tag
        /// and false.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sStrategyName = _is.Read(sStrategyName, 0, false);
            sSummary = _is.Read(sSummary, 1, false);
            sProductId = _is.Read(sProductId, 2, false);
            vDataDesc = _is.Read(vDataDesc, 10, false);
            vField = _is.Read(vField, 11, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sStrategyName, l.ej(1628052987));
            _ds.Display(sSummary, l.ej(1628101038));
            _ds.Display(sProductId, l.ej(1628085630));
            _ds.Display(vDataDesc, l.ej(1628160143));
            _ds.Display(vField, l.ej(1628160895));
        }

    }
}
