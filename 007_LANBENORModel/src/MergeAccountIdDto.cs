/*
 * Bundles an account ticket, account info and a list of third-party login entries as plain
 * settable properties.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public class MergeAccountIdDto
    {
        public StAccountTicket stAccountTicket { get; set; }

        public StAccountInfo stAccountInfo { get; set; }

        public List<VtThirdLoginInfo> vtThirdLoginInfo { get; set; }
    }
}
