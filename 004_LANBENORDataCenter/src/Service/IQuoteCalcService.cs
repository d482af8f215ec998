using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// 行情计算类的服务
    /// </summary>
    public interface IQuoteCalcService
    {
        /// <summary>
        /// 获取行情研判的研判结论
        /// </summary>
        /// <param name="callBack"></param>
        void GetRealMarketQRDes(Action<Response<RealMarketQRRsp>> callBack = null);
        /// <summary>
        /// 获取分时图涨跌板数
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPlateIndexChangeStat(PlateChangeStatReq req, Action<Response<PlateChangeStatRsp>> callBack = null);
        /// <summary>
        /// 涨停家数和涨停个股信息(异步)-分时图用的
        /// </summary>
        /// <returns></returns>
        void GetMaxLimitCodeDetail(MaxLimitCodeDetailReq req, Action<Response<MaxLimitCodeDetailRsp>> callBack = null);
        /// <summary>
        /// 获取行情研判的研判结论(走势图-炸板-异步)
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetTrendMarketZRBX(QRTrendReq req, Action<Response<QRTrendRsp>> callBack = null);
        /// <summary>
        /// 获取行情研判的研判结论(走势图-封板率-异步)
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetTrendMarketFBL(QRTrendReq req, Action<Response<QRTrendRsp>> callBack = null);
        /// <summary>
        /// 活跃度接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetLiveEx(GetLiveExReq req, Action<Response<GetLiveExRsp>> callBack = null);
        /// <summary>
        /// 研判结论扩展接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetTrendMarketQRDes(QRTrendReq req, Action<Response<QRTrendRsp>> callBack = null);
        /// <summary>
        /// 改版脑图获取当天接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetJDFJDataByDate(JDFJDateReq req, Action<Response<JDFJDateRsp>> callBack = null);
    }
}
