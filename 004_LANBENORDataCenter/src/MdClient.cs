using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Stand-in for the client of the partner inner-code service, which this build has no server or
    /// protocol for. It knows no inner codes, so a partner's INNERCODE indicators stay hidden.
    /// </summary>
    public static class MdClient
    {
        /// <summary>
        /// The inner codes open to the given partner authority; null (none known).
        /// </summary>
        public static List<string> QueryInnerCodeByTypeSync(string partnerType)
        {
            return null;
        }
    }
}
