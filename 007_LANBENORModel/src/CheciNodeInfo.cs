/*
 * Describes one stop of a train service for the protocol layer: the station name, arrival and
 * departure times as strings, and position, distance, day and stay as ints. WriteTo, ReadFrom and
 * Display handle the seven fields in one order under tags 0 to 6. ReadFrom must use the same tag
 * for each field as WriteTo.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /**
    * @brief 车次经停站信息
    */

    public sealed class CheciNodeInfo : ProtocolStruct
    {
        //站名
        private string _sZhanming = string.Empty;

        public string sZhanming
        {
            get { return _sZhanming; }
            set { _sZhanming = value; }
        }

        //到达时间
        private string _sArriveTime = string.Empty;

        public string sArriveTime
        {
            get { return _sArriveTime; }
            set { _sArriveTime = value; }
        }

        //出发时间
        private string _sDepartureTime = string.Empty;

        public string sDepartureTime
        {
            get { return _sDepartureTime; }
            set { _sDepartureTime = value; }
        }

        //站序号
        private int _iSequenceNO;

        public int iSequenceNO
        {
            get { return _iSequenceNO; }
            set { _iSequenceNO = value; }
        }

        //距离
        private int _iDistance;

        public int iDistance
        {
            get { return _iDistance; }
            set { _iDistance = value; }
        }

        //天数
        private int _iDay;

        public int iDay
        {
            get { return _iDay; }
            set { _iDay = value; }
        }

        //停留分钟
        private int _iStayMinutes;

        public int iStayMinutes
        {
            get { return _iStayMinutes; }
            set { _iStayMinutes = value; }
        }

        /// <summary>
        /// Tags 0 to 6 follow the order in which the fields are declared; ReadFrom reads the
        /// identical numbers back.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sZhanming, 0);
            _os.Write(sArriveTime, 1);
            _os.Write(sDepartureTime, 2);
            _os.Write(iSequenceNO, 3);
            _os.Write(iDistance, 4);
            _os.Write(iDay, 5);
            _os.Write(iStayMinutes, 6);
        }


        /// <summary>
        /// Passing each field's current value selects the Read overload matching its type; all
        /// seven reads pass false.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sZhanming = _is.Read(sZhanming, 0, false);
            sArriveTime = _is.Read(sArriveTime, 1, false);
            sDepartureTime = _is.Read(sDepartureTime, 2, false);
            iSequenceNO = _is.Read(iSequenceNO, 3, false);
            iDistance = _is.Read(iDistance, 4, false);
            iDay = _is.Read(iDay, 5, false);
            iStayMinutes = _is.Read(iStayMinutes, 6, false);
        }

        /// <summary>
        /// Lists every field by name, in tag order, through a ProtocolDisplayer built on _os and
        /// _level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sZhanming, "sZhanming");
            _ds.Display(sArriveTime, "sArriveTime");
            _ds.Display(sDepartureTime, "sDepartureTime");
            _ds.Display(iSequenceNO, "iSequenceNO");
            _ds.Display(iDistance, "iDistance");
            _ds.Display(iDay, "iDay");
            _ds.Display(iStayMinutes, "iStayMinutes");
        }
    }

}
