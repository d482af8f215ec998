using System.Collections.Generic;

namespace LANBENOR.Core.Protocol
{
    /// <summary>
    /// A received packet (reply or push; request id 0 is a push): the same fields as a request,
    /// plus the result code and description from the status map.
    /// </summary>
    public class ProtocolTarsUniPacket : ProtocolUniPacket
    {
        /// <summary>The status result code; 0 when the status map has none.</summary>
        public int getTarsResultCode()
        {
            if (Status != null && Status.TryGetValue(Const.STATUS_RESULT_CODE, out string code) && int.TryParse(code, out int result))
            {
                return result;
            }
            return 0;
        }

        public string getTarsResultDesc()
        {
            if (Status != null && Status.TryGetValue(Const.STATUS_RESULT_DESC, out string desc))
            {
                return desc ?? string.Empty;
            }
            return string.Empty;
        }

        public Dictionary<string, string> getTarsContext()
        {
            return Context;
        }
    }
}
