using LANBENOR.Model;
using System.Configuration;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// The "ParameterInfos" section of the AllConfig file: the saved logins, one element each,
    /// keyed by the (encrypted) user name.
    /// </summary>
    public class ParameterInfoSection : ConfigurationSection
    {
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public ParameterInfoCollection ParameterInfos
        {
            get { return (ParameterInfoCollection)base[""]; }
        }
    }
}
