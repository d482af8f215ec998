/*
 * Tracks per-product access windows. Each ProductPermission holds a product id, a user id, begin
 * and end times as text and a day count, and it counts as allowed while its end time parses and
 * lies in the future. ProductPermissions keeps the list and looks entries up by product id, taking
 * the first match. PCAuthPushMsg messages go through AddOrUpdate, which either refreshes the
 * matching entry through UpdatePermission or builds a new one with GeneratePermission and appends
 * it.
 */
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Model.HttpModel
{
    public class ProductPermission
    {
        public int? userId { get; set; }
        public string productId { get; set; }
        public string beginTime { get; set; }
        public string endTime { get; set; }
        public int? days { get; set; }

        // The names the stare panels (015) filter permission updates by: all are the product id here.
        public string ProductCode => productId;
        public string Tag => productId;
        public string DefaultType => productId;
        /// <summary>
        /// Compares only the five scalar fields, so two entries with different authorityDtls lists
        /// can still be equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var res = obj as ProductPermission;
            return (res != null) &&
                  (userId == res.userId) &&
                  productId == res.productId &&
                  beginTime == res.beginTime &&
                  endTime == res.endTime &&
                  days == res.days;
        }

        /// <summary>
        /// 是否有权限
        /// </summary>
        /// <returns></returns>
        public bool IsAllowed()
        {
            DateTime dt = DateTime.MinValue;
            // endTime is read with DateTime.TryParse in the current culture, so its text must be
            // in a form that culture accepts. A null or unparseable value, or a time not later
            // than DateTime.Now, gives false.
            if (DateTime.TryParse(endTime, out dt) && dt > DateTime.Now)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 生成权限对象
        /// </summary>
        /// <param name="authPushMsg"></param>
        /// <returns></returns>
        public static ProductPermission GeneratePermission(PCAuthPushMsg authPushMsg)
        {
            if (authPushMsg != null)
            {

                // Both times are divided by 1000 before TicksToDate and stored as the ToString()
                // text of the result. Convert.ToInt32 throws when lDays or lUserId is outside the
                // int range. authorityDtls starts as an empty list.
                var productPermission = new ProductPermission
                {
                    beginTime = DateTimeUtil.TicksToDate(authPushMsg.lBeginTime / 1000).ToString(),
                    endTime = DateTimeUtil.TicksToDate(authPushMsg.lEndTime / 1000).ToString(),
                    days = Convert.ToInt32(authPushMsg.lDays),
                    userId = Convert.ToInt32(authPushMsg.lUserId),
                    productId = authPushMsg.sProductId
                };
                return productPermission;
            }
            return null;
        }

        /// <summary>
        /// 更新权限数据
        /// </summary>
        /// <param name="authPushMsg"></param>
        public void UpdatePermission(PCAuthPushMsg authPushMsg)
        {
            if (authPushMsg != null)
            {
                // A message for another user or product leaves the entry unchanged, and productId,
                // userId and authorityDtls are never touched here.
                if (authPushMsg.lUserId == userId && authPushMsg.sProductId == productId)
                {
                    beginTime = DateTimeUtil.TicksToDate(authPushMsg.lBeginTime / 1000).ToString();
                    endTime = DateTimeUtil.TicksToDate(authPushMsg.lEndTime / 1000).ToString();
                    days = Convert.ToInt32(authPushMsg.lDays);
                }
            }
        }


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// 产品包含的权限
        /// </summary>
        public List<ProductAuthorityDtl> authorityDtls { get; set; } = new List<ProductAuthorityDtl>();
    }

    public class ProductPermissions
    {
        public List<ProductPermission> list { get; set; }


        /// <summary>
        /// 指定产品是否可用
        /// </summary>
        /// <returns></returns>
        public bool IsAllowed(string productId)
        {
            // When list.IsNull() is true, no product is allowed.
            if (list.IsNull())
                return false;
            // Only the first entry with this productId counts, so a later duplicate is never
            // checked.
            ProductPermission permission = list.FirstOrDefault(d => d.productId == productId);
            //没有对应产品权限
            if (permission == null)
            {
                return false;
            }
            else
            {
                return permission.IsAllowed();
            }
        }

        /// <summary>
        /// 获取某个产品权限数据
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public ProductPermission this[string productId] =>
string.IsNullOrEmpty(productId)||list.IsNull() ? null : list.FirstOrDefault(d => d.productId == productId);

        /// <summary>
        /// 产品个数
        /// </summary>
        public int Count
        {
            get
            {
                if (list == null)
                {
                    return 0;
                }
                return list.Count;
            }
        }

        
        /// <summary>
        /// 新增或修改权限信息
        /// </summary>
        /// <param name="authPushMsg"></param>
        /// <returns></returns>
        public ProductPermission AddOrUpdate(PCAuthPushMsg authPushMsg)
        {
            if (authPushMsg == null) return null;
            // Matches on productId alone, so a message for the same product but another user
            // reaches UpdatePermission, which leaves the entry unchanged, and that entry is still
            // returned. An unmatched message appends a new entry, and the returned object is the
            // one held in the list.
            ProductPermission productPermission = list.FirstOrDefault(d => d.productId == authPushMsg.sProductId);
            if (productPermission != null)
            {
                productPermission.UpdatePermission(authPushMsg);
            }
            else
            {

                productPermission = ProductPermission.GeneratePermission(authPushMsg);
                list.Add(productPermission);
            }
            return productPermission;
        }

    }


}
