/*
 * Describes one tooltip for display: its message and title, the kind of tip, which mouse action
 * shows it, whether it stays open after the mouse leaves, and where its icon sits relative to the
 * preceding control. Every property is a plain wrapper over a private backing field with no checks
 * or change notification, so values are stored exactly as set.
 */
namespace LANBENOR.Model
{
    public class MsgTipInfo
    {
        private string _msg;
        /// <summary>
        ///  提示信息
        /// </summary>
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        /// <summary>
        /// 图标离上一个控件 的位置
        /// </summary>
        private LocationEnum _location ;
        public LocationEnum Location
        {
            get { return _location; }
            set { _location = value; }
        }

        /// <summary>
        /// 离上一个控件的距离
        /// </summary>
        private double _x;
        /// <summary>
        /// X and Y accept any double, including negative values, because the setters store the
        /// value unchanged.
        /// </summary>
        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        /// <summary>
        /// 距离上一个控件的距离
        /// </summary>
        private double _y;
        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// 显示的时候 , 鼠标的动作
        /// </summary>
        private ShowTypeEnum _showType;
        public ShowTypeEnum ShowType
        {
            get { return _showType; }
            set { _showType = value; }
        }


        private TipTypeEnum _tipType;
        /// <summary>
        /// 提示种类
        /// </summary>
        public TipTypeEnum TipType
        {
            get { return _tipType; }
            set { _tipType = value; }
        }

        /// <summary>
        /// Title has no default, so it stays null until set.
        /// </summary>
        private string  _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }


        /// <summary>
        ///  鼠标移开后 ， 提示是否保持打开
        /// </summary>
        private bool _stayOpen;
        public bool StayOpen
        {
            get { return _stayOpen; }
            set { _stayOpen = value; }
        }

    }

}
