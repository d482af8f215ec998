// Stand-in, not the real service: the remote-assistance identity (userClassify/isStaff). An account listed
// in staff.txt is service staff (type 1), any other known account a customer (type 0); an unknown account
// is refused.
using System.Linq;
using LANBENOR.Model;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        /// <summary>Code the client reads as a failed identity lookup (any code but 0).</summary>
        public const int UnknownAccountCode = 1004;

        private Reply RouteRemoteAssistance(Request request)
        {
            if (request.Method != "GET" || request.Path != "userClassify/isStaff") return null;
            request.Query.TryGetValue("accountId", out var accountId);
            if (!Accounts().Any(a => a.Id.ToString() == accountId))
            {
                return Json(Refused<UserIdentity>(UnknownAccountCode, "unknown account"));
            }
            bool staff = DataLines("staff.txt").Any(fields => fields[0] == accountId);
            return Json(Ok(new UserIdentity { Type = staff ? 1 : 0 }));
        }
    }
}
