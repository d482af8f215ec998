/*
 * Holds the food-search result described by the class comment: a sub-command code, a list of shop
 * records, the origin string, a data-source code, a more-results URL and a display style. WriteTo
 * encodes the six fields under tags 0 to 5 in declaration order. ReadFrom decodes the same tags
 * into the properties, and Display lists them by name into a StringBuilder.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 美食返回结果
    /// </summary>
    public sealed class YiyaMeishiRsp : ProtocolStruct
    {

        private int _iSubCmd;
        /// <summary>
        /// Has no initializer, so the list stays null until it is assigned or decoded. The string
        /// fields, by contrast, start empty.
        /// </summary>
        private List<YiyaMeishiShopInfo> _vecShopInfo;
        private string _sOriginStr = string.Empty;
        private int _iDataFromType;
        private string _sMoreUrl = string.Empty;
        /// <summary>
        /// Defaults to 2, which the iStyleType comment lists as the small-picture style. An object
        /// built without setting the style therefore encodes style 2 under tag 5.
        /// </summary>
        private int _iStyleType = 2;

        /// <summary>
        /// 请求类型  
        ///1- 查具美食商家  ---AI1
        ///2- 查询美食商家列表---AI7
        ///3- 更多分店  ---AI8
        ///4- 查询周边分店  ---AI8  新增周边分店二级政策
        /// </summary>
        public int iSubCmd
        {
            // No check limits the value to the four listed sub-commands; any int is stored and
            // encoded.
            get { return _iSubCmd; }
            set { _iSubCmd = value; }
        }
        ///<summary>
        /// 美食商任务信息 
        ///</summary> 
        public List<YiyaMeishiShopInfo> vecShopInfo
        {
            get { return _vecShopInfo; }
            set { _vecShopInfo = value; }
        }
        public string sOriginStr
        {
            get { return _sOriginStr; }
            set { _sOriginStr = value; }
        }
        public int iDataFromType
        {
            get { return _iDataFromType; }
            set { _iDataFromType = value; }
        }
        public string sMoreUrl
        {
            get { return _sMoreUrl; }
            set { _sMoreUrl = value; }
        }


        /// <summary>
        /// 0:图文,1：大图,2:小图,3:列表,4:无图
        /// </summary>
        public int iStyleType
        {
            get { return _iStyleType; }
            set { _iStyleType = value; }
        }

        /// <summary>
        /// The tags here must match those in ReadFrom. If tags 2 and 3 were swapped only here,
        /// sOriginStr's text would be offered to the int property iDataFromType on decode.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iSubCmd, 0);
            _os.Write(vecShopInfo, 1);
            _os.Write(sOriginStr, 2);
            _os.Write(iDataFromType, 3);
            _os.Write(sMoreUrl, 4);
            _os.Write(iStyleType, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iSubCmd = _is.Read(iSubCmd, 0, false);
            vecShopInfo = _is.Read(vecShopInfo, 1, false);
            sOriginStr = _is.Read(sOriginStr, 2, false);
            iDataFromType = _is.Read(iDataFromType, 3, false);
            sMoreUrl = _is.Read(sMoreUrl, 4, false);
            iStyleType = _is.Read(iStyleType, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iSubCmd, "iSubCmd");
            _ds.Display(vecShopInfo, "vecShopInfo");
            _ds.Display(sOriginStr, "sOriginStr");
            _ds.Display(iDataFromType, "iDataFromType");
            _ds.Display(sMoreUrl, "sMoreUrl");
            _ds.Display(iStyleType, "iStyleType");
        }
    }
}
