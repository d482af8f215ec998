/*
 * Describes one splash-screen image: its image address, an effective start and end time, attribute
 * and priority values, an image id, a jump link with a jump flag, and a stay time in seconds. The
 * nine fields are encoded under tags 0 to 8 in declaration order. ReadFrom and Display walk them
 * in the same order. SplashScreenList carries a list of these.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 单个启动页信息
    /// </summary>
    public sealed class SplashScreenInfo : ProtocolStruct
    {

        public SplashScreenInfo()
        {
        }

        private string _sUrl = string.Empty;
        
        /// <summary>
        /// 图片地址
        /// </summary>
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        /// <summary>
        /// Start and end times are plain ints; nothing here checks that start comes before end, or
        /// what unit they use.
        /// </summary>
        private int _iEffectiveStartTime;
        
        /// <summary>
        /// 有效时间范围：开始时间
        /// </summary>
        public int iEffectiveStartTime
        {
            get { return _iEffectiveStartTime; }
            set { _iEffectiveStartTime = value; }
        }

        private int _iEffectiveEndTime;
        
        /// <summary>
        /// 有效时间范围：结束时间
        /// </summary>
        public int iEffectiveEndTime
        {
            get { return _iEffectiveEndTime; }
            set { _iEffectiveEndTime = value; }
        }

        /// <summary>
        /// iAttr and iPriority are passed through unchanged; their values are not checked or
        /// compared in this class.
        /// </summary>
        private int _iAttr;
        
        /// <summary>
        /// 属性
        /// </summary>
        public int iAttr
        {
            get { return _iAttr; }
            set { _iAttr = value; }
        }

        private int _iPriority;
        
        /// <summary>
        /// 优先级
        /// </summary>
        public int iPriority
        {
            get { return _iPriority; }
            set { _iPriority = value; }
        }

        private string _sID = string.Empty;
        
        /// <summary>
        /// 图片ID
        /// </summary>
        public string sID
        {
            get { return _sID; }
            set { _sID = value; }
        }

        /// <summary>
        /// sSkipUrl and iSkip are separate fields; the class does not tie a non-empty link to the
        /// flag or the flag to the link.
        /// </summary>
        private string _sSkipUrl = string.Empty;
        
        /// <summary>
        /// 跳转链接
        /// </summary>
        public string sSkipUrl
        {
            get { return _sSkipUrl; }
            set { _sSkipUrl = value; }
        }

        private int _iSkip;
        
        /// <summary>
        /// 是否跳转
        /// </summary>
        public int iSkip
        {
            get { return _iSkip; }
            set { _iSkip = value; }
        }

        /// <summary>
        /// iStaySecond is an int with no range check, so zero or negative values pass through as
        /// given.
        /// </summary>
        private int _iStaySecond;
        
        /// <summary>
        /// 停留秒数
        /// </summary>
        public int iStaySecond
        {
            get { return _iStaySecond; }
            set { _iStaySecond = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            // Tag map: 0 sUrl, 1 start time, 2 end time, 3 iAttr, 4 iPriority, 5 sID, 6 sSkipUrl,
            // 7 iSkip, 8 iStaySecond. ReadFrom must use the same numbers.
            _es.Write(sUrl, 0);
            _es.Write(iEffectiveStartTime, 1);
            _es.Write(iEffectiveEndTime, 2);
            _es.Write(iAttr, 3);
            _es.Write(iPriority, 4);
            _es.Write(sID, 5);
            _es.Write(sSkipUrl, 6);
            _es.Write(iSkip, 7);
            _es.Write(iStaySecond, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each field is read with its current value and the tag used in WriteTo, so the two
            // methods must be edited together.
            sUrl = _is.Read(sUrl, 0, false);
            iEffectiveStartTime = _is.Read(iEffectiveStartTime, 1, false);
            iEffectiveEndTime = _is.Read(iEffectiveEndTime, 2, false);
            iAttr = _is.Read(iAttr, 3, false);
            iPriority = _is.Read(iPriority, 4, false);
            sID = _is.Read(sID, 5, false);
            sSkipUrl = _is.Read(sSkipUrl, 6, false);
            iSkip = _is.Read(iSkip, 7, false);
            iStaySecond = _is.Read(iStaySecond, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            // Fields are printed in tag order, which keeps the dump aligned with the wire layout.
            _ds.Display(sUrl, "sUrl");
            _ds.Display(iEffectiveStartTime, "iEffectiveStartTime");
            _ds.Display(iEffectiveEndTime, "iEffectiveEndTime");
            _ds.Display(iAttr, "iAttr");
            _ds.Display(iPriority, "iPriority");
            _ds.Display(sID, "sID");
            _ds.Display(sSkipUrl, "sSkipUrl");
            _ds.Display(iSkip, "iSkip");
            _ds.Display(iStaySecond, "iStaySecond");
        }
    }
}
