/*
 * Describes one advertisement entry: a title, an image URL, a target URL, and two integers for
 * position and style. WriteTo writes the five fields under tags 0 to 4 in that order, ReadFrom
 * reads them back by the same tags, and Display prints each with an l.ej label. The fields are
 * declared in a different order from the tags, and only the tag numbers in WriteTo and ReadFrom
 * fix the wire layout.
 */
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

//jce strcut: MarketAd
//index=0  name=sTitle
//index=1  name=sImgUrl
//index=2  name=sUrl
//index=3  name=iPos
//index=4  name=iStyle
namespace LANBENOR.Model
{
    /// <summary>
    /// Used as the element type of the ad lists in MarketAdListRsp and MarketAdListCacheInfo.
    /// </summary>
    public sealed class MarketAd : ProtocolStruct
    {
        /// <summary>
        /// interval=3
        /// 4-行情区域广告浮层
        /// 5-首页4个热门题材轮换
        /// </summary>
        private int _iPos;

        /// <summary>
        /// 保留，对应客户端业别情况
        /// </summary>
        private int _iStyle;

        /// <summary>
        /// type=string
        /// 标题(主要描述600000.XSHG等类型)
        /// </summary>
        private string _sTitle = string.Empty;

        /// <summary>
        /// type=string
        /// 图片url
        /// </summary>
        private string _sImgUrl = string.Empty;

        /// <summary>
        /// type=string
        /// url
        /// </summary>
        private string _sUrl = string.Empty;

        public MarketAd()
        {
        }

        /// <summary>
        /// type=string
        /// 标题(主要描述600000.XSHG等类型)
        /// </summary>
        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }

        /// <summary>
        /// type=string
        /// 图片url
        /// </summary>
        public string sImgUrl
        {
            get { return _sImgUrl; }
            set { _sImgUrl = value; }
        }

        /// <summary>
        /// type=string
        /// url
        /// </summary>
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        /// <summary>
        /// interval=3
        /// 4-行情区域广告浮层
        /// 5-首页4个热门题材轮换
        /// </summary>
        public int iPos
        {
            get { return _iPos; }
            set { _iPos = value; }
        }

        /// <summary>
        /// 保留，对应客户端业别情况
        /// </summary>
        public int iStyle
        {
            get { return _iStyle; }
            set { _iStyle = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // String fields start as string.Empty, so a new instance holds empty strings here
            // rather than null.
            _os.Write(sTitle, 0);
            _os.Write(sImgUrl, 1);
            _os.Write(sUrl, 2);
            // iPos goes out under tag 3 and iStyle under tag 4; both start at 0 on a new instance,
            // so an unset position carries the value 0.
            _os.Write(iPos, 3);
            _os.Write(iStyle, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sTitle = _is.Read(sTitle, 0, false);
            sImgUrl = _is.Read(sImgUrl, 1, false);
            sUrl = _is.Read(sUrl, 2, false);
            // Tags 3 and 4 here must equal those used in WriteTo; swapping them would put the
            // position value in the style property and the reverse.
            iPos = _is.Read(iPos, 3, false);
            iStyle = _is.Read(iStyle, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sTitle, l.ej(1628061802));
            _ds.Display(sImgUrl, l.ej(1628066766));
            _ds.Display(sUrl, l.ej(1628061789));
            _ds.Display(iPos, l.ej(1628109194));
            _ds.Display(iStyle, l.ej(1628108927));
        }
    }
}
