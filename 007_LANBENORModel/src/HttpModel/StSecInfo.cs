/*
 * Gathers descriptive data for one security: an attribute map keyed by int, a short name, a code,
 * a single plate record, a coordinates record, and string lists of concepts, plate names, related
 * securities and statuses. Each property only reads or writes its private field, and nothing is
 * created on demand. Nested objects and lists therefore stay null until assigned, and readers must
 * check before use.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel {
    /// <summary>
    /// 股票信息
    /// </summary>
    public class StSecInfo {
        #region

        /// <summary>
        /// 股票属性
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _secAttr;
        /// <summary>
        /// 股票简称
        /// </summary>
        private string _chnShortName;
        /// <summary>
        /// 股票代码
        /// </summary>
        private string _dtSecCode;
        /// <summary>
        /// 股票所在版块
        /// </summary>
        private StPlateInfo _plateInfo;
        /// <summary>
        /// 股票坐标
        /// </summary>
        private StSecCoordsInfo _secCoordsInfo;
        /// <summary>
        /// 对应股票相关概念
        /// </summary>
        private System.Collections.Generic.List<string> _concInfo;
        /// <summary>
        /// 股票所在板块名
        /// </summary>
        private System.Collections.Generic.List<string> _plateInfoList;
        /// <summary>
        /// 股票关联股
        /// </summary>
        private System.Collections.Generic.List<string> _relateSecInfo;
        /// <summary>
        /// 股票所处的状态
        /// </summary>
        private System.Collections.Generic.List<string> _statusInfo;
        #endregion

        #region 属性

        /// <summary>
        /// 股票属性
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> mSecAttr {
            // Keys are ints and values are strings; the setter keeps the caller's dictionary
            // itself rather than a copy.
            get { return _secAttr; }
            set { _secAttr = value; }
        }

        /// <summary>
        /// 股票简称
        /// </summary>
        public string sCHNShortName {
            get { return _chnShortName; }
            set { _chnShortName = value; }
        }

        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode {
            // This code is independent of stPlateInfo.sDtSecCode; the class never keeps the two in
            // step.
            get { return _dtSecCode; }
            set { _dtSecCode = value; }
        }

        /// <summary>
        /// 股票所在版块
        /// </summary>
        public StPlateInfo stPlateInfo {
            // A single plate record, while vPlateInfo holds plate names as a list; neither is
            // derived from the other here.
            get { return _plateInfo; }
            set { _plateInfo = value; }
        }

        /// <summary>
        /// 股票坐标
        /// </summary>
        public StSecCoordsInfo stSecCoordsInfo {
            // Latitude and longitude are strings inside StSecCoordsInfo, so any numeric use has to
            // parse them first.
            get { return _secCoordsInfo; }
            set { _secCoordsInfo = value; }
        }

        /// <summary>
        /// 对应股票相关概念
        /// </summary>
        public System.Collections.Generic.List<string> vConcInfo {
            get { return _concInfo; }
            set { _concInfo = value; }
        }

        /// <summary>
        /// 股票所在板块名
        /// </summary>
        public System.Collections.Generic.List<string> vPlateInfo {
            get { return _plateInfoList; }
            set { _plateInfoList = value; }
        }

        /// <summary>
        /// 股票关联股
        /// </summary>
        public System.Collections.Generic.List<string> vRelateSecInfo {
            // Related securities are plain strings, not StSecInfo objects, so looking up their
            // details needs a separate source.
            get { return _relateSecInfo; }
            set { _relateSecInfo = value; }
        }

        /// <summary>
        /// 股票所处的状态
        /// </summary>
        public System.Collections.Generic.List<string> vStatusInfo {
            get { return _statusInfo; }
            set { _statusInfo = value; }
        }

        #endregion
    }
}
