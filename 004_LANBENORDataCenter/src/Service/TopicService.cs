/*
 * Sends a topic list request to the TOPIC servant under GET_TOPICLIST. There is no synchronous
 * form, so TopicListRsp reaches the caller only through callBack.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Topic lists over the service connection.
    /// </summary>
    internal sealed class TopicService : ITopicService
    {
        public void GetTopicList(TopicListReq req, Action<Response<TopicListRsp>> callBack = null)
        {
            new ServiceRequest<TopicListReq, TopicListRsp>(ProtocolServantNameConst.TOPIC, ProtocolFuncNameConst.GET_TOPICLIST).SendAsync(req, callBack);
        }
    }
}
