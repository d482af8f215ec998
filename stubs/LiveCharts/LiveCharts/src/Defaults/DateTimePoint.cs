// Stand-in for LiveCharts' DateTimePoint (LiveCharts 0.9 core, not served): a value at a time.
using System;

namespace LiveCharts.Defaults
{
    public class DateTimePoint
    {
        public DateTimePoint(DateTime dateTime, double value)
        {
            DateTime = dateTime;
            Value = value;
        }

        public DateTime DateTime { get; set; }

        public double Value { get; set; }
    }
}
