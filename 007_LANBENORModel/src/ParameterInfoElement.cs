using System.Configuration;
using LANBENOR.Utility;
using Newtonsoft.Json;

namespace LANBENOR.Model
{
    /// <summary>
    /// Encrypted form of one remembered login in the config file: Key holds the encrypted username, Value the encrypted
    /// JSON of the login. LoginInfo.Convert(ParameterInfoElement) reads it back.
    /// </summary>
    public class ParameterInfoElement : ConfigurationElement
    {
        [ConfigurationProperty("Key", DefaultValue = "", IsRequired = true, IsKey = true)]
        public string Key
        {
            get { return (string)this["Key"]; }
            set { this["Key"] = value; }
        }

        [ConfigurationProperty("Value", DefaultValue = "", IsRequired = false)]
        public string Value
        {
            get { return (string)this["Value"]; }
            set { this["Value"] = value; }
        }

        public static ParameterInfoElement Convert(LoginInfo loginInfo)
        {
            return new ParameterInfoElement()
            {
                Key = EncryptHelper.Instance.EncryptString(loginInfo.Username),
                Value = EncryptHelper.Instance.EncryptString(JsonConvert.SerializeObject(loginInfo))
            };
        }
    }
}
