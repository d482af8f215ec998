/*
 * Holds the server permission switch and announces changes to it through PermissionUpdated.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 权限：服务端下发的权限开关（服务端配置第 3 项，1 为开）；开关改变时通知各模块重新按权限渲染
    /// </summary>
    public class PermissionManager : Singleton<PermissionManager>
    {
        /// <summary>
        /// Stays at 0 until a server value is set.
        /// </summary>
        private int serverConfSwitch;

        /// <summary>
        /// 核心价值行情产品的产品代码（015 个股资金按它筛选权限变化）；未配置时为空
        /// </summary>
        public string ProductPermissionString { get; set; } = string.Empty;

        /// <summary>
        /// 权限变化，参数为当前账号的产品权限
        /// </summary>
        public event EventHandler<List<ProductPermission>> PermissionUpdated;

        public int GetServerConfSwitch()
        {
            return serverConfSwitch;
        }

        public void SetServerConfSwitch(int value)
        {
            // Setting the same value again raises nothing, so repeated server pushes do not make
            // modules re-render.
            if (serverConfSwitch == value)
                return;
            serverConfSwitch = value;
            // Handlers receive the current DataCenterContext.ProductPermissions list, not the
            // switch value.
            PermissionUpdated?.Invoke(this, DataCenterContext.ProductPermissions);
        }
    }
}
