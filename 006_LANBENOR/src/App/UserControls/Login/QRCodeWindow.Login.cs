/*
 * Handles a confirmed scan by storing the scanned account id and closing the dialog with a true
 * result; rsp and its data must not be null.
 */
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.App.UserControls.Login
{
    public partial class QRCodeWindow
    {
        /// <summary>
        /// 扫码确认：记下帐号并以成功关闭，登录窗口随后按帐号登录
        /// </summary>
        private void SetLoginSeccess(HttpResponseSingleData<ScanAccountRsp> rsp)
        {
            AcountId = Convert.ToInt64(rsp.data.accountId);
            DialogResult = true;
        }
    }
}
