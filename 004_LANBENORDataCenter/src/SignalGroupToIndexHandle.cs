using LANBENOR.Utility;
using System.Linq;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Maps an indicator product to the signal group its trial is kept under, from the product
    /// authorities of DefaultIndexConfigHandler.
    /// </summary>
    public class SignalGroupToIndexHandle : Singleton<SignalGroupToIndexHandle>
    {
        /// <summary>
        /// The SignalName of the authority whose Id is productId; a product without one is its own
        /// group.
        /// </summary>
        public string GetSignalGroupId(string productId)
        {
            var authority = Singleton<DefaultIndexConfigHandler>.Instance.CurrentAuthority.Values.FirstOrDefault(a => a.Id == productId);
            return string.IsNullOrEmpty(authority?.SignalName) ? productId : authority.SignalName;
        }
    }
}
