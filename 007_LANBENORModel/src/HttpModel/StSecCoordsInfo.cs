namespace LANBENOR.Model.HttpModel {
    /// <summary>
    /// 股票坐标
    /// </summary>
    public class StSecCoordsInfo {
        #region

        /// <summary>
        /// 纬度
        /// </summary>
        private string _latitude;
        /// <summary>
        /// 经度
        /// </summary>
        private string _longitude;
        #endregion

        #region 属性

        /// <summary>
        /// 纬度
        /// </summary>
        public string sLatitude {
            // Coordinates are strings, so they must be parsed before any numeric use.
            get { return _latitude; }
            set { _latitude = value; }
        }

        /// <summary>
        /// 经度
        /// </summary>
        public string sLongitude {
            get { return _longitude; }
            set { _longitude = value; }
        }

        #endregion
    }
}
