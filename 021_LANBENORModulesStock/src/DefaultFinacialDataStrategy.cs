/*
 * Builds two WPF grids side by side for a financial report. The header grid shows one report date
 * per column. The row-data grid has one column per report and one row per RowHeader entry. Init
 * must supply both grids before ClearData or AddColumn touch them. Subclasses fill RowHeader, then
 * add columns in InitData or MoveNext, clearing first when paging. Cell values are read from
 * report properties by name through reflection. They are turned into text by Converts and coloured
 * by ColorConvert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    public class DefaultFinacialDataStrategy : IFinancialData
    {

        /// <summary>
        /// The four brushes are static, so every strategy instance shares the same brush objects.
        /// </summary>
        public static SolidColorBrush UpColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FA2933"));

        public static SolidColorBrush DownColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#14D270"));

        public static SolidColorBrush NormalColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#E6E6E6"));

        public static SolidColorBrush MoneyColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F5A623"));

        internal Grid HeaderGrid { get; set; }

        internal Grid RowDataGrid { get; set; }

        public DefaultFinacialDataStrategy()
        {

        }

        /// <summary>
        /// Only stores the grids. Nothing is drawn until columns are added.
        /// </summary>
        public void Init(Grid Grid_ColumnHeader, Grid Grid_RowData)
        {
            this.HeaderGrid = Grid_ColumnHeader;
            this.RowDataGrid = Grid_RowData;
        }

        public List<FinancialHeadModel> RowHeader
        {
            get;
            set;
        }

        public FinancialHeadModel DefalutModel
        {
            get;
            protected set;
        }

        public string SingletonID
        {
            get;
            set;
        }

        public virtual void InitHeader()
        {

        }

        public virtual void InitData()
        {
            GridHelper.ShowGridBorder(RowDataGrid);
        }

        public virtual void MoveNext(int startIndex)
        {
            GridHelper.ShowGridBorder(RowDataGrid);
        }

        public virtual int GetListCount()
        {
            return 0;
        }

        /// <summary>
        /// Clears column definitions and children of both grids, so the next AddColumn lands in
        /// column 0. Row definitions are left untouched.
        /// </summary>
        public virtual void ClearData()
        {
            HeaderGrid.ColumnDefinitions.Clear();
            HeaderGrid.Children.Clear();

            RowDataGrid.ColumnDefinitions.Clear();
            RowDataGrid.Children.Clear();
        }

        /// <summary>
        /// 添加一列数据
        /// </summary>
        /// <param name="t"></param>
        public void AddColumn<T>(T t) where T : class, IFinancialReportDate, new()
        {
            DateTime data;
            // A report with an unparseable date adds nothing to either grid, which keeps header
            // and data columns aligned.
            if (!DateTime.TryParse(t.reportdate, out data))
            {
                return;
            }

            #region Header
            ColumnDefinition newcloumndefinition = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star), MinWidth = 80 };
            HeaderGrid.ColumnDefinitions.Add(newcloumndefinition);
            // The column just added is the last one, so its index equals the column count minus
            // one. For example, with two existing columns it is 2.
            int columnindex = HeaderGrid.ColumnDefinitions.IndexOf(newcloumndefinition);

            TextBlock txt = new TextBlock() { Text = data.ToString("yyyy-MM-dd") };

            Grid.SetColumn(txt, columnindex);
            Grid.SetRow(txt, 0);
            HeaderGrid.Children.Add(txt);
            #endregion

            #region Data
            ColumnDefinition newcolumndefinition = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star), MinWidth = 80 };
            RowDataGrid.ColumnDefinitions.Add(newcolumndefinition);
            int index = RowDataGrid.ColumnDefinitions.IndexOf(newcolumndefinition);

            Type MyType = t.GetType();
            // With a null RowHeader only the header cell is added and the data column stays empty.
            RowHeader?.ForEach(x =>
            {
                TextBlock temptxt = new TextBlock();

                // IndexOf returns the first match. If the same instance were listed twice, both
                // cells would go to the same row.
                int rowIndex = RowHeader.IndexOf(x);

                //有成员
                if (!string.IsNullOrEmpty(x.MemberPath))
                {
                    // The property is matched by exact, case-sensitive name. If none matches, the
                    // empty TextBlock is kept so the row still gets a cell.
                    var p = MyType.GetProperties().FirstOrDefault(y => y.Name == x.MemberPath);
                    if (p != null)
                    {
                        // The property is expected to hold a string.
                        string myfile = (string)p.GetValue(t, null);
                        temptxt = new TextBlock() { Text = Converts(myfile, x.Type, x.Format), Foreground = ColorConvert(myfile, x.ColorType) };
                    }
                }

                Grid.SetColumn(temptxt, index);
                Grid.SetRow(temptxt, rowIndex);
                RowDataGrid.Children.Add(temptxt);
            });
            #endregion
        }

        internal string GetChartData<T>(T t, string name, string defaultName) where T : class, new()
        {
            string resultValue = string.Empty;

            Type MyType = t.GetType();

            // An empty or null name falls back to defaultName.
            if (string.IsNullOrEmpty(name))
            {
                name = defaultName;
            }

            var p = MyType.GetProperties().FirstOrDefault(y => y.Name == name);
            if (p != null)
            {
                resultValue = (string)p.GetValue(t, null);
            }
            else
            {
                // This is a second lookup with defaultName. It runs only when a different name was
                // tried first. For example, a missing name "x" with a present defaultName returns
                // the defaultName value. If neither is found, the result is an empty string.
                if (name != defaultName)
                {
                    p = MyType.GetProperties().FirstOrDefault(y => y.Name == defaultName);
                    if (p != null)
                    {
                        resultValue = (string)p.GetValue(t, null);
                    }
                }
            }

            return resultValue;
        }

        internal string Converts(string file, StringConvertType type, string format)
        {
            // Normal returns the raw value; any unlisted type returns an empty string.
            string result = string.Empty;
            switch (type)
            {
                case StringConvertType.ChineseUnitNumber:
                    result = StrategyExtension.TryConvertToChineseUnitNumber(file);
                    break;
                case StringConvertType.Percent:
                    result = StrategyExtension.TryPercentConverts(file);
                    break;
                case StringConvertType.Format:
                    // Only this case uses the format argument.
                    result = StrategyExtension.TryConverts(file, format);
                    break;
                case StringConvertType.Normal:
                    result = file;
                    break;
            }
            return result;
        }

        internal SolidColorBrush ColorConvert(string value, ColorConvertType type)
        {
            // Anything that isn't recognised below keeps the normal brush.
            SolidColorBrush brush = NormalColor;
            switch (type)
            {
                // The money brush is used whatever the value is.
                case ColorConvertType.Money:
                    brush = MoneyColor;
                    break;
                case ColorConvertType.DiffColor:
                    double d;
                    // For example, "-3.2" gives DownColor and "5" gives UpColor. A value of "0" or
                    // any text that does not parse keeps NormalColor.
                    if (Double.TryParse(value, out d))
                    {
                        if (d > 0)
                        {
                            brush = UpColor;
                        }
                        else if (d < 0)
                        {
                            brush = DownColor;
                        }
                    }
                    break;
                case ColorConvertType.Normal:
                    break;
            }
            return brush;
        }

    }
}
