/*
 * Two data holders: one pairs a BaseAccountInfo with an AccountTicket, and the other pairs a
 * StSecInfo with a list of strings.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model.HttpModel
{
    public class VipAttentionModelReq
    {
        public BaseAccountInfo stUserInfo { get; set; }
        public AccountTicket stAccountTicket { get; set; }
    }

    public class VIAPickStock
    {
        public StSecInfo stSecInfo { get; set; }
        public List<String> vValue { get; set; }
    }
}
