/*
 * Carries a summary of one train service for the protocol layer: identifiers, route, times, price
 * and discount. WriteTo, ReadFrom and Display all visit the twelve fields in one order under tags
 * 0 to 11. ReadFrom looks each field up by the same tag number that WriteTo used, so a tag changed
 * on one side only breaks the pairing of values to fields. The string fields start empty rather
 * than null.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /**
    * @brief 车次基础信息
    */

    public sealed class CheciBriefInfo : ProtocolStruct
    {
        //列车ID
        private int _iId;

        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }

        //列车代码
        private string _sName = string.Empty;

        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        //列车类型
        private int _iType;

        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        //出发地和目的地
        private string _sDepartureAndDestination = string.Empty;

        /// <summary>
        /// Origin and destination travel together in one string under tag 3; this class does not
        /// split them.
        /// </summary>
        public string sDepartureAndDestination
        {
            get { return _sDepartureAndDestination; }
            set { _sDepartureAndDestination = value; }
        }

        //距离
        private int _iDistance;

        public int iDistance
        {
            get { return _iDistance; }
            set { _iDistance = value; }
        }

        //出发时间
        private string _sDepartureTime = string.Empty;

        /// <summary>
        /// Departure and arrival times are strings, so their format is whatever the sender wrote;
        /// nothing here parses them.
        /// </summary>
        public string sDepartureTime
        {
            get { return _sDepartureTime; }
            set { _sDepartureTime = value; }
        }

        //到达时间
        private string _sArriveTime = string.Empty;

        public string sArriveTime
        {
            get { return _sArriveTime; }
            set { _sArriveTime = value; }
        }

        //天数
        private int _iDayCount;

        public int iDayCount
        {
            get { return _iDayCount; }
            set { _iDayCount = value; }
        }

        //票价
        private string _sPrice = string.Empty;

        public string sPrice
        {
            get { return _sPrice; }
            set { _sPrice = value; }
        }

        private int _iXg;

        /// <summary>
        /// Carried as an int under tag 9, between the price and iKt.
        /// </summary>
        public int iXg
        {
            get { return _iXg; }
            set { _iXg = value; }
        }

        private int _iKt;

        public int iKt
        {
            get { return _iKt; }
            set { _iKt = value; }
        }

        //折扣
        private float _fDiscount;

        /// <summary>
        /// The only float in the message, written last under tag 11.
        /// </summary>
        public float fDiscount
        {
            get { return _fDiscount; }
            set { _fDiscount = value; }
        }

        /// <summary>
        /// Wraps the incoming stream in a new ProtocolEncodeStream and writes each field under its
        /// tag. ReadFrom must keep the same number for each field.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iId, 0);
            _os.Write(sName, 1);
            _os.Write(iType, 2);
            _os.Write(sDepartureAndDestination, 3);
            _os.Write(iDistance, 4);
            _os.Write(sDepartureTime, 5);
            _os.Write(sArriveTime, 6);
            _os.Write(iDayCount, 7);
            _os.Write(sPrice, 8);
            _os.Write(iXg, 9);
            _os.Write(iKt, 10);
            _os.Write(fDiscount, 11);
        }


        /// <summary>
        /// Each call passes the field's current value, which picks the Read overload for that
        /// field's type. Every field here passes false as the third argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iId = _is.Read(iId, 0, false);
            sName = _is.Read(sName, 1, false);
            iType = _is.Read(iType, 2, false);
            sDepartureAndDestination = _is.Read(sDepartureAndDestination, 3, false);
            iDistance = _is.Read(iDistance, 4, false);
            sDepartureTime = _is.Read(sDepartureTime, 5, false);
            sArriveTime = _is.Read(sArriveTime, 6, false);
            iDayCount = _is.Read(iDayCount, 7, false);
            sPrice = _is.Read(sPrice, 8, false);
            iXg = _is.Read(iXg, 9, false);
            iKt = _is.Read(iKt, 10, false);
            fDiscount = _is.Read(fDiscount, 11, false);
        }

        /// <summary>
        /// Passes _os and _level to a ProtocolDisplayer, then gives it each field with its name, in
        /// tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iId, "iId");
            _ds.Display(sName, "sName");
            _ds.Display(iType, "iType");
            _ds.Display(sDepartureAndDestination, "sDepartureAndDestination");
            _ds.Display(iDistance, "iDistance");
            _ds.Display(sDepartureTime, "sDepartureTime");
            _ds.Display(sArriveTime, "sArriveTime");
            _ds.Display(iDayCount, "iDayCount");
            _ds.Display(sPrice, "sPrice");
            _ds.Display(iXg, "iXg");
            _ds.Display(iKt, "iKt");
            _ds.Display(fDiscount, "fDiscount");
        }
    }

}
