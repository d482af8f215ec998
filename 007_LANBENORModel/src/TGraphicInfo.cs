/*
 * Persists one drawn chart figure per Id through SqlSugar. Its points are stored as a JSON string
 * column and exposed as an array through a non-mapped property that converts on each access.
 */
using Newtonsoft.Json;
using SqlSugar;

namespace LANBENOR.Model
{
    public class TGraphicInfo
    {

        [SugarColumn(IsPrimaryKey = true, Length = 128)]
        public string Id { get; set; }
        /// <summary>
        /// 股票代码
        /// </summary>
      [SugarColumn(Length = 32, IsNullable = false)]
        public string StockCode { get; set; }
        /// <summary>
        /// KLine类型枚举值
        /// </summary>
      [SugarColumn( IsNullable = false)]
        public int KLineType { get; set; }
        /// <summary>
        /// 工具类型枚举值
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int ToolType { get; set; }
        /// <summary>
        /// 画线宽度
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public double LineWidth { get; set; }
        /// <summary>
        /// 画线颜色
        /// </summary>
        [SugarColumn(Length = 32, IsNullable = false)]
        public string Color { get; set; }
        /// <summary>
        /// 点列的Json字符串
        /// </summary>
        [SugarColumn(Length = 1024, IsNullable = false)]
        public string PointString { get; set; }
        /// <summary>
        /// Each get deserializes PointString anew with Json.NET, so changing an element of the
        /// returned array does not change PointString; assign the array back to save it. A null or
        /// empty PointString yields null, and setting null leaves PointString unchanged.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public ValuePoint[] ValuePoints
        {
            get
            {
                if (!string.IsNullOrEmpty(PointString))
                    return JsonConvert.DeserializeObject<ValuePoint[]>(PointString);
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    PointString = JsonConvert.SerializeObject(value);
                }
            }
        }
    }
}
