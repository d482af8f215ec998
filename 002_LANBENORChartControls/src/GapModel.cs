/*
 * A mutable record with no logic. It holds an index, an X value, High and Low each paired by name
 * with YHigh and YLow, a DateTime and an Enable flag.
 */
using System;

namespace LANBENOR.ChartControls
{
    public class GapModel
    {
        private int _Index;
        private double _X;

        private double _High;
        private double _YHigh;

        private double _Low;
        private double _YLow;


        private DateTime _DateTime;

        /// <summary>
        /// Enable starts true, so every new instance counts as enabled until it is set to false.
        /// </summary>
        private bool _Enable=true;


        public GapModel()
        {

        }


        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        public double X
        {
            get { return _X; }
            set { _X = value; }
        }

        public double High
        {
            get { return _High; }
            set { _High = value; }
        }

        public double YHigh
        {
            get { return _YHigh; }
            set { _YHigh = value; }
        }

        public double Low
        {
            get { return _Low; }
            set { _Low = value; }
        }

        public double YLow
        {
            get { return _YLow; }
            set { _YLow = value; }
        }


        public DateTime DateTime
        {
            get { return _DateTime; }
            set { _DateTime = value; }
        }

        public bool Enable
        {
            get { return _Enable; }
            set { _Enable = value; }
        }

    }
}
