namespace LANBENOR.Model.HttpModel {
    /// <summary>
    /// TokenInfo
    /// </summary>
    public class TokenInfo {
        #region

        /// <summary>
        /// 访问凭证
        /// </summary>
        private string _accessToken;
        /// <summary>
        /// 用于判断 Access Token 获取方式以及使用范围的标识
        /// </summary>
        private string _tokenType;
        /// <summary>
        /// 用于刷新 Access Token 的凭证
        /// </summary>
        private string _refreshToken;
        /// <summary>
        /// Access Token的有效期
        /// </summary>
        private int _expiresIn;
        /// <summary>
        /// 用于标记指定了 Access Token 的授权范围的标记
        /// </summary>
        private string _scope;
        #endregion

        #region 属性
        /// <summary>
        /// 访问凭证
        /// </summary>
        public string access_token {
            // This credential is held as plain text in memory.
            get { return _accessToken; }
            set { _accessToken = value; }
        }

        /// <summary>
        /// 用于判断 Access Token 获取方式以及使用范围的标识
        /// </summary>
        public string token_type {
            get { return _tokenType; }
            set { _tokenType = value; }
        }

        /// <summary>
        /// 用于刷新 Access Token 的凭证
        /// </summary>
        public string refresh_token {
            get { return _refreshToken; }
            set { _refreshToken = value; }
        }

        /// <summary>
        /// Access Token的有效期
        /// </summary>
        public int expires_in {
            // The lifetime is a bare int and no issue time is stored, so expiry cannot be worked
            // out from this object alone.
            get { return _expiresIn; }
            set { _expiresIn = value; }
        }

        /// <summary>
        /// 用于标记指定了 Access Token 的授权范围的标记
        /// </summary>
        public string scope {
            get { return _scope; }
            set { _scope = value; }
        }

        #endregion
    }
}
