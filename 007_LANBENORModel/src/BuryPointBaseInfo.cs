/*
 * Holds the account, container, application, version and platform values that identify the sender
 * of a tracking record. Each property carries a BuryPointAttribute with a short key.
 * BuryPointExtensions.GetContent reads those keys by reflection to build the form body, while
 * ToString prints the same five keys in its own format.
 */
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    public class BuryPointBaseInfo : IBuryPoint
    {
        private string _user_number;
        /// <summary>
        /// 帐户标识
        /// </summary> 
        [BuryPointAttribute("un")]
        public string user_number
        {
            get { return _user_number; }
            set { _user_number = value; }
        }

        private string _guid;
        /// <summary>
        /// 容器唯一标识
        /// </summary>
        /// <value>The guid.</value>
        [BuryPointAttribute("gd")] 
        public string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private string _client_type;
        /// <summary>
        /// 应用名称
        /// </summary>
        /// <value>The type of the client.</value>
        [BuryPointAttribute("cp")]
        public string client_type
        {
            get { return _client_type; }
            set { _client_type = value; }
        }

        private string _client_version;
        /// <summary>
        /// 应用版本
        /// </summary>
        /// <value>The client_version.</value>
        [BuryPointAttribute("cv")]
        public string client_version
        {
            get { return _client_version; }
            set { _client_version = value; }
        }

        private string _platform;
        /// <summary>
        /// 终端设备
        /// </summary>
        /// <value>The platform.</value>
        [BuryPointAttribute("pf")]
        public string platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        public override string ToString()
        {
            // Uses the same short keys as the attributes, but joins pairs with commas instead of
            // ampersands and never lower-cases. A null property prints as nothing after its equals
            // sign, e.g. "un=,gd=,...".
            return "un=" + this.user_number + ",gd=" + guid + ",cp=" + client_type + ",cv=" + client_version + ",pf=" + platform;
        }
    }
}
