/*
 * A circle record with ten strings, an int module code, a price string and four long timestamps,
 * serialized under tags 0 to 15. WriteTo and ReadFrom must use matching tags for each property.
 * Display prints the same sixteen properties in the same order, with names from _Const. The class
 * holds no logic beyond this mapping; values pass through unchanged.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// All string properties start as string.Empty, the int starts at 0 and the four long
    /// timestamps start at 0. No property starts as null.
    /// </summary>
    public sealed class Circle : ProtocolStruct
    {
        /// <summary> 圈子ID </summary>
        private string _sCircleId = string.Empty;

        /// <summary> 圈子名称 </summary>
        private string _sCircleName = string.Empty;

        /// <summary> 圈子介绍 </summary>
        private string _sCircleIntro = string.Empty;

        /// <summary> 圈子服务介绍 </summary>
        private string _sServiceIntro = string.Empty;

        /// <summary> 资环卡业务ID </summary>
        private string _iPoolFirstId = string.Empty;

        /// <summary> 资讯卡业务名 </summary>
        private string _sPoolFirstName = string.Empty;

        /// <summary> 资讯卡介绍 </summary>
        private string _sPoolFirstIntro = string.Empty;

        /// <summary> 观点卡id </summary>
        private string _iPoolSecondId = string.Empty;

        /// <summary> 观点卡名 </summary>
        private string _sPoolSecondName = string.Empty;

        /// <summary> 观点卡介绍 </summary>
        private string _sPoolSecondIntro = string.Empty;

        /// <summary> 模块展示[1,2] </summary>
        private int _iModuleShow;

        /// <summary> 具体价格 </summary>
        private string _sPrice = string.Empty;

        /// <summary> 资讯卡的时间戳 </summary>
        private long _lPoolFirstTimeStamp;

        /// <summary> 观点卡的时间戳 </summary>
        private long _lPoolSecondTimeStamp;

        /// <summary> 小圈范儿的时间戳 </summary>
        private long _lReferenceTimeStamp;

        /// <summary> 圈聊的时间戳 </summary>
        private long _lChatTimeStamp;

        public Circle()
        {
        }

        /// <summary>
        /// 圈子ID
        /// </summary>
        public string sCircleId
        {
            get { return _sCircleId; }
            set { _sCircleId = value; }
        }

        /// <summary>
        /// 圈子名称
        /// </summary>
        public string sCircleName
        {
            get { return _sCircleName; }
            set { _sCircleName = value; }
        }

        /// <summary>
        /// 圈子介绍
        /// </summary>
        public string sCircleIntro
        {
            get { return _sCircleIntro; }
            set { _sCircleIntro = value; }
        }

        /// <summary>
        /// 圈子服务介绍
        /// </summary>
        public string sServiceIntro
        {
            get { return _sServiceIntro; }
            set { _sServiceIntro = value; }
        }

        /// <summary>
        /// 资环卡业务ID
        /// </summary>
        public string iPoolFirstId
        {
            get { return _iPoolFirstId; }
            set { _iPoolFirstId = value; }
        }

        /// <summary>
        /// 资讯卡业务名
        /// </summary>
        public string sPoolFirstName
        {
            get { return _sPoolFirstName; }
            set { _sPoolFirstName = value; }
        }

        /// <summary>
        /// 资讯卡介绍
        /// </summary>
        public string sPoolFirstIntro
        {
            get { return _sPoolFirstIntro; }
            set { _sPoolFirstIntro = value; }
        }

        /// <summary>
        /// 观点卡id
        /// </summary>
        public string iPoolSecondId
        {
            get { return _iPoolSecondId; }
            set { _iPoolSecondId = value; }
        }

        /// <summary>
        /// 观点卡名
        /// </summary>
        public string sPoolSecondName
        {
            get { return _sPoolSecondName; }
            set { _sPoolSecondName = value; }
        }

        /// <summary>
        /// 观点卡介绍
        /// </summary>
        public string sPoolSecondIntro
        {
            get { return _sPoolSecondIntro; }
            set { _sPoolSecondIntro = value; }
        }

        /// <summary>
        /// 模块展示[1,2]
        /// </summary>
        public int iModuleShow
        {
            get { return _iModuleShow; }
            set { _iModuleShow = value; }
        }

        /// <summary>
        /// 具体价格
        /// </summary>
        public string sPrice
        {
            get { return _sPrice; }
            set { _sPrice = value; }
        }

        /// <summary>
        /// 资讯卡的时间戳
        /// </summary>
        public long lPoolFirstTimeStamp
        {
            get { return _lPoolFirstTimeStamp; }
            set { _lPoolFirstTimeStamp = value; }
        }

        /// <summary>
        /// 观点卡的时间戳
        /// </summary>
        public long lPoolSecondTimeStamp
        {
            get { return _lPoolSecondTimeStamp; }
            set { _lPoolSecondTimeStamp = value; }
        }

        /// <summary>
        /// 小圈范儿的时间戳
        /// </summary>
        public long lReferenceTimeStamp
        {
            get { return _lReferenceTimeStamp; }
            set { _lReferenceTimeStamp = value; }
        }

        /// <summary>
        /// 圈聊的时间戳
        /// </summary>
        public long lChatTimeStamp
        {
            get { return _lChatTimeStamp; }
            set { _lChatTimeStamp = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Properties are written in tag order 0 to 15. A new property should take tag 16 in
            // this method, in ReadFrom and in Display, and no existing tag should be renumbered.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sCircleId, 0);
            _os.Write(sCircleName, 1);
            _os.Write(sCircleIntro, 2);
            _os.Write(sServiceIntro, 3);
            // iPoolFirstId is a string property despite its name, so it goes through the string
            // Write overload under tag 4. iPoolSecondId under tag 7 works the same way.
            _os.Write(iPoolFirstId, 4);
            _os.Write(sPoolFirstName, 5);
            _os.Write(sPoolFirstIntro, 6);
            _os.Write(iPoolSecondId, 7);
            _os.Write(sPoolSecondName, 8);
            _os.Write(sPoolSecondIntro, 9);
            // iModuleShow is the only int in the record, under tag 10; the field comment lists 1
            // and 2 as its values, but any int is written as given.
            _os.Write(iModuleShow, 10);
            _os.Write(sPrice, 11);
            // The four timestamps are longs and occupy tags 12 to 15, with the first pool at 12,
            // the second pool at 13, the reference at 14 and chat at 15.
            _os.Write(lPoolFirstTimeStamp, 12);
            _os.Write(lPoolSecondTimeStamp, 13);
            _os.Write(lReferenceTimeStamp, 14);
            _os.Write(lChatTimeStamp, 15);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is passed the property's current value, which selects the string, int or
            // long overload by type; none of these reads needs a cast.
            sCircleId = _is.Read(sCircleId, 0, false);
            sCircleName = _is.Read(sCircleName, 1, false);
            sCircleIntro = _is.Read(sCircleIntro, 2, false);
            sServiceIntro = _is.Read(sServiceIntro, 3, false);
            // The string properties whose names start with i, at tags 4 and 7, read back as
            // strings because their current values are strings.
            iPoolFirstId = _is.Read(iPoolFirstId, 4, false);
            sPoolFirstName = _is.Read(sPoolFirstName, 5, false);
            sPoolFirstIntro = _is.Read(sPoolFirstIntro, 6, false);
            iPoolSecondId = _is.Read(iPoolSecondId, 7, false);
            sPoolSecondName = _is.Read(sPoolSecondName, 8, false);
            sPoolSecondIntro = _is.Read(sPoolSecondIntro, 9, false);
            iModuleShow = _is.Read(iModuleShow, 10, false);
            sPrice = _is.Read(sPrice, 11, false);
            // The longs read back under tags 12 to 15; an encoded value stored under a different
            // tag would land in a different timestamp.
            lPoolFirstTimeStamp = _is.Read(lPoolFirstTimeStamp, 12, false);
            lPoolSecondTimeStamp = _is.Read(lPoolSecondTimeStamp, 13, false);
            lReferenceTimeStamp = _is.Read(lReferenceTimeStamp, 14, false);
            lChatTimeStamp = _is.Read(lChatTimeStamp, 15, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Display lists the sixteen properties in tag order, each paired with its own _Const
            // name entry.
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(sCircleId, _Const.Circle_sCircleId_Name);
            _pd.Display(sCircleName, _Const.Circle_sCircleName_Name);
            _pd.Display(sCircleIntro, _Const.Circle_sCircleIntro_Name);
            _pd.Display(sServiceIntro, _Const.Circle_sServiceIntro_Name);
            _pd.Display(iPoolFirstId, _Const.Circle_iPoolFirstId_Name);
            _pd.Display(sPoolFirstName, _Const.Circle_sPoolFirstName_Name);
            _pd.Display(sPoolFirstIntro, _Const.Circle_sPoolFirstIntro_Name);
            _pd.Display(iPoolSecondId, _Const.Circle_iPoolSecondId_Name);
            _pd.Display(sPoolSecondName, _Const.Circle_sPoolSecondName_Name);
            _pd.Display(sPoolSecondIntro, _Const.Circle_sPoolSecondIntro_Name);
            _pd.Display(iModuleShow, _Const.Circle_iModuleShow_Name);
            _pd.Display(sPrice, _Const.Circle_sPrice_Name);
            _pd.Display(lPoolFirstTimeStamp, _Const.Circle_lPoolFirstTimeStamp_Name);
            _pd.Display(lPoolSecondTimeStamp, _Const.Circle_lPoolSecondTimeStamp_Name);
            _pd.Display(lReferenceTimeStamp, _Const.Circle_lReferenceTimeStamp_Name);
            _pd.Display(lChatTimeStamp, _Const.Circle_lChatTimeStamp_Name);
        }
    }
}
