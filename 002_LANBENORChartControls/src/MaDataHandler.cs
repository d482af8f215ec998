/*
 * Computes simple moving averages of closing values for several periods in a single pass over the
 * records. For each period it keeps a running sum and a queue of the closes currently in the
 * window. Once a record has enough earlier records for a period, the average is written onto that
 * record through SetMa, so the input items are changed in place. The returned dictionary maps each
 * period to its calculation model, which holds the final window state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;
using SqlSugar;

namespace LANBENOR.ChartControls
{
    public class MaDataHandler:Singleton<MaDataHandler>
    {
        #region 成员变量

        /// <summary>
        /// 移动平均线信息缓存
        /// </summary>
        private Dictionary<string, Dictionary<E_K_LINE_TYPE, List<MaCalcModel>>> maCalcModelMap;

        private int maDataCountMax = 3;

        #endregion

        #region [构造方法]

        public MaDataHandler()
        {
            maCalcModelMap=new Dictionary<string, Dictionary<E_K_LINE_TYPE, List<MaCalcModel>>>();
        }

        #endregion

        #region 数据计算
           /// <summary>
        /// 生成移动平均线数据
        /// </summary>
        /// <param name="maPeriods">需要生成均线数据的周期</param>
        /// <param name="sources">数据资源</param>
        /// <param name="secCode">代码</param>
        /// <param name="lineType">K线种类</param>
        /// <returns></returns>
        private Dictionary<int, MaCalcModel> CreatMaData(List<int> maPeriods, List<StockItem> sources,string secCode, E_K_LINE_TYPE lineType)
        {
            return null;
        }

        public  Dictionary<int, MaCalcModel> GenerateMaData(List<int> maPeriods, List<StockItem> sources, string secCode, E_K_LINE_TYPE lineType)
        {
            #region [1.检查队列中已经缓存的数据]
            #region [1.1是否已生成过该股票数据]
            if (maCalcModelMap != null && !string.IsNullOrEmpty(secCode) && maCalcModelMap.ContainsKey(secCode) &&
                maCalcModelMap[secCode].ContainsKey(lineType))
            {
                //已经缓存过该股票历史信息
                var codetype = maCalcModelMap[secCode][lineType];
                //计算后的周期个数与当前周期个数相等，代表该股票观察当前周期均线时已经分析处理过数据
                if (codetype.Count == maPeriods.Count)
                {
                    var cc = codetype.Count(item => maPeriods.Contains(item.Period));//计算队列中的这个周期是否都有
                    
                }
            }
            #endregion

            // Null sources or null periods return null. An empty source list instead returns
            // models with no averages set.
            if (sources.IsNull() || maPeriods.IsNull()) return null;

            #endregion

            #region [2.准备数据信息]
            // Each period becomes a key of the result, so a repeated period in maPeriods makes
            // Dictionary.Add throw.
            int itemCount = sources.Count;//数据信息数量
            //声明返回集合
            Dictionary<int, MaCalcModel> calcResult = new Dictionary<int, MaCalcModel>();

            //初始化缓存空间，存储：Period：设定显示均线的周期；MaCalcModel：需要显示均线的周期的计算模型
            maPeriods.ForEach(item => calcResult.Add(item, new MaCalcModel(item)));
            #endregion

            #region [3.开始计算]

            //第一层：循环原始数据集合（股票数据）
            int index = 0;
            while (index < itemCount)
            {
                var currentRecord = sources[index];//当前股票数据信息

                #region 1.分别计算（大均线）《《注：这里为一次性计算多个均线》》

                ///第二层：循环需要生成均线周期
                maPeriods.ForEach(item =>
                {
                    var model = calcResult[item];
                    // Every period reads the same close value of the current record.
                    var copyValue = currentRecord.CloseValue;

                    // The new close is added before the oldest is removed, so for a moment the sum
                    // covers period + 1 values.
                    model.MaSumData = model.MaSumData + copyValue;//统计单个均线累积和
                    // The constructor argument is only an initial capacity. The queue length is
                    // held at the period by the dequeue below.
                    if (model.UsedItems.IsNull()) model.UsedItems = new Queue<double>(item);//如果还未初始化队列，现完成初始化处理
                    // Example for period 3 with closes 1, 2, 3, 4: at index 3 the sum becomes 10,
                    // the oldest close 1 is subtracted to give 9 and then dequeued, 4 is enqueued,
                    // and the average is 3.
                    if (model.UsedItems.Count == item)//达到指标所需队列长度
                    {
                        //累积计算处理
                        var peekValue = model.UsedItems.Peek();//返回第一个数据，但是未出队列

                        //移动MaSumData移动均线的累积和属性：从第一个数据开始，一直到最后一个数据（并且累加）
                        model.MaSumData = model.MaSumData - peekValue;//上一个记录的均线累积和-上一个均线累积和的第一个计算数据
                        model.UsedItems.Dequeue();//弹出第一个数据
                    };

                    model.UsedItems.Enqueue(copyValue);

                    // Reached once the queue holds `item` closes. For
                    // period 3 the first SetMa happens at index 2, the third record.
                    if (index + 1 >= item)
                    {
                        currentRecord.SetMa(item, model.MaSumData / item);//如果后续数据已经超过指标日期上限，则进行超过标识处理  Ma(period):当前数据项（数据信息类中增加移动平均线的扩展属性）
                    }
                });
                //范例：MA5=（1+2+3+4+5)/5 ； MA10=(1+2+3+4+5+6+7+8+9+10)/10 //提示：所谓均线为几天的均值
                #endregion
                index++;

            }
            #endregion

            // Each model is returned with its last window and sum, which cover the final records.
            return calcResult;
        }
        #endregion
    }
}
