/*
 * Tracks one account's trials of a product: total, used and remaining counts, plus one record per
 * security already tried. IsInTrial looks a code up in the records, and AddTrialRecords appends
 * records with new codes, moving one unit from remainTimes to usedTimes for each. ResetTrialTimes
 * either adds three or copies another instance's state.
 */
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Model
{
    public class ProductTrialInfo
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public int accountId { get; set; }

        /// <summary>
        /// 产品code
        /// </summary>
        public string productCode { get; set; }

        /// <summary>
        /// 总体验数
        /// </summary>
        public int totalTimes { get; set; }

        /// <summary>
        /// 已用体验次数
        /// </summary>
        public int usedTimes { get; set; }

        /// <summary>
        /// 剩余体验次数
        /// </summary>
        public int remainTimes { get; set; }

        /// <summary>
        /// 体验记录
        /// </summary>
        public List<ProductTrialRecordsItem> trialRecords { get; set; }

        /// <summary>
        /// 体验服是否可用
        /// </summary>
        public bool available { get; set; }

        /// <summary>
        /// 是否在体验中
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public bool IsInTrial(IStock stock)
        {
            // A null or empty list gives false, because a lifted comparison with null is false.
            // stock is read only when there are records.
            return trialRecords?.Count > 0 && trialRecords.Any(r => r.secCode == stock.SecCode);
        }

        public bool IsInTrial(string secCode)
        {
            if (string.IsNullOrEmpty(secCode))
            {
                return false;
            }
            return trialRecords?.Count > 0 && trialRecords.Any(r => r.secCode == secCode);
        }

        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="item"></param>
        private bool AddTrialRecord(ProductTrialRecordsItem item)
        {
            if (trialRecords == null)
            {
                trialRecords = new List<ProductTrialRecordsItem>();
            }
            // A record whose code is already present is skipped and leaves the counts unchanged.
            if (!trialRecords.Any(ite=>ite.secCode == item.secCode))
            {
                trialRecords.Add(item);
                // remainTimes is not checked, so an add at 0 remaining takes it to -1.
                usedTimes++;
                remainTimes--;
                return true;
            }
            return false;
        }

        public bool AddTrialRecords(List<ProductTrialRecordsItem> recordsItems)
        {
            if (recordsItems?.Count > 0)
            {
                for (int i = 0; i < recordsItems.Count; i++)
                {
                    AddTrialRecord(recordsItems[i]);
                }
                // Returns true for any non-empty input, even when every item was a duplicate.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否够体验
        /// </summary>
        public bool CanTrial()
        {
            return remainTimes > 0;
        }

        /// <summary>
        /// 体验次数重置 +3
        /// </summary>
        public void ResetTrialTimes()
        {
            // Example: totalTimes 3 and remainTimes 0 become 6 and 3. usedTimes and the records
            // stay as they are.
            totalTimes += 3;
            remainTimes += 3;
        }

        /// <summary>
        /// 体验次数重置 合并体验对象
        /// </summary>
        /// <param name="resetData"></param>
        public void ResetTrialTimes(ProductTrialInfo resetData)
        {
            if (resetData == null)
            {
                return;
            }
            totalTimes = resetData.totalTimes;
            remainTimes = resetData.remainTimes;
            usedTimes = resetData.usedTimes;
            // The list is shared with resetData, not copied, so later adds through either object
            // show in both.
            trialRecords = resetData.trialRecords;
        }
    }
}
