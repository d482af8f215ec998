using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.Modules.Discovery
{
    public partial class FollowLimitStrategy
    {
        /// <summary>
        /// Brings the grid to the row of the code (selects it and scrolls it into view); a code the grid
        /// does not hold clears the selection.
        /// </summary>
        public void SearchByPage(string secCode)
        {
            SelectStock(secCode);
        }

        /// <summary>
        /// Rebuilds the tracked and subscribed codes from the rows now in DataSource (rows without a
        /// usable code and repeated codes are passed over).
        /// </summary>
        private void GetSubscribeList()
        {
            _stockDic.Clear();
            _subscribeDic.Clear();
            foreach (IStock item in DataSource)
            {
                if (item.SecCode.IsNullOrNullDisplay() || _stockDic.ContainsKey(item.SecCode))
                {
                    continue;
                }
                _stockDic.Add(item.SecCode, item);
                _subscribeDic.Add(item.SecCode, item);
            }
        }
    }
}
