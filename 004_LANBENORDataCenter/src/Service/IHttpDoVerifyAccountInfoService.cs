/*
 * Declares one account check by verify type, phone number and phone code, answered through an
 * optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpDoVerifyAccountInfoService
    {
        void VerifyAccountInfo(string verifyType, string phoneNum,  string phoneVerifyCode, Action<HttpResponseSingleData<VerifyAccountInfoDto>> callBack = null);
    }
}
