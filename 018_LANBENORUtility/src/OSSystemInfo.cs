namespace LANBENOR.Utility
{
    /// <summary>
    /// OS系统信息
    /// </summary>
    public class OSSystemInfo
    {
        /// <summary>
        /// 版本类型
        /// </summary>
        private string _versionType;
        /// <summary>
        /// 版本类型
        /// </summary>
        public string VersionType
        {
            get { return this._versionType; }
            set { this._versionType = value; }
        }

        /// <summary>
        /// Windows版本号
        /// </summary>
        private string _version;
        /// <summary>
        /// Windows版本号
        /// </summary>
        public string Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        /// <summary>
        /// 系统类型
        /// </summary>
        private string _type;
        /// <summary>
        /// 系统类型
        /// </summary>
        public string Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        public override string ToString()
        {
            // The properties are joined with two spaces each. A null property adds nothing, so an
            // empty instance gives four spaces.
            return this.VersionType + "  " + this.Version + "  " + this.Type;
        }
    }
}
