// Stand-in, not the real service: the feedback the feedback window posts (feedback/feedback/saveFeedback).
// A message from a known account (accountId of accounts.txt) is numbered and printed to the console
// (where the real service would file it); an empty message or an unknown account is refused.
using System;
using System.Linq;
using System.Text;
using System.Threading;
using LANBENOR.Model.HttpModel;
using Newtonsoft.Json;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        /// <summary>Code for refused feedback (no message, or no such account).</summary>
        public const int FeedbackRefusedCode = 18400;

        private int _feedbackCount;

        private Reply RouteFeedback(Request request)
        {
            if (request.Method != "POST" || request.Path != "feedback/feedback/saveFeedback") return null;
            var feedback = JsonConvert.DeserializeObject<FeedbackModel>(Encoding.UTF8.GetString(request.Body));
            if (string.IsNullOrWhiteSpace(feedback?.msg) || !Accounts().Any(a => a.Id.ToString() == feedback.accountId))
            {
                return Json(Refused<string>(FeedbackRefusedCode, "no message or unknown account"));
            }
            var number = Interlocked.Increment(ref _feedbackCount).ToString();
            Console.WriteLine("Feedback " + number + " from account " + feedback.accountId + ": " + feedback.msg);
            return Json(Ok(number));
        }
    }
}
