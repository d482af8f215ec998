/*
 * Wraps the accuPoint servant's calls for authentication, risk confirmation and user evaluation.
 * Each method builds a new ServiceRequest bound to ACCUPOINT and to one function name, sends the
 * request and returns the Response. The caller blocks until Send returns, and no state is kept
 * between calls.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Authentication, risk confirmation and service evaluation over the accuPoint servant. The
    /// blocking forms wait through Send; the others hand the answer to the callback.
    /// </summary>
    internal sealed class AccuPointService : IAccuPointService
    {
        public Response<SubmitAuthRsp> SubmitAuthInfo(SubmitAuthReq req)
        {
            // The two type arguments must match the function's request and response; the Response
            // wraps the reply type.
            return new ServiceRequest<SubmitAuthReq, SubmitAuthRsp>(ProtocolServantNameConst.ACCUPOINT, ProtocolFuncNameConst.Submitauthinfo).Send(req);
        }

        public Response<GetAuthRsp> GetAuthInfo(GetAuthReq req)
        {
            return new ServiceRequest<GetAuthReq, GetAuthRsp>(ProtocolServantNameConst.ACCUPOINT, ProtocolFuncNameConst.GetAuthInfo).Send(req);
        }

        public Response<CheckRiskConfirmationRsp> CheckRiskConfirmation(CheckRiskConfirmationReq req)
        {
            // Checking and committing a risk confirmation go to separate functions with their own
            // request and response types.
            return new ServiceRequest<CheckRiskConfirmationReq, CheckRiskConfirmationRsp>(ProtocolServantNameConst.ACCUPOINT, ProtocolFuncNameConst.CheckRiskConfirmation).Send(req);
        }

        public Response<RiskConfirmationRsp> CommitRiskConfirmation(RiskConfirmationReq req)
        {
            return new ServiceRequest<RiskConfirmationReq, RiskConfirmationRsp>(ProtocolServantNameConst.ACCUPOINT, ProtocolFuncNameConst.CommitRiskConfirmation).Send(req);
        }

        public Response<CommitUserEvalRsp> CommitUserEvaluation(CommitUserEvalReq req)
        {
            return new ServiceRequest<CommitUserEvalReq, CommitUserEvalRsp>(ProtocolServantNameConst.ACCUPOINT, ProtocolFuncNameConst.CommitUserEvaluation).Send(req);
        }

        public Response<GetUserEvalResultRsp> GetUserEvalResult(GetUserEvalResultReq req)
        {
            // Reads the evaluation result through its own function, apart from
            // CommitUserEvaluation.
            return new ServiceRequest<GetUserEvalResultReq, GetUserEvalResultRsp>(ProtocolServantNameConst.ACCUPOINT, ProtocolFuncNameConst.GetUserEvalResult).Send(req);
        }

        public Response<SaveEvalContractRsp> SaveEvalContract(SaveEvalContractReq req)
        {
            return new ServiceRequest<SaveEvalContractReq, SaveEvalContractRsp>(ProtocolServantNameConst.ACCUPOINT, ProtocolFuncNameConst.SaveEvalContract).Send(req);
        }
    }
}
