/*
 * Sends limit-related requests to the STOCKLIMIT servant, with one function constant per method
 * and a newly built ServiceRequest on each call. Some functions come in two forms: a synchronous
 * method that returns the Response, and an asynchronous one that passes it to a callback. The
 * suffixes of these pairs vary: Async, Sync, Asnyc or none. GetBlockDetail and GetBlockDetailAll
 * are synchronous only. GetIndexLimitInfo, GetContinueUpLimit, GetHotBlock, GetTopBlock,
 * GetCurrentLimitStock and the two deduce methods are asynchronous only.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Limit-up statistics, ladders, sectors and per-stock details over the service connection.
    /// </summary>
    internal sealed class StockLimitService : IStockLimitService
    {
        /// <summary>
        /// Like the other callback-only methods here, this has no return value, and its result
        /// arrives only in callBack.
        /// </summary>
        public void GetIndexLimitInfo(IndexLimitInfoReq req, Action<Response<IndexLimitInfoRsp>> callBack = null)
        {
            new ServiceRequest<IndexLimitInfoReq, IndexLimitInfoRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_INDEX_LIMIT_INFO).SendAsync(req, callBack);
        }

        public void GetContinueUpLimit(ContinueUpLimitReq req, Action<Response<ContinueUpLimitRsp>> callBack = null)
        {
            new ServiceRequest<ContinueUpLimitReq, ContinueUpLimitRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_CONTINUE_UPLIMIT).SendAsync(req, callBack);
        }

        public void GetHotBlock(HotBlockReq req, Action<Response<HotBlockRsp>> callBack = null)
        {
            new ServiceRequest<HotBlockReq, HotBlockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_HOT_BLOCK).SendAsync(req, callBack);
        }

        public void GetTopBlock(TopBlockReq req, Action<Response<TopBlockRsp>> callBack = null)
        {
            new ServiceRequest<TopBlockReq, TopBlockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_TOP_BLOCK).SendAsync(req, callBack);
        }

        /// <summary>
        /// The unsuffixed name is the synchronous form. GetConstituentStockAsync below sends the
        /// same function with the same types through a callback.
        /// </summary>
        public Response<ConstituentStockRsp> GetConstituentStock(ConstituentStockReq req)
        {
            return new ServiceRequest<ConstituentStockReq, ConstituentStockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_CONSTITUENT_STOCK).Send(req);
        }

        public void GetConstituentStockAsync(ConstituentStockReq req, Action<Response<ConstituentStockRsp>> callBack = null)
        {
            new ServiceRequest<ConstituentStockReq, ConstituentStockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_CONSTITUENT_STOCK).SendAsync(req, callBack);
        }

        /// <summary>
        /// Follows the same split as the constituent pair: this method returns the Response, and
        /// GetBlockLimitStockAsync passes it to a callback.
        /// </summary>
        public Response<BlockLimitStockRsp> GetBlockLimitStock(BlockLimitStockReq req)
        {
            return new ServiceRequest<BlockLimitStockReq, BlockLimitStockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_BLOCK_LIMIT_STOCK).Send(req);
        }

        public void GetBlockLimitStockAsync(BlockLimitStockReq req, Action<Response<BlockLimitStockRsp>> callBack = null)
        {
            new ServiceRequest<BlockLimitStockReq, BlockLimitStockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_BLOCK_LIMIT_STOCK).SendAsync(req, callBack);
        }

        /// <summary>
        /// Takes the same BlockDetailReq and returns the same BlockDetailRsp as GetBlockDetailAll.
        /// Only the function constant differs, GET_BLOCK_DETAIL here and GET_BLOCK_DETAIL_ALL
        /// there, so the server decides what the All variant adds.
        /// </summary>
        public Response<BlockDetailRsp> GetBlockDetail(BlockDetailReq req)
        {
            return new ServiceRequest<BlockDetailReq, BlockDetailRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_BLOCK_DETAIL).Send(req);
        }

        /// <summary>
        /// Neither block detail method has a callback form, so each returns to its caller only
        /// after Send returns.
        /// </summary>
        public Response<BlockDetailRsp> GetBlockDetailAll(BlockDetailReq req)
        {
            return new ServiceRequest<BlockDetailReq, BlockDetailRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_BLOCK_DETAIL_ALL).Send(req);
        }

        public void GetCurrentLimitStock(CurrentLimitStockReq req, Action<Response<CurrentLimitStockRsp>> callBack = null)
        {
            new ServiceRequest<CurrentLimitStockReq, CurrentLimitStockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_CURRENT_LIMIT_STOCK).SendAsync(req, callBack);
        }

        /// <summary>
        /// Stock deduction and block deduction are separate functions with separate request and
        /// response types. GetLimitDeduceBlock below mirrors this method under
        /// GET_LIMIT_DEDUCE_BLOCK.
        /// </summary>
        public void GetLimitDeduceStock(LimitDeduceStockReq req, Action<Response<LimitDeduceStockRsp>> callBack = null)
        {
            new ServiceRequest<LimitDeduceStockReq, LimitDeduceStockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_LIMIT_DEDUCE_STOCK).SendAsync(req, callBack);
        }

        public void GetLimitDeduceBlock(LimitDeduceBlockReq req, Action<Response<LimitDeduceBlockRsp>> callBack = null)
        {
            new ServiceRequest<LimitDeduceBlockReq, LimitDeduceBlockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_LIMIT_DEDUCE_BLOCK).SendAsync(req, callBack);
        }

        /// <summary>
        /// Both names of this pair carry a suffix: GetTopRelateStockAsync and GetTopRelateStockSync
        /// send GET_TOP_RELATE_STOCK with identical types.
        /// </summary>
        public void GetTopRelateStockAsync(TopRelateStockReq req, Action<Response<TopRelateStockRsp>> callBack = null)
        {
            new ServiceRequest<TopRelateStockReq, TopRelateStockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_TOP_RELATE_STOCK).SendAsync(req, callBack);
        }

        public Response<TopRelateStockRsp> GetTopRelateStockSync(TopRelateStockReq req)
        {
            return new ServiceRequest<TopRelateStockReq, TopRelateStockRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_TOP_RELATE_STOCK).Send(req);
        }

        /// <summary>
        /// Despite the declared Asnyc ending, this is the callback form. GetPushRecordMinute below
        /// is the synchronous form of the same GET_PUSH_RECORD_MINUTE function.
        /// </summary>
        public void GetPushRecordMinuteAsnyc(PushRecordMinuteReq req, Action<Response<PushRecordMinuteRsp>> callBack = null)
        {
            new ServiceRequest<PushRecordMinuteReq, PushRecordMinuteRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_PUSH_RECORD_MINUTE).SendAsync(req, callBack);
        }

        public Response<PushRecordMinuteRsp> GetPushRecordMinute(PushRecordMinuteReq req)
        {
            return new ServiceRequest<PushRecordMinuteReq, PushRecordMinuteRsp>(ProtocolServantNameConst.STOCKLIMIT, ProtocolFuncNameConst.GET_PUSH_RECORD_MINUTE).Send(req);
        }
    }
}
