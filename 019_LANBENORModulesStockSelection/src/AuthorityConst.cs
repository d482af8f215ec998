/*
 * Finds the display name for a product id by scanning the current authority entries of the shared
 * DefaultIndexConfigHandler; an id rejected by IsNull, no match, or a null name all give the empty
 * string.
 */
using LANBENOR.DataCenter;
using LANBENOR.Utility;
using System.Linq;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 产品权限的显示名称（按产品编号在权限配置中查找）
    /// </summary>
    public static class AuthorityConst
    {
        public static string GetAuthorityDisplayName(string productId)
        {
            if (productId.IsNull()) return string.Empty;
            var authority = Singleton<DefaultIndexConfigHandler>.Instance.CurrentAuthority.Values.FirstOrDefault(a => a.Id == productId);
            return authority?.DisplayName ?? string.Empty;
        }
    }
}
