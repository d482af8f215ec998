/*
 * Hides overlapping scatter points in a LiveCharts chart by acting as a ScatterSeries equality
 * comparer. Equals always reports "not equal", but as a side effect it checks whether two visible
 * series sit close together: closer than 0.03 on X and 1.5 on Y. When they do, it makes the series
 * with the lower or equal f5MinRisingSpeed transparent and appends it to lists. GetHashCode
 * returns the same value for every series, so hash-based callers have to call Equals for the pairs
 * they compare.
 */
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;
using LiveCharts.Defaults;
namespace LANBENOR.Modules.Stare
{


    public class ISeriesViewCompare : IEqualityComparer<ScatterSeries>
    {
        /// <summary>
        /// The setter stores the assigned value minus 10, so assigning 300 reads back as 290.
        /// </summary>
        private double _width;
        private List<ScatterSeries> _lists;
        public ISeriesViewCompare()
        {
        }

        public double Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value - 10;
            }
        }
        //将重叠而被隐藏的点推入此集合
        public List<ScatterSeries> lists
        {
            get
            {
                return _lists;
            }
            // Must be assigned before Equals finds an overlap, because every hidden series is
            // appended here.
            set
            {
                _lists = value;
            }
        }
        /// <summary>
        /// 判断是否相等
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool Equals(ScatterSeries x, ScatterSeries y)
        {
            //进判断非透明点
            if ((x.Fill == Brushes.Transparent || y.Fill == Brushes.Transparent))
            {
                // A series that is already transparent takes no further part in overlap checks.
                return false;
            }
            ScatterPoint point;
            // Only the first value of each series is read; a series whose first value isn't a
            // ScatterPoint, or whose Tag isn't UnusualDetailInfo, falls through to false.
            if ((point = x.Values[0] as ScatterPoint) != null)
            {
                ScatterPoint point1;
                if ((point1 = y.Values[0] as ScatterPoint) != null)
                {
                    double s = 0;
                    UnusualDetailInfo tagX;
                    if ((tagX = x.Tag as UnusualDetailInfo) != null)
                    {
                        UnusualDetailInfo tagY;
                        if ((tagY = y.Tag as UnusualDetailInfo) != null)
                        {
                            s = 0;
                            // In every branch Math.Abs(s) works out to the absolute Y distance,
                            // e.g. 2 and -1 give 3, and -2 and -1 give 1.
                            if ((point.Y > 0) && (point1.Y > 0))
                                s = point.Y - point1.Y;
                            else if ((point.Y < 0) && (point1.Y > 0))
                                s = point1.Y - point.Y;
                            else if ((point.Y > 0) && (point1.Y < 0))
                                s = point.Y - point1.Y;
                            else
                                s = Math.Abs(point.Y) - Math.Abs(point1.Y);
                            //X判断界限位0.03 Y界限位1.5
                            if ((Math.Abs(point.X - point1.X) < 0.03) && (Math.Abs(s) < 1.5))
                            {
                                // On a tie, x is the one hidden.
                                if (tagX.f5MinRisingSpeed > tagY.f5MinRisingSpeed)
                                {
                                    y.Fill = Brushes.Transparent;
                                    y.Foreground = Brushes.Transparent;
                                    this.lists.Add(y);
                                }
                                else
                                {
                                    x.Fill = Brushes.Transparent;
                                    x.Foreground = Brushes.Transparent;
                                    this.lists.Add(x);
                                }
                            }
                        }
                    }
                }
            }
            // Never reports equality, so no series is dropped as a duplicate.
            return false;
        }

        public int GetHashCode(ScatterSeries obj)
        {
            // A constant hash puts every series in one bucket, which forces Equals to run for the
            // pairs being compared.
            return 0;
        }
    }

}
