/*
 * Declares the risk assessment calls: validating an ID card, loading the question bank and
 * committing a paper. Only ValidCardNumber requires its callback, and GetQuestions hands its
 * callback a QuestionList directly.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpRiskAssessmentService
    {
        /// <summary>
        /// 验证身份证信息
        /// </summary>
        void ValidCardNumber(string name, string card, string service, Action<HttpResponse<ValidCardNumber>> callBack);

        /// <summary>
        /// 获取题库
        /// </summary>
        void GetQuestions(Action<QuestionList> callBack = null);

        /// <summary>
        /// 提交评测
        /// </summary>
        void CommitRiskAssessmentPaper(CommitRiskPaperReq req, Action<HttpResponse<CommitRiskPaperRsp>> callBack = null);
    }
}
