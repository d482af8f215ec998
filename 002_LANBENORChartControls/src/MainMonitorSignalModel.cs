/*
 * Plain data holder for one monitor signal: its time, signal type, display text and a
 * LargerOrderDesc, each a read-write property over a private field with no checks.
 */
using System;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class MainMonitorSignalModel
    {
        private DateTime _time;
        private SignalEnum _signalType;
        private string _signalText;
        private LargerOrderDesc _largerOrder;

        public MainMonitorSignalModel()
        {

        }

        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }

        public SignalEnum SignalType
        {
            get { return _signalType; }
            set { _signalType = value; }
        }

        public string SignalText
        {
            get { return _signalText; }
            set { _signalText = value; }
        }

        public LargerOrderDesc LargerOrder
        {
            get { return this._largerOrder; }
            set { this._largerOrder = value; }
        }
    }
}
