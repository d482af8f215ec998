/*
 * Offers several differently named extension methods over a point array. All of them defer to
 * HasItems and return true only for a non-null array with at least one element.
 */
using System.Windows;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 点集是否有点（各渲染器用的几种写法）
    /// </summary>
    public static class PointArrayExtensions
    {
        public static bool HasItems(this Point[] points)
        {
            return points != null && points.Length > 0;
        }

        public static bool HasPoints(this Point[] points)
        {
            return HasItems(points);
        }

        public static bool HasValues(this Point[] points)
        {
            return HasItems(points);
        }

        public static bool IsNotNullArray(this Point[] points)
        {
            return HasItems(points);
        }

        public static bool NotEmpty(this Point[] points)
        {
            return HasItems(points);
        }

        public static bool IsNotNullOrEmpty(this Point[] points)
        {
            return HasItems(points);
        }

        public static bool IsNotEmpty(this Point[] points)
        {
            return HasItems(points);
        }

        public static bool IsExist(this Point[] points)
        {
            return HasItems(points);
        }

        public static bool HasValue(this Point[] points)
        {
            return HasItems(points);
        }

        /// <summary>
        /// Takes no element argument and performs no search; it only reports whether the array has
        /// points.
        /// </summary>
        public static bool Contains(this Point[] points)
        {
            return HasItems(points);
        }
    }
}
