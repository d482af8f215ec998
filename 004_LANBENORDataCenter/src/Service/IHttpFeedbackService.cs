/*
 * Declares one call that submits a FeedbackModel, answered through an optional callback with a
 * string result.
 */
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpFeedbackService
    {
        void CommitFeedback(FeedbackModel feedbackData, Action<HttpResponseSingleData<string>> callBack = null);
    }
}
