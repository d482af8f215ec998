/*
 * Model for one leading stock shown as a row inside a topic or block cell, with the background
 * brush the cell paints behind it. The security code is fixed when the object is created.
 */
using System.Windows.Media;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 题材/板块下的一只龙头股：代码、名称、涨幅，及其在格子里的底色
    /// </summary>
    public class TopBlockModel : ViewModelBase
    {
        public TopBlockModel(string secCode)
        {
            SecCode = secCode;
        }

        public string SecCode { get; private set; }

        public string Name { get; set; }

        /// <summary>
        /// 格子里显示的名称，即 Name
        /// </summary>
        public string StockName => Name;

        public int BlockID { get; set; }

        public double PctChange { get; set; }

        public E_BLOCK_CALC_TYPE Calc_Type { get; set; }

        public int UpLimit { get; set; }

        public string Rise { get; set; }

        private Brush _bkGroundColor;

        /// <summary>
        /// Unlike the auto-properties above, assignments here go through ViewModelBase.Set together
        /// with the property name.
        /// </summary>
        public Brush BKGroundColor
        {
            get { return _bkGroundColor; }
            set { Set(nameof(BKGroundColor), ref _bkGroundColor, value); }
        }
    }
}
