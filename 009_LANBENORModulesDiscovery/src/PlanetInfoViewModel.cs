/*
 * Defines an equality comparer that treats two PlateInfo objects as the same when their sDtSecCode
 * values match. It also defines a plain data holder that groups a count label, a quantity, two
 * rate strings and a list of MQuote items.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.DataCenter;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    public class PlateInfoComparer : IEqualityComparer<LANBENOR.Model.PlateInfo>
    {
        /// <summary>
        /// 数据重写类
        /// </summary>
        public PlateInfoComparer()
        {

        }
        /// <summary>
        /// Equality rests on sDtSecCode alone and all other fields are ignored. A null on either
        /// side yields false, even when both arguments are null.
        /// </summary>
        public bool Equals(LANBENOR.Model.PlateInfo x, LANBENOR.Model.PlateInfo y)
        {
            // 忽略引用类型变量为空的情况
            if (x == null || y == null)
                return false;

            // plate 实体对象没有 Equals方法
            // 直接判断引用类型变量的值是否相等
            return (x.sDtSecCode == y.sDtSecCode);
        }

        /// <summary>
        /// Hashes the same field that Equals compares, so objects judged equal fall into the same
        /// bucket. Both obj and its sDtSecCode must be non-null here.
        /// </summary>
        public int GetHashCode(LANBENOR.Model.PlateInfo obj)
        {
            // 获取对象 x 的hash code
            return obj.sDtSecCode.GetHashCode();
        }
    }

    public class PlateNumberGroupModel
    {
        public PlateNumberGroupModel()
        {
            // Starts with an empty list, so MQuotes is non-null until a caller replaces it through
            // the setter.
            MQuotes = new List<LANBENOR.Model.ComponetModel.MQuote>();
        }

        string mdisplayNumber;
        string mplateNumber;
        string mad;
        string madCN;
        List<LANBENOR.Model.ComponetModel.MQuote> mmQuotes;

        /// <summary>
        /// 连板数
        /// </summary>
        public string DisplayNumber { get => mdisplayNumber; set => mdisplayNumber = value; }

        /// <summary>
        /// 数量
        /// </summary>
        public string PlateNumber { get => mplateNumber; set => mplateNumber = value; }

        /// <summary>
        /// 晋级率 heaer
        /// </summary>
        public string AdvancedRate_CN { get => madCN; set => madCN = value; }

        /// <summary>
        /// 晋级率
        /// </summary>
        public string AdvancedRate { get => mad; set => mad = value; }

        /// <summary>
        /// 数据 一类的股票 为以后扩展
        /// </summary>
        public List<LANBENOR.Model.ComponetModel.MQuote> MQuotes { get => mmQuotes; set => mmQuotes = value; }
    }
}
