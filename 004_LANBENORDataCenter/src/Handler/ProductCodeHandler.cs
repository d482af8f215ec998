/*
 * Maps between AuthorityEnum values and the product authority records in
 * DefaultIndexConfigHandler's CurrentAuthority table, which is keyed by enum name. Lookups in both
 * directions go through delegates built by ObjectExtensions.MemoizeLazyThreadSafe around the
 * loaders below.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Web;

namespace LANBENOR.DataCenter.Handler
{
    public static class ProductCodeHandler
    {
        public static ProductAuthority GetAuthority(this AuthorityEnum value)
        {
            return GetAuthorityFunc(value.ToString());
        }

        private static readonly Func<string, ProductAuthority> GetAuthorityFunc = ObjectExtensions.MemoizeLazyThreadSafe<string, ProductAuthority>(LoadAuthority);

        /// <summary>
        /// Looks the enum name up directly in CurrentAuthority. A missing name gives null, which
        /// DingLingProductCode passes on as a null product code.
        /// </summary>
        private static ProductAuthority LoadAuthority(string e)
        {
            ProductAuthority info;
            if (Singleton<DefaultIndexConfigHandler>.Instance.CurrentAuthority.TryGetValue(e, out info))
            {
                return info;
            }
            return null;
        }

        public static AuthorityEnum GetAuthEnum(string productId)
        {
            return GetAuthEnumFunc(productId);
        }

        private static readonly Func<string, AuthorityEnum> GetAuthEnumFunc = ObjectExtensions.MemoizeLazyThreadSafe<string, AuthorityEnum>(LoadAuthEnum);

        /// <summary>
        /// Reverse lookup: takes the first CurrentAuthority entry whose Id equals the product id
        /// and parses its key as an enum name. For example, key "CallAuction" with Id "P1" gives
        /// CallAuction for "P1". No match, or a key that fails to parse, yields 999999.
        /// </summary>
        private static AuthorityEnum LoadAuthEnum(string e)
        {
            var info = (AuthorityEnum)999999;
            foreach (var kvp in Singleton<DefaultIndexConfigHandler>.Instance.CurrentAuthority)
            {
                if (kvp.Value.Id == e)
                {
                    return Enum.TryParse<AuthorityEnum>(kvp.Key, out info) ? info : (AuthorityEnum)999999;
                }
            }
            return info;
        }

        /// <summary>
        /// 集合竞价产品的产品号（权限表里 CallAuction 的那一项；没有时为空）
        /// </summary>
        public static string DingLingProductCode => GetAuthority(AuthorityEnum.CallAuction)?.Id;
    }
}
