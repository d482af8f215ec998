/*
 * Holds one statistics entry (trading day, title, content, image URL and update time) and moves it
 * to and from the protocol stream. The four strings start as empty strings rather than null, so a
 * fresh item holds no null strings. The wire order comes from the tag numbers, not from the field
 * declarations. iUpdateTime is declared first but travels last, as tag 4.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    [Serializable]
    public sealed class DtSecStatItem : ProtocolStruct
    {
        /// <summary>
        /// This field is declared before the strings but encoded under tag 4. Moving the
        /// declaration has no effect on the stream, because only the tags in WriteTo and ReadFrom
        /// set the order.
        /// </summary>
        Int32 _iUpdateTime;
        String _sTradingDay = string.Empty;
        String _sTitle = string.Empty;
        String _sContent = string.Empty;
        String _sImgUrl = string.Empty;

        public DtSecStatItem()
        {
        }

        /// <summary>
        ///交易日
        /// </summary>
        public String sTradingDay
        {
            get
            {
                return _sTradingDay;
            }
            set
            {
                _sTradingDay = value;
            }
        }

        /// <summary>
        ///标题 
        /// </summary>
        public String sTitle
        {
            get
            {
                return _sTitle;
            }
            set
            {
                _sTitle = value;
            }
        }

        /// <summary>
        ///内容
        /// </summary>
        public String sContent
        {
            get
            {
                return _sContent;
            }
            set
            {
                _sContent = value;
            }
        }

        /// <summary>
        ///图片url
        /// </summary>
        public String sImgUrl
        {
            get
            {
                return _sImgUrl;
            }
            set
            {
                _sImgUrl = value;
            }
        }

        /// <summary>
        ///数据更新时间
        /// </summary>
        public Int32 iUpdateTime
        {
            get
            {
                return _iUpdateTime;
            }
            set
            {
                _iUpdateTime = value;
            }
        }

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags 0 to 4 here pair one to one with ReadFrom. Each field must keep the same number
            // on both sides.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(sTradingDay, 0);
            os.Write(sTitle, 1);
            os.Write(sContent, 2);
            os.Write(sImgUrl, 3);
            os.Write(iUpdateTime, 4);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each decoded value replaces the field, including the empty-string defaults of the
            // four strings.
            sTradingDay = _is.Read(sTradingDay, 0, false);
            sTitle = _is.Read(sTitle, 1, false);
            sContent = _is.Read(sContent, 2, false);
            sImgUrl = _is.Read(sImgUrl, 3, false);
            iUpdateTime = _is.Read(iUpdateTime, 4, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            // Display prints the fields in tag order, so iUpdateTime appears last here too.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sTradingDay, "sTradingDay");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sContent, "sContent");
            _ds.Display(sImgUrl, "sImgUrl");
            _ds.Display(iUpdateTime, "iUpdateTime");
        }
    }
}
