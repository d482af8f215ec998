/*
 * Links one security code to one cloud strategy id. There is one row per pairing, keyed by an
 * identity id, and the class has no table attribute.
 */
using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    /// 表示添加到云自选策略的股票
    /// </summary>
    public class TStockCloudStrategy
    {
        /// <summary>
        /// Identity key assigned by the database. The same code and strategy pair can be stored
        /// more than once because nothing here makes it unique.
        /// </summary>
        private int _id;

        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true, IsNullable = false)]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _secCode;

        /// <summary>
        /// 股票代码
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = false)]
        public string SecCode
        {
            get { return _secCode; }
            set { _secCode = value; }
        }

        /// <summary>
        /// The strategy id is held as a string of up to 128 characters rather than as a number.
        /// </summary>
        private string _strategyId;

        /// <summary>
        /// 策略Id
        /// </summary>
       [SugarColumn(Length = 128, IsNullable = false)]
        public string StrategyId
        {
            get { return _strategyId; }
            set { _strategyId = value; }
        }
    }
}
