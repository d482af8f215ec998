/*
 * Declares one parameterless call whose optional callback receives the new-user gift data.
 */
using System;
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpNewUserGiftService
    {
        /// <summary>
        /// 新用户礼包
        /// </summary>
        void GetNewUserGift(Action<HttpResponseSingleData<NewUserGift>> callBack = null);
    }
}
