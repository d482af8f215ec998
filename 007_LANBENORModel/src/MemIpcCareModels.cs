/*
 * Defines three tagged protocol messages: a business push request with its response, and the
 * result of a VIP grant. Each class writes its properties under fixed integer tags in WriteTo,
 * reads the same tags back in ReadFrom and assigns the results, and appends them to a
 * StringBuilder in the same order in Display. Properties are plain accessors over backing fields,
 * so a message is filled through setters before WriteTo, or through ReadFrom after decoding. The
 * classes share no state, and BusinessPushReq nests a BusinessPushData struct at tag 4.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// DUI通道，业务Push推送，通知其他模块做业务解包逻辑的结构体
    /// </summary>
    public sealed class BusinessPushReq : ProtocolStruct
    {
        /// <summary>
        /// Integer fields start at 0 and the app key at an empty string, so a freshly constructed
        /// request writes those values unless setters run first.
        /// </summary>
        private int _iPushType = 0;
        private int _iPushDevice = 0;
        private string _sAppKey = string.Empty;
        /// <summary>
        /// The alias list and the nested push data start as null and stay null until they are
        /// assigned or read from a stream.
        /// </summary>
        private List<string> _vPushUserAlias = null;
        private BusinessPushData _stPushData = null;
        public BusinessPushReq()
        {
        }

        /// <summary>
        /// Tags 0 to 4 here must match the tags used in ReadFrom one for one; renumbering one side
        /// alone breaks the pairing between what is written and what is read.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iPushType, 0);
            _os.Write(this.iPushDevice, 1);
            _os.Write(this.sAppKey, 2);
            _os.Write(this.vPushUserAlias, 3);
            _os.Write(this.stPushData, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read call receives the property's current value together with the tag it was
            // written under, and its result replaces the property.
            this.iPushType = _is.Read(this.iPushType, 0, false);
            this.iPushDevice = _is.Read(this.iPushDevice, 1, false);
            this.sAppKey = _is.Read(this.sAppKey, 2, false);
            this.vPushUserAlias = _is.Read(this.vPushUserAlias, 3, false);
            // The nested struct is read through the generic Read overload by tag alone, without
            // passing the current value, and the returned object replaces the field.
            this.stPushData = _is.Read<BusinessPushData>(4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iPushType, l.ej(1628069830));
            _ds.Display(this.iPushDevice, l.ej(1628071025));
            _ds.Display(this.sAppKey, l.ej(1628071007));
            _ds.Display(this.vPushUserAlias, l.ej(1628070993));
            _ds.Display<BusinessPushData>(this.stPushData, l.ej(1628072281));
        }

        #region Get/Set属性
        public int iPushType
        {
            get { return _iPushType; }
            set { _iPushType = value; }
        }
        public int iPushDevice
        {
            get { return _iPushDevice; }
            set { _iPushDevice = value; }
        }
        public string sAppKey
        {
            get { return _sAppKey; }
            set { _sAppKey = value; }
        }
        public List<string> vPushUserAlias
        {
            get { return _vPushUserAlias; }
            set { _vPushUserAlias = value; }
        }
        public BusinessPushData stPushData
        {
            get { return _stPushData; }
            set { _stPushData = value; }
        }

        #endregion
    }

    /// <summary>
    /// DUI通道，业务Push推送，通知其他模块做业务解包逻辑的响应结构体
    /// </summary>
    public sealed class BusinessPushRsp : ProtocolStruct
    {
        /// <summary>
        /// iRet is the only field; it starts at 0 and is written and read under tag 0.
        /// </summary>
        private int _iRet = 0;
        public BusinessPushRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRet, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRet = _is.Read(this.iRet, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRet, l.ej(1628062713));
        }

        #region Get/Set属性
        public int iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        #endregion
    }

    /// <summary>
    /// 网站加钻VIP，加码操作结果
    /// </summary>
    public sealed class BuyGivePriviResult : ProtocolStruct
    {
        private int _iRetCode = 0;
        private int _iGivePriviType = 0;
        private int _iGivePriviDays = 0;
        public BuyGivePriviResult()
        {
        }

        /// <summary>
        /// Writes the return code, grant type and grant days under tags 0, 1 and 2, and ReadFrom
        /// reads them back in that order with the same tags.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.iGivePriviType, 1);
            _os.Write(this.iGivePriviDays, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.iGivePriviType = _is.Read(this.iGivePriviType, 1, false);
            this.iGivePriviDays = _is.Read(this.iGivePriviDays, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, l.ej(1628065528));
            _ds.Display(this.iGivePriviType, l.ej(1628070972));
            _ds.Display(this.iGivePriviDays, l.ej(1628070951));
        }

        #region Get/Set属性
        /// <summary>
        /// 返回值，0,服务器处理成功,非0,失败
        /// </summary>
        public int iRetCode
        {
            get { return _iRetCode; }
            set { _iRetCode = value; }
        }

        /// <summary>
        /// 操作所针对权限类型
        /// </summary>
        public int iGivePriviType
        {
            get { return _iGivePriviType; }
            set { _iGivePriviType = value; }
        }

        /// <summary>
        /// 赠送天数
        /// </summary>
        public int iGivePriviDays
        {
            get { return _iGivePriviDays; }
            set { _iGivePriviDays = value; }
        }
        #endregion
    }
}
