/*
 * Loads block detail records from IStockLimitService and indexes them by security code in two
 * dictionaries: records with iAttribute 0 go to _dicBlock, all others to _dicBlock_Unlimit. A
 * reload runs through the base AsyncLoadData whenever the quote socket reports connecting or
 * connected, or DataCenterContext raises QuoteInit. LoadData fetches only when the last successful
 * load was before 9:30 today. ClearData resets both dictionaries and the lazily built code lists
 * together, so the lists never mix old and new data.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 异步加载板块基本信息
    /// </summary>
    public class AsyncBaseBlockInfo : AsyncData<List<BlockDetail>>
    {
        /// <summary>
        /// 数据就绪时间
        /// </summary>
        private DateTime _dataTime = DateTime.MinValue;
        private Dictionary<string, BlockDetail> _dicBlock = new Dictionary<string, BlockDetail>();
        private Dictionary<string, BlockDetail> _dicBlock_Unlimit = new Dictionary<string, BlockDetail>();
        private List<BlockDetail> _filterData;
        private List<string> _filteredBlockCodes;
        private List<string> _blockCodes;

        public AsyncBaseBlockInfo()
        {
            SocketFactory.QuoteSocket.RegisterOnConnectChanged(Guid.NewGuid(), _OnQuoteConnectChanged);
            DataCenterContext.QuoteInit += OnQuoteConnectChanged;
        }

        /// <summary>
        /// Built from _dicBlock only, on first access, and kept until ClearData; records in
        /// _dicBlock_Unlimit are excluded.
        /// </summary>
        public List<BlockDetail> FilteredData => _filterData ?? (_filterData = _dicBlock.Values.ToList());
        public List<string> FilteredBlockCodes => _filteredBlockCodes ?? (_filteredBlockCodes = _dicBlock.Keys.ToList());
        /// <summary>
        /// Holds the _dicBlock codes first, then the _dicBlock_Unlimit codes.
        /// </summary>
        public List<string> BlockCodes
        {
            get
            {
                if (_blockCodes == null)
                {
                    _blockCodes = new List<string>();
                    _blockCodes.AddRange(_dicBlock.Keys);
                    _blockCodes.AddRange(_dicBlock_Unlimit.Keys);
                }
                return _blockCodes;
            }
        }

        /// <summary>
        /// Only _dicBlock is checked, and RefreshData puts only iAttribute 0 records there, so a
        /// hit always returns 0 and a code found only in _dicBlock_Unlimit gets the fallback 3.
        /// </summary>
        public int GetAttribute(string secCode)
        {
            if (_dicBlock.ContainsKey(secCode))
            {
                return _dicBlock[secCode].iAttribute;
            }
            return 3;//默认3，其他
        }

        public BLOCK_TYPE GetBlockType(string secCode)
        {
            if (_dicBlock.ContainsKey(secCode))
            {
                return (BLOCK_TYPE)_dicBlock[secCode].eBlockType;
            }

            if (_dicBlock_Unlimit.ContainsKey(secCode))
            {
                return (BLOCK_TYPE)_dicBlock_Unlimit[secCode].eBlockType;
            }

            return BLOCK_TYPE.NONE;
        }

        public override List<BlockDetail> LoadData()
        {
            var now = DateTime.Now;
            var dataTime = new DateTime(now.Year, now.Month, now.Day, 9, 30, 0);
            // Example: after a load at 10:00 today, a later call sees 10:00 ≥ 9:30 and returns
            // null without a request; a load at 8:00 stamps a time before 9:30, so every call
            // until 9:30 fetches again.
            if (_dataTime < dataTime)
            {
                var req = new BlockDetailReq()
                {
                    iDate = 0
                };
                var response = DataCenterContext.Get<IStockLimitService>()?.GetBlockDetail(req);

                if (response != null)
                {
                    if (response.Data?.vBlockDetail != null)
                    {
                        // Clearing waits for a usable response, so a failed request keeps the
                        // previous data.
                        ClearData();

                        response.Data.vBlockDetail.ForEach(RefreshData);
                        _dataTime = DateTime.Now;
                        var list = new List<BlockDetail>();
                        list.AddRange(_dicBlock.Values);
                        list.AddRange(_dicBlock_Unlimit.Values);
                        return list;
                    }
                }
            }
            return null;
        }

        private void ClearData()
        {
            _dicBlock.Clear();
            _dicBlock_Unlimit.Clear();
            _filterData = null;
            _filteredBlockCodes = null;
            _blockCodes = null;
        }

        private void OnQuoteConnectChanged(object sender, EventArgs e)
        {
            AsyncLoadData();
        }

        private void _OnQuoteConnectChanged(object sender, ConnectStatus status)
        {
            if (status == ConnectStatus.OnConnecting || status == ConnectStatus.OnConnected)
            {
                // Blocks the thread that raised the connection event for five seconds before
                // reloading.
                System.Threading.Thread.Sleep(5000);
                AsyncLoadData();
            }
        }

        private void RefreshData(BlockDetail block)
        {
            if (block.iAttribute == 0)
            {
                // Dictionary.Add throws ArgumentException on a repeated code, and
                // ArgumentNullException when stSecQuote or its SecCode is null, because the key is
                // then null.
                _dicBlock.Add(block.stSecQuote?.SecCode, block);
                return;
            }
            _dicBlock_Unlimit.Add(block.stSecQuote?.SecCode, block);
        }
    }
}
