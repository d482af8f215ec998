/*
 * Plain mutable envelope of status fields (code, msg, success and a RefreshToken flag), inherited
 * by the generic response types, which add their payload fields.
 */
namespace LANBENOR.Core 
{
    /// <summary>
    /// Holds no logic, and nothing here checks that success and code agree.
    /// </summary>
    public class HttpBaseResponse
    {
        #region 字段
        private int _code;
        private string _msg;
        private bool _success;
        private bool _refreshToken;
        #endregion

        public int code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        public string msg
        {
            get { return this._msg; }
            set { this._msg = value; }
        }

        public bool success
        {
            get { return this._success; }
            set { this._success = value; }
        }

        public bool RefreshToken
        {
            get { return this._refreshToken; }
            set { this._refreshToken = value; }
        }
    }
}
