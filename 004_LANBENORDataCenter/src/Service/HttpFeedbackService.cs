using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Posts the user's feedback as JSON to the HTTP server.
    /// </summary>
    internal sealed class HttpFeedbackService : HttpPostServiceBase, IHttpFeedbackService
    {
        public void CommitFeedback(FeedbackModel feedbackData, Action<HttpResponseSingleData<string>> callBack = null)
        {
            BeginPost(ServerConfigHandler.Instance.DefaultHttpServer, HttpServantNameConst.FEEDBACK, feedbackData, callBack);
        }
    }
}
