/*
 * Describes one product offered for sale. It covers the product's identity and text, its period
 * and pricing, its sales and payment channels, risk-level settings, assessment settings, and lists
 * of terms and trading varieties. The 22 fields travel under tags 0 to 21 in declaration order,
 * and ReadFrom uses the same numbers as WriteTo. The class holds data only. It does not check that
 * values agree with each other, or that coded fields lie in the ranges their comments list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    [Serializable]
    public sealed class DtSubjectDetail : ProtocolStruct
    {
        /// <summary>
        /// The string fields start as empty strings. The two list fields start null.
        /// </summary>
        String _sId = string.Empty;
        Int32 _iType;
        String _sTitle = string.Empty;
        String _sDesc = string.Empty;
        /// <summary>
        /// iNumber counts periods in the unit held by iNumberUnit. The unit codes are not defined
        /// in this class.
        /// </summary>
        Int32 _iNumber;
        Int32 _iNumberUnit;
        /// <summary>
        /// iUnitAmount and iTotalAmount are independent integers, and nothing recomputes the total.
        /// With 3 periods at a unit amount of 100, the total is whatever was set, not necessarily
        /// 300.
        /// </summary>
        Int32 _iUnitAmount;
        Int32 _iTotalAmount;
        Int32 _iSaleChannel;
        Int32 _iPayChannel;
        String _sOrderPrefix = string.Empty;
        /// <summary>
        /// The risk level is only carried here. The text in sRiskDesc is a separate field, and
        /// nothing here compares the level against anything.
        /// </summary>
        Int32 _iRiskLevel;
        String _sRiskDesc = string.Empty;
        /// <summary>
        /// vTerm and vVariety start null. The default entries mentioned in their comments are not
        /// added by this class, so any such content must already be in the list that is assigned or
        /// decoded.
        /// </summary>
        List<String> _vTerm;
        List<String> _vVariety;
        Int32 _iUserSign;
        /// <summary>
        /// This is the only Boolean field. It is written under tag 16 with the Boolean overload of
        /// Write.
        /// </summary>
        Boolean _bSyncOrder;
        Int32 _iPaySource;
        /// <summary>
        /// Only codes 2 and 8 are described for this field. Any other integer is still written and
        /// read unchanged.
        /// </summary>
        Int32 _iH5PayOpenType;
        Int32 _iEvalType;
        /// <summary>
        /// iEvalType and iForceEval are stored separately. Nothing stops iForceEval 2 from being
        /// paired with iEvalType 0.
        /// </summary>
        Int32 _iForceEval;
        /// <summary>
        /// The last field, tag 21. It is an integer with no computed relation to iUnitAmount or
        /// iTotalAmount.
        /// </summary>
        Int32 _iOriginalPrice;

        public DtSubjectDetail()
        {
        }

        /// <summary>
        ///策略Id
        /// </summary>
        public String sId
        {
            get
            {
                return _sId;
            }
            set
            {
                _sId = value;
            }
        }

        /// <summary>
        ///策略类型
        /// </summary>
        public Int32 iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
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
        ///广告语
        /// </summary>
        public String sDesc
        {
            get
            {
                return _sDesc;
            }
            set
            {
                _sDesc = value;
            }
        }

        /// <summary>
        ///期数
        /// </summary>
        public Int32 iNumber
        {
            get
            {
                return _iNumber;
            }
            set
            {
                _iNumber = value;
            }
        }

        /// <summary>
        ///期数单位
        /// </summary>
        public Int32 iNumberUnit
        {
            get
            {
                return _iNumberUnit;
            }
            set
            {
                _iNumberUnit = value;
            }
        }

        /// <summary>
        ///单位价格
        /// </summary>
        public Int32 iUnitAmount
        {
            get
            {
                return _iUnitAmount;
            }
            set
            {
                _iUnitAmount = value;
            }
        }

        /// <summary>
        ///总价
        /// </summary>
        public Int32 iTotalAmount
        {
            get
            {
                return _iTotalAmount;
            }
            set
            {
                _iTotalAmount = value;
            }
        }

        /// <summary>
        ///销售渠道
        /// </summary>
        public Int32 iSaleChannel
        {
            get
            {
                return _iSaleChannel;
            }
            set
            {
                _iSaleChannel = value;
            }
        }

        /// <summary>
        ///支付渠道
        /// </summary>
        public Int32 iPayChannel
        {
            get
            {
                return _iPayChannel;
            }
            set
            {
                _iPayChannel = value;
            }
        }

        /// <summary>
        ///订单前缀
        /// </summary>
        public String sOrderPrefix
        {
            get
            {
                return _sOrderPrefix;
            }
            set
            {
                _sOrderPrefix = value;
            }
        }

        /// <summary>
        ///用户风险级别
        /// </summary>
        public Int32 iRiskLevel
        {
            get
            {
                return _iRiskLevel;
            }
            set
            {
                _iRiskLevel = value;
            }
        }

        /// <summary>
        ///用户风险不符合描述
        /// </summary>
        public String sRiskDesc
        {
            get
            {
                return _sRiskDesc;
            }
            set
            {
                _sRiskDesc = value;
            }
        }

        /// <summary>
        ///销售期限(默认包含6个月)
        /// </summary>
        public List<String> vTerm
        {
            get
            {
                return _vTerm;
            }
            set
            {
                _vTerm = value;
            }
        }

        /// <summary>
        ///交易品种(默认包含LLO)
        /// </summary>
        public List<String> vVariety
        {
            get
            {
                return _vVariety;
            }
            set
            {
                _vVariety = value;
            }
        }

        /// <summary>
        ///用户标记: 0-无, 1-购买, 2-试用
        /// </summary>
        public Int32 iUserSign
        {
            get
            {
                return _iUserSign;
            }
            set
            {
                _iUserSign = value;
            }
        }

        /// <summary>
        ///是否同步订单
        /// </summary>
        public Boolean bSyncOrder
        {
            get
            {
                return _bSyncOrder;
            }
            set
            {
                _bSyncOrder = value;
            }
        }

        /// <summary>
        ///支付来源: 0-默认, 1-下载地址, 2-拉粉码支付, 3-有赞店铺支付
        /// </summary>
        public Int32 iPaySource
        {
            get
            {
                return _iPaySource;
            }
            set
            {
                _iPaySource = value;
            }
        }

        /// <summary>
        ///h5页面打开方式：2：内置浏览器；8：外置浏览器
        /// </summary>
        public Int32 iH5PayOpenType
        {
            get
            {
                return _iH5PayOpenType;
            }
            set
            {
                _iH5PayOpenType = value;
            }
        }

        /// <summary>
        ///风险测评类型 0 不弹风险测评  1 自有测评  2 第三方测评
        /// </summary>
        public Int32 iEvalType
        {
            get
            {
                return _iEvalType;
            }
            set
            {
                _iEvalType = value;
            }
        }

        /// <summary>
        ///开通前风险测评 1:不测评风险直接购买 2:测评完之后才能购买
        /// </summary>
        public Int32 iForceEval
        {
            get
            {
                return _iForceEval;
            }
            set
            {
                _iForceEval = value;
            }
        }

        /// <summary>
        ///综合服务费
        /// </summary>
        public Int32 iOriginalPrice
        {
            get
            {
                return _iOriginalPrice;
            }
            set
            {
                _iOriginalPrice = value;
            }
        }

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags 0 to 21 follow the field declarations one for one. A new field would take the
            // next unused number, 22, in both this method and ReadFrom, so that the existing tags
            // keep their meaning.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(sId, 0);
            os.Write(iType, 1);
            os.Write(sTitle, 2);
            os.Write(sDesc, 3);
            os.Write(iNumber, 4);
            os.Write(iNumberUnit, 5);
            os.Write(iUnitAmount, 6);
            os.Write(iTotalAmount, 7);
            os.Write(iSaleChannel, 8);
            os.Write(iPayChannel, 9);
            os.Write(sOrderPrefix, 10);
            os.Write(iRiskLevel, 11);
            os.Write(sRiskDesc, 12);
            os.Write(vTerm, 13);
            os.Write(vVariety, 14);
            os.Write(iUserSign, 15);
            os.Write(bSyncOrder, 16);
            os.Write(iPaySource, 17);
            os.Write(iH5PayOpenType, 18);
            os.Write(iEvalType, 19);
            os.Write(iForceEval, 20);
            os.Write(iOriginalPrice, 21);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Every field is read with false as the third argument and its current value passed
            // in. Each returned value replaces the field, so decoding into an object that is
            // already filled overwrites the 22 fields in turn.
            sId = _is.Read(sId, 0, false);
            iType = _is.Read(iType, 1, false);
            sTitle = _is.Read(sTitle, 2, false);
            sDesc = _is.Read(sDesc, 3, false);
            iNumber = _is.Read(iNumber, 4, false);
            iNumberUnit = _is.Read(iNumberUnit, 5, false);
            iUnitAmount = _is.Read(iUnitAmount, 6, false);
            iTotalAmount = _is.Read(iTotalAmount, 7, false);
            iSaleChannel = _is.Read(iSaleChannel, 8, false);
            iPayChannel = _is.Read(iPayChannel, 9, false);
            sOrderPrefix = _is.Read(sOrderPrefix, 10, false);
            iRiskLevel = _is.Read(iRiskLevel, 11, false);
            sRiskDesc = _is.Read(sRiskDesc, 12, false);
            vTerm = _is.Read(vTerm, 13, false);
            vVariety = _is.Read(vVariety, 14, false);
            iUserSign = _is.Read(iUserSign, 15, false);
            bSyncOrder = _is.Read(bSyncOrder, 16, false);
            iPaySource = _is.Read(iPaySource, 17, false);
            iH5PayOpenType = _is.Read(iH5PayOpenType, 18, false);
            iEvalType = _is.Read(iEvalType, 19, false);
            iForceEval = _is.Read(iForceEval, 20, false);
            iOriginalPrice = _is.Read(iOriginalPrice, 21, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            // Display prints the same 22 names in tag order, each paired with the property of that
            // name.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sId, "sId");
            _ds.Display(iType, "iType");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sDesc, "sDesc");
            _ds.Display(iNumber, "iNumber");
            _ds.Display(iNumberUnit, "iNumberUnit");
            _ds.Display(iUnitAmount, "iUnitAmount");
            _ds.Display(iTotalAmount, "iTotalAmount");
            _ds.Display(iSaleChannel, "iSaleChannel");
            _ds.Display(iPayChannel, "iPayChannel");
            _ds.Display(sOrderPrefix, "sOrderPrefix");
            _ds.Display(iRiskLevel, "iRiskLevel");
            _ds.Display(sRiskDesc, "sRiskDesc");
            _ds.Display(vTerm, "vTerm");
            _ds.Display(vVariety, "vVariety");
            _ds.Display(iUserSign, "iUserSign");
            _ds.Display(bSyncOrder, "bSyncOrder");
            _ds.Display(iPaySource, "iPaySource");
            _ds.Display(iH5PayOpenType, "iH5PayOpenType");
            _ds.Display(iEvalType, "iEvalType");
            _ds.Display(iForceEval, "iForceEval");
            _ds.Display(iOriginalPrice, "iOriginalPrice");
        }
    }
}
