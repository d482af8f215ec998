/*
 * Declares a single query for the topic year, month and day list. It has no blocking form, so
 * results come back only through an optional callback.
 */
using System;
using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    public interface ITopicService
    {
        /// <summary>
        /// 获取话题年月日列表
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        /// </summary>
        void GetTopicList(TopicListReq req, Action<Response<TopicListRsp>> callBack = null);

    }
}
