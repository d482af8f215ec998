/*
 * ValidCardNumber and GetQuestions go through BeginGetHttp with DefaultHttpServer passed through
 * Host. CommitRiskAssessmentPaper hands its request object to BeginPost with the DefaultHttpServer
 * setting as it stands.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Identity check, question bank and paper submission of the risk assessment, on the HTTP
    /// server.
    /// </summary>
    internal sealed class HttpRiskAssessmentService : HttpPostServiceBase, IHttpRiskAssessmentService
    {
        public void ValidCardNumber(string name, string card, string service, Action<HttpResponse<ValidCardNumber>> callBack)
        {
            // Example: name A, card 1 and service S give name=A&card=1&service=S.
            var param = string.Format("name={0}&card={1}&service={2}", name, card, service);
            BeginGetHttp<ValidCardNumber>(HttpServantNameConst.VALIDCARD, param, callBack,
                baseUrl: Host(ServerConfigHandler.Instance.DefaultHttpServer));
        }

        public void GetQuestions(Action<QuestionList> callBack = null)
        {
            // Sends no query parameters. The answer is read as QuestionList itself rather than
            // wrapped in HttpResponse.
            BeginGetHttp<QuestionList>(HttpServantNameConst.QUESTION_LIST, string.Empty, callBack,
                baseUrl: Host(ServerConfigHandler.Instance.DefaultHttpServer));
        }

        public void CommitRiskAssessmentPaper(CommitRiskPaperReq req, Action<HttpResponse<CommitRiskPaperRsp>> callBack = null)
        {
            // The request object goes to BeginPost as is; no text is built here.
            BeginPost(ServerConfigHandler.Instance.DefaultHttpServer, HttpServantNameConst.CommitRiskAssessmentPaper, req, callBack);
        }
    }
}
