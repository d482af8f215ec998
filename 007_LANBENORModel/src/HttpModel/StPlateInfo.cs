namespace LANBENOR.Model.HttpModel {
    /// <summary>
    /// 版块信息
    /// </summary>
    public class StPlateInfo {
        #region

        /// <summary>
        /// 股票代码
        /// </summary>
        private string _dtSecCode;
        /// <summary>
        /// 某版块名称
        /// </summary>
        private string _plateName;
        #endregion

        #region 属性

        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode {
            // The code is kept as the raw string the service sends, with no check on its format.
            get { return _dtSecCode; }
            set { _dtSecCode = value; }
        }

        /// <summary>
        /// 某版块名称
        /// </summary>
        public string sPlateName {
            get { return _plateName; }
            set { _plateName = value; }
        }

        #endregion
    }
}
