using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Authentication, risk assessment and service evaluation calls. All of them are synchronous
    /// and block until the Response arrives.
    /// </summary>
    public interface IAccuPointService
    {
        /// <summary>
        /// 提交认证
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<SubmitAuthRsp> SubmitAuthInfo(SubmitAuthReq req);

        /// <summary>
        /// 获取认证
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<GetAuthRsp> GetAuthInfo(GetAuthReq req);

        /// <summary>
        /// 风险承受能力测评模块
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<CheckRiskConfirmationRsp> CheckRiskConfirmation(CheckRiskConfirmationReq req);

        /// <summary>
        /// 风险承受能力测评模块
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<RiskConfirmationRsp> CommitRiskConfirmation(RiskConfirmationReq req);

        /// <summary>
        /// 客户服务评价模块-评价动作
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<CommitUserEvalRsp> CommitUserEvaluation(CommitUserEvalReq req);

        /// <summary>
        /// 客户服务评价模块-获取评价结果
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<GetUserEvalResultRsp> GetUserEvalResult(GetUserEvalResultReq req);

        /// <summary>
        /// 将评估结果上传到CRM
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<SaveEvalContractRsp> SaveEvalContract(SaveEvalContractReq req);
    }
}
