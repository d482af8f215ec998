// Stand-in for LiveCharts' CartesianMapper<T> (LiveCharts 0.9 core, not served): how a value of type T becomes a point
// (X by value and index, Y by value) and which fill and stroke it gets.
using System;

namespace LiveCharts.Configurations
{
    public class CartesianMapper<T>
    {
        private Func<T, int, double> _x = (value, index) => index;
        private Func<T, int, double> _y = (value, index) => double.NaN;

        public Func<T, object> FillPredicate { get; private set; }

        public Func<T, object> StrokePredicate { get; private set; }

        public CartesianMapper<T> X(Func<T, int, double> predicate)
        {
            _x = predicate;
            return this;
        }

        public CartesianMapper<T> Y(Func<T, double> predicate)
        {
            _y = (value, index) => predicate(value);
            return this;
        }

        public CartesianMapper<T> Fill(Func<T, object> predicate)
        {
            FillPredicate = predicate;
            return this;
        }

        public CartesianMapper<T> Stroke(Func<T, object> predicate)
        {
            StrokePredicate = predicate;
            return this;
        }

        internal void Map(T value, int index, ChartPoint point)
        {
            point.X = _x(value, index);
            point.Y = _y(value, index);
        }
    }
}
