/*
 * Defines two wire messages for value-added goods. ValueAddedDesc is one item with its price,
 * stock, sale state and flags, and ValueAddedPackageDesc is a package with an id, name,
 * description, total price and amount. Each class keeps plain fields behind get/set properties and
 * implements the three ProtocolStruct members. WriteTo encodes each property under a fixed numeric
 * tag, ReadFrom decodes the same tags back into the properties, and Display appends each value and
 * its property name to a StringBuilder. The tag a field gets in WriteTo must equal the one it gets
 * in ReadFrom, and changing a tag changes the encoded form.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 增值服务描述
    /// </summary>
    public sealed class ValueAddedDesc : ProtocolStruct
    {
        // 增值商品类别
        private int _type = 0;
        // 商品名称
        private string _name = string.Empty;
        // 商品描述
        private string _desc = string.Empty;
        // 价格描述
        private string _feeDesc = string.Empty;
        // 商品图标
        private string _icon = string.Empty;
        // 价格
        private float _fee = 0;
        // 剩余数量
        private int _number = 0;
        // 上下架状态
        private int _onlineState = 0;
        // 预售宣传图标
        private string _beforeSaleIcon = string.Empty;
        // 预售跳转地址
        private string _preSalingUrl = string.Empty;
        // 购买数量
        private int _buyCount = 0;
        // 审核标志
        private int _tag = 0;
        // 推荐标志
        private int _recommend = 0;

        #region Properties
        public int iType
        {
            get { return this._type; }
            set { this._type = value; }
        }

        public string sName
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public string sDesc
        {
            get { return this._desc; }
            set { this._desc = value; }
        }

        public string sFeeDesc
        {
            get { return this._feeDesc; }
            set { this._feeDesc = value; }
        }

        public string sIcon
        {
            get { return this._icon; }
            set { this._icon = value; }
        }

        /// <summary>
        /// Held as a float, while the package's iFee is an int. The encoding of tag 5 follows this
        /// float type.
        /// </summary>
        public float fFee
        {
            get { return this._fee; }
            set { this._fee = value; }
        }

        public int iNumber
        {
            get { return this._number; }
            set { this._number = value; }
        }

        public int iOnlineState
        {
            get { return this._onlineState; }
            set { this._onlineState = value; }
        }

        public string sBeforeSaleIcon
        {
            get { return this._beforeSaleIcon; }
            set { this._beforeSaleIcon = value; }
        }

        public string sPreSalingUrl
        {
            get { return this._preSalingUrl; }
            set { this._preSalingUrl = value; }
        }

        public int iBuyCount
        {
            get { return this._buyCount; }
            set { this._buyCount = value; }
        }
        public int iTag
        {
            get { return this._tag; }
            set { this._tag = value; }
        }

        public int iRecommend
        {
            get { return this._recommend; }
            set { this._recommend = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        /// <summary>
        /// Wraps the given stream in a new ProtocolEncodeStream and writes all thirteen properties
        /// in tag order 0 to 12. A new field would take tag 13, both here and in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.iType, 0);
            oout.Write(this.sName, 1);
            oout.Write(this.sDesc, 2);
            oout.Write(this.sFeeDesc, 3);
            oout.Write(this.sIcon, 4);
            oout.Write(this.fFee, 5);
            oout.Write(this.iNumber, 6);
            oout.Write(this.iOnlineState, 7);
            oout.Write(this.sBeforeSaleIcon, 8);
            oout.Write(this.sPreSalingUrl, 9);
            oout.Write(this.iBuyCount, 10);
            oout.Write(this.iTag, 11);
            oout.Write(this.iRecommend, 12);
        }

        /// <summary>
        /// Reads each tag back into its property. Passing the current value selects the overload
        /// that matches the property's type, and every field here is read with the flag false.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iType = _is.Read(iType, 0, false);
            sName = _is.Read(sName, 1, false);
            sDesc = _is.Read(sDesc, 2, false);
            sFeeDesc = _is.Read(sFeeDesc, 3, false);
            sIcon = _is.Read(sIcon, 4, false);
            // The value read for tag 5 is cast back to float before it is stored in fFee.
            fFee = (float)_is.Read(fFee, 5, false);
            iNumber = _is.Read(iNumber, 6, false);
            iOnlineState = _is.Read(iOnlineState, 7, false);
            sBeforeSaleIcon = _is.Read(sBeforeSaleIcon, 8, false);
            sPreSalingUrl = _is.Read(sPreSalingUrl, 9, false);
            iBuyCount = _is.Read(iBuyCount, 10, false);
            iTag = _is.Read(iTag, 11, false);
            iRecommend = _is.Read(iRecommend, 12, false);
        }

        /// <summary>
        /// Appends each property and its name through a ProtocolDisplayer at the given nesting
        /// level, in the same order as the tags.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iType, "iType");
            _ds.Display(this.sName, "sName");
            _ds.Display(this.sDesc, "sDesc");
            _ds.Display(this.sFeeDesc, "sFeeDesc");
            _ds.Display(this.sIcon, "sIcon");
            _ds.Display(this.fFee, "fFee");
            _ds.Display(this.iNumber, "iNumber");
            _ds.Display(this.iOnlineState, "iOnlineState");
            _ds.Display(this.sBeforeSaleIcon, "sBeforeSaleIcon");
            _ds.Display(this.sPreSalingUrl, "sPreSalingUrl");
            _ds.Display(this.iBuyCount, "iBuyCount");
            _ds.Display(this.iTag, "iTag");
            _ds.Display(this.iRecommend, "iRecommend");
        }
        #endregion
    }


    /// <summary>
    /// 增值服务套餐描述
    /// </summary>
    public sealed class ValueAddedPackageDesc : ProtocolStruct
    {

        // 商品ID
        private string _id = string.Empty;
        // 服务名称
        private string _name = string.Empty;
        // 服务描述
        private string _desc = string.Empty;
        // 总价格
        private int _fee = 0;
        // 含量
        private int _number = 0;

        #region Properties

        public string sId
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public string sName
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public string sDesc
        {
            get { return this._desc; }
            set { this._desc = value; }
        }

        public int iFee
        {
            get { return this._fee; }
            set { this._fee = value; }
        }

        public int iNumber
        {
            get { return this._number; }
            set { this._number = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        /// <summary>
        /// Writes five properties under tags 0 to 4. iFee is an int, so the package's total price
        /// carries no fraction, unlike fFee above.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.sId, 0);
            oout.Write(this.sName, 1);
            oout.Write(this.sDesc, 2);
            oout.Write(this.iFee, 3);
            oout.Write(this.iNumber, 4);

        }

        /// <summary>
        /// Mirrors WriteTo tag for tag. A field added to one method needs the same tag in the
        /// other, or it is lost on decode.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sId = _is.Read(sId, 0, false);
            sName = _is.Read(sName, 1, false);
            sDesc = _is.Read(sDesc, 2, false);
            iFee = _is.Read(iFee, 3, false);
            iNumber = _is.Read(iNumber, 4, false);
        }

        /// <summary>
        /// Prints the five properties in tag order under their property names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sId, "sId");
            _ds.Display(this.sName, "sName");
            _ds.Display(this.sDesc, "sDesc");
            _ds.Display(this.iFee, "iFee");
            _ds.Display(this.iNumber, "iNumber");
        }
        #endregion
    }
}
