/*
 * Fetches the parameters of the bull/bear formula from IBullBearService into a name-to-value
 * dictionary. It falls back to MA 3, LLV 10 and SMA 1 when the call fails or returns no
 * parameters, then publishes the result to CoreContext.BullBearFormulaValue.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 异步加载牛熊公式参数
    /// </summary>
    public class AsyncBullBearArgsInfo : AsyncData<Dictionary<string, double>>
    {
        public AsyncBullBearArgsInfo() : base()
        {
            _data = new Dictionary<string, double>();
        }

        public override Dictionary<string, double> LoadData()
        {
            var req = new BullBearFormulaContentReq() { sFormulaName = "牛熊线公式" };
            var response = DataCenterContext.Get<IBullBearService>()?.GetBullBearFormulaContent(req);
            if (response != null && response.ErrorCode == 0 && response.Data != null)
            {
                var content = response.Data.stFormulaContent;
                // A null or empty parameter map counts as no parameters and uses the defaults.
                if (content.mFormulaParam?.Count > 0)
                {
                    foreach (var it in content.mFormulaParam)
                    {
                        _data.Add(it.Key, it.Value);
                    }
                }
                else
                {
                    LoadDefaultArgs();
                }
            }
            else
            {
                LoadDefaultArgs();
            }
            // This assigns the same dictionary instance, so later changes to _data are also
            // visible through CoreContext.
            CoreContext.BullBearFormulaValue = _data;
            return _data;
        }

        private void LoadDefaultArgs()
        {
            _data.Add("MA", 3);
            _data.Add("LLV", 10);
            _data.Add("SMA", 1);
        }
    }
}
