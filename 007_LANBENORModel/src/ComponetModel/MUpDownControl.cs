/*
 * Holds the figures for a rise/fall distribution control: its size, the counts of rising, flat and
 * falling items, and a list of SectionLineChartModel segments that each pair a brush type with a
 * ratio. Every member is plain get/set storage with no validation. This code does not keep the
 * three counts and the segment list consistent with one another, so whoever fills the object must
 * do that. ToString is the only derived value.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.ComponetModel
{
    public class MUpDownControl
    {
        /// <summary>
        /// 宽度
        /// </summary>
        private double width;
        /// <summary>
        /// 宽度
        /// </summary>
        public double Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }
        /// <summary>
        /// 高度
        /// </summary>
        private double height;
        /// <summary>
        /// 高度
        /// </summary>
        public double Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }
        /// <summary>
        /// 涨数量
        /// </summary>
        private int up;
        /// <summary>
        /// 涨数量
        /// </summary>
        public int Up
        {
            get
            {
                return this.up;
            }
            set
            {
                this.up = value;
            }
        }
        /// <summary>
        /// 跌数量
        /// </summary>
        private int down;
        /// <summary>
        /// 跌数量
        /// </summary>
        public int Down
        {
            get
            {
                return this.down;
            }
            set
            {
                this.down = value;
            }
        }
        /// <summary>
        /// 平的数量
        /// </summary>
        private int flat;
        /// <summary>
        /// 平的数量
        /// </summary>
        public int Flat
        {
            get
            {
                return this.flat;
            }
            set
            {
                this.flat = value;
            }
        }
        /// <summary>
        /// 相对于平的上涨数量比
        /// </summary>
        private List<SectionLineChartModel> results ;
        /// <summary>
        /// 相对于平的上涨数量比
        /// </summary>
        public List<SectionLineChartModel> Values
        {
            // The Values property reads and writes the field named results. That field starts as
            // null, so a list must be assigned before anything enumerates Values.
            get
            {
                return results;
            }
            set
            {
                results = value;
            }
        }
        /// <summary>
        /// 表格的涨跌分布列显示“涨/平/跌”家数
        /// </summary>
        public override string ToString()
        {
            // The order is Up, Flat, Down, which is not the order the fields are declared in. For
            // example, Up = 12, Flat = 3, Down = 5 gives "12/3/5". Each int is concatenated as it
            // is, so zero or negative counts print unchanged.
            return Up + "/" + Flat + "/" + Down;
        }
    }
    public class SectionLineChartModel
    {
        /// <summary>
        /// The parameterless constructor leaves BrushType at 0, which is none of the three listed
        /// codes, and NumPercent at 0.0 until they are set.
        /// </summary>
        public SectionLineChartModel(){ }
        /// <summary>
        /// 1:涨；2：跌；3.平
        /// </summary>
        private int brushType;
        public int BrushType
        {
            get
            {
                return brushType;
            }
            set {
                // There is no range check here: any int is stored, including values other than 1,
                // 2 or 3.
                brushType = value;
            }
        }
        /// <summary>
        /// 相对于平的上涨数量比
        /// </summary>
        private double numPercent;
        /// <summary>
        /// 相对于平的上涨数量比
        /// </summary>
        public double NumPercent
        {
            get
            {
                return numPercent;
            }
            set
            {
                numPercent = value;
            }
        }
    }
}
