/*
 * Describes one service product as plain values: identity and description, image and link
 * addresses, prices, sort order, status and switch flags, application and audit records, creation
 * and update stamps, sale window, risk settings and platform-specific links. Each value has a
 * private field and a get/set property that stores and returns it unchanged, with no validation or
 * conversion. Three values are ints (type, surplusDay, deliveryScope); all the others are strings,
 * so flags, prices and times must be parsed or compared as text by callers. Items are carried in
 * MyServiceDataItem.list.
 */
namespace LANBENOR.Model.HttpModel
{
    public class MyServiceItem
    {

        private string productCodeField;

        private string digestField;

        private string productNameField;

        private string imgUrlField;

        private string invalidImgUrlField;

        private string iconImgUrlField;

        private string urlField;

        private string serverUrlField;

        private string backgroundPicField;

        /// <summary>
        /// Prices such as routinePrice, innerBuyPrice and landingPagePrice are strings, so
        /// comparing or adding them needs parsing first; as text "100" sorts before "9".
        /// </summary>
        private string routinePriceField;

        private string sortField;

        private string burialPointField;

        private string statusField;

        private string appIdField;

        /// <summary>
        /// type defaults to 0 when never set, which is neither of the two codes its property
        /// comment lists.
        /// </summary>
        private int typeField;

        private string applyRemarkField;

        private string applyTimeField;

        private string auditorTimeField;

        private string auditorRemarkField;

        private string auditorOpertorField;

        private string templateUrlField;

        /// <summary>
        /// creator and operator are separate strings; setting one does not copy into the other.
        /// </summary>
        private string creatorField;

        private string operatorField;

        private string ctimeField;

        private string utimeField;

        /// <summary>
        /// Flags such as isDel are strings, and == on strings is ordinal and case-sensitive, so
        /// "true" and "True" compare unequal and producers and readers must agree on the exact
        /// text.
        /// </summary>
        private string isDelField;

        private string priceWriterField;

        /// <summary>
        /// priceShow is a string like the other flags, and its value is not tied to priceWriter or
        /// to any price field.
        /// </summary>
        private string priceShowField;

        private string caseUrlField;

        /// <summary>
        /// surplusDay defaults to 0 when never set, so an unset value reads the same as zero days
        /// left.
        /// </summary>
        private int surplusDayField;

        private string startTimeField;

        private string endTimeField;

        private string fieldField;

        private string newBackgroundPicField;

        private string riskGradeField;

        private string isRiskSwitchField;

        private string riskEvaluaswitchField;

        private string isInnerBuyField;

        private string innerBuyPriceField;

        private string skipUrlField;

        private string isShowField;

        private string versionField;

        /// <summary>
        /// deliveryScope is an int defaulting to 0, and no range of allowed values is enforced.
        /// </summary>
        private int deliveryScopeField;

        private string barrageSwitchField;

        private string landingPagePriceField;

        private string isBuyField;

        private string isPreSellField;

        private string contractSwitchField;

        private string toExamineUrlField;

        private string androidUrlField;

        private string iosUrlField;


        /// <summary>
        /// 产品代码'
        /// </summary>

        public string productCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;

            }
        }

        /// <summary>
        /// 产品描述'
        /// </summary>

        public string digest
        {
            get
            {
                return this.digestField;
            }
            set
            {
                this.digestField = value;

            }
        }

        /// <summary>
        /// 产品名称'
        /// </summary>

        public string productName
        {
            get
            {
                return this.productNameField;
            }
            set
            {
                this.productNameField = value;

            }
        }

        /// <summary>
        /// 图片url'
        /// </summary>

        public string imgUrl
        {
            // Addresses are stored as plain strings without URI parsing, so a malformed or
            // relative address is accepted here and only fails where it is used.
            get
            {
                return this.imgUrlField;
            }
            set
            {
                this.imgUrlField = value;

            }
        }

        /// <summary>
        /// 弹窗无效图片'
        /// </summary>

        public string invalidImgUrl
        {
            get
            {
                return this.invalidImgUrlField;
            }
            set
            {
                this.invalidImgUrlField = value;

            }
        }

        /// <summary>
        /// 图标地址'
        /// </summary>

        public string iconImgUrl
        {
            get
            {
                return this.iconImgUrlField;
            }
            set
            {
                this.iconImgUrlField = value;

            }
        }

        /// <summary>
        /// 跳转地址'
        /// </summary>

        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;

            }
        }

        /// <summary>
        /// 服務地址'
        /// </summary>

        public string serverUrl
        {
            get
            {
                return this.serverUrlField;
            }
            set
            {
                this.serverUrlField = value;

            }
        }

        /// <summary>
        /// pc详情大背景'
        /// </summary>

        public string backgroundPic
        {
            get
            {
                return this.backgroundPicField;
            }
            set
            {
                this.backgroundPicField = value;

            }
        }

        /// <summary>
        /// 产品常规收益'
        /// </summary>

        public string routinePrice
        {
            get
            {
                return this.routinePriceField;
            }
            set
            {
                this.routinePriceField = value;

            }
        }

        /// <summary>
        /// 排序'
        /// </summary>

        public string sort
        {
            // sort is a string, so ordering items by it as text puts "10" before "2"; numeric
            // order needs parsing first.
            get
            {
                return this.sortField;
            }
            set
            {
                this.sortField = value;

            }
        }

        /// <summary>
        /// 埋点'
        /// </summary>

        public string burialPoint
        {
            get
            {
                return this.burialPointField;
            }
            set
            {
                this.burialPointField = value;

            }
        }

        /// <summary>
        /// 产品状态
        /// </summary>

        public string status
        {
            // status is not restricted to any set of values; every string, including null, is
            // accepted.
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;

            }
        }

        /// <summary>
        /// 应用id'
        /// </summary>

        public string appId
        {
            get
            {
                return this.appIdField;
            }
            set
            {
                this.appIdField = value;

            }
        }

        /// <summary>
        /// 1服务列表，2我的服务
        /// </summary>

        public int type
        {
            get
            {
                return this.typeField;
            }
            // Any int is accepted, not only the codes listed above.
            set
            {
                this.typeField = value;

            }
        }

        /// <summary>
        /// 申请备注'
        /// </summary>

        public string applyRemark
        {
            get
            {
                return this.applyRemarkField;
            }
            set
            {
                this.applyRemarkField = value;

            }
        }

        /// <summary>
        /// 申请时间'
        /// </summary>

        public string applyTime
        {
            // applyTime and auditorTime are independent strings; nothing checks that an audit
            // comes after its application.
            get
            {
                return this.applyTimeField;
            }
            set
            {
                this.applyTimeField = value;

            }
        }

        /// <summary>
        /// 审核时间'
        /// </summary>

        public string auditorTime
        {
            get
            {
                return this.auditorTimeField;
            }
            set
            {
                this.auditorTimeField = value;

            }
        }

        /// <summary>
        /// 审核备注'
        /// </summary>

        public string auditorRemark
        {
            get
            {
                return this.auditorRemarkField;
            }
            set
            {
                this.auditorRemarkField = value;

            }
        }

        /// <summary>
        /// 审核人'
        /// </summary>

        public string auditorOpertor
        {
            get
            {
                return this.auditorOpertorField;
            }
            set
            {
                this.auditorOpertorField = value;

            }
        }

        /// <summary>
        /// 协议模板连接'
        /// </summary>

        public string templateUrl
        {
            get
            {
                return this.templateUrlField;
            }
            set
            {
                this.templateUrlField = value;

            }
        }

        /// <summary>
        /// 创建者'
        /// </summary>

        public string creator
        {
            get
            {
                return this.creatorField;
            }
            set
            {
                this.creatorField = value;

            }
        }

        /// <summary>
        /// 最新提交人'
        /// </summary>

        public string @operator
        {
            get
            {
                return this.operatorField;
            }
            set
            {
                this.operatorField = value;

            }
        }

        /// <summary>
        /// 创建时间'
        /// </summary>

        public string ctime
        {
            // ctime is stored as given and is not filled in automatically when an item is
            // constructed.
            get
            {
                return this.ctimeField;
            }
            set
            {
                this.ctimeField = value;

            }
        }

        /// <summary>
        /// 修添加时间'
        /// </summary>

        public string utime
        {
            // No setter here refreshes utime, so changing any other property leaves utime as it
            // was.
            get
            {
                return this.utimeField;
            }
            set
            {
                this.utimeField = value;

            }
        }

        /// <summary>
        /// 是否删除true删除
        /// </summary>

        public string isDel
        {
            get
            {
                return this.isDelField;
            }
            // Setting isDel changes nothing else; the other properties keep their values, so code
            // that filters out deleted items must test isDel itself.
            set
            {
                this.isDelField = value;

            }
        }

        /// <summary>
        /// 费用 文字描述。有此字段不显示價格'
        /// </summary>

        public string priceWriter
        {
            // The rule in the comment above is not enforced here: priceWriter and the price
            // properties can both hold values, and deciding which to show is left to the code that
            // reads the item.
            get
            {
                return this.priceWriterField;
            }
            set
            {
                this.priceWriterField = value;

            }
        }

        /// <summary>
        /// 取消购买'
        /// </summary>

        public string priceShow
        {
            get
            {
                return this.priceShowField;
            }
            set
            {
                this.priceShowField = value;

            }
        }

        /// <summary>
        /// 案例连接'
        /// </summary>

        public string caseUrl
        {
            get
            {
                return this.caseUrlField;
            }
            set
            {
                this.caseUrlField = value;

            }
        }

        /// <summary>
        /// 剩余天数'
        /// </summary>

        public int surplusDay
        {
            get
            {
                return this.surplusDayField;
            }
            // Negative numbers are accepted as well; no lower bound is applied.
            set
            {
                this.surplusDayField = value;

            }
        }

        /// <summary>
        /// 发售开始时间'
        /// </summary>

        public string startTime
        {
            // startTime and endTime are strings with no check that the start precedes the end.
            get
            {
                return this.startTimeField;
            }
            set
            {
                this.startTimeField = value;

            }
        }

        /// <summary>
        /// 发售结束时间'
        /// </summary>

        public string endTime
        {
            get
            {
                return this.endTimeField;
            }
            set
            {
                this.endTimeField = value;

            }
        }

        /// <summary>
        /// 领域'
        /// </summary>

        public string @field
        {
            // Stored in fieldField; the @ only lets the identifier be written, and the property's
            // name is field.
            get
            {
                return this.fieldField;
            }
            set
            {
                this.fieldField = value;

            }
        }

        /// <summary>
        /// 大背景图 App专用'
        /// </summary>

        public string newBackgroundPic
        {
            get
            {
                return this.newBackgroundPicField;
            }
            set
            {
                this.newBackgroundPicField = value;

            }
        }

        /// <summary>
        /// 风险等级'
        /// </summary>

        public string riskGrade
        {
            get
            {
                return this.riskGradeField;
            }
            set
            {
                this.riskGradeField = value;

            }
        }

        /// <summary>
        /// 风险开关 1开 0关'
        /// </summary>

        public string isRiskSwitch
        {
            // isRiskSwitch and riskEvaluaswitch are independent strings; turning one on does not
            // change the other or riskGrade.
            get
            {
                return this.isRiskSwitchField;
            }
            set
            {
                this.isRiskSwitchField = value;

            }
        }

        /// <summary>
        /// 风险测评开关 1开 0关'
        /// </summary>

        public string riskEvaluaswitch
        {
            get
            {
                return this.riskEvaluaswitchField;
            }
            set
            {
                this.riskEvaluaswitchField = value;

            }
        }

        /// <summary>
        /// 费用类型1 免费 2优惠 3自费'
        /// </summary>

        public string isInnerBuy
        {
            // Holds a fee-type code as text; innerBuyPrice and skipUrl are neither cleared nor
            // required when this code changes.
            get
            {
                return this.isInnerBuyField;
            }
            set
            {
                this.isInnerBuyField = value;

            }
        }

        /// <summary>
        /// 价格'
        /// </summary>

        public string innerBuyPrice
        {
            get
            {
                return this.innerBuyPriceField;
            }
            set
            {
                this.innerBuyPriceField = value;

            }
        }

        /// <summary>
        /// 费用自费跳转链接'
        /// </summary>

        public string skipUrl
        {
            get
            {
                return this.skipUrlField;
            }
            set
            {
                this.skipUrlField = value;

            }
        }

        /// <summary>
        /// 内页是否展示 1 展示 0不展示'
        /// </summary>

        public string isShow
        {
            get
            {
                return this.isShowField;
            }
            set
            {
                this.isShowField = value;

            }
        }

        /// <summary>
        /// 产品版本 0新 1常规 2尊享 3定制 4新老用户'
        /// </summary>

        public string version
        {
            // version is a string code, so "1" and "01" are different values to an equality check.
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;

            }
        }

        /// <summary>
        /// 配送范围。限制只买股权不给纸质票'
        /// </summary>

        public int deliveryScope
        {
            get
            {
                return this.deliveryScopeField;
            }
            // Any int is accepted, including 0 and negative values.
            set
            {
                this.deliveryScopeField = value;

            }
        }

        /// <summary>
        /// 订单是否弹幕开关1-显示弹幕2-关闭弹幕'
        /// </summary>

        public string barrageSwitch
        {
            // Its listed codes are 1 and 2 rather than the 1 and 0 used by other switches here, so
            // a shared helper that treats "0" as off would read "2" as on.
            get
            {
                return this.barrageSwitchField;
            }
            set
            {
                this.barrageSwitchField = value;

            }
        }

        /// <summary>
        /// 门户app价格'
        /// </summary>

        public string landingPagePrice
        {
            get
            {
                return this.landingPagePriceField;
            }
            set
            {
                this.landingPagePriceField = value;

            }
        }

        /// <summary>
        /// 是否允许购买1-是0-否'
        /// </summary>

        public string isBuy
        {
            // isBuy and isPreSell are not linked; the class allows a pre-sale item with isBuy
            // holding any value.
            get
            {
                return this.isBuyField;
            }
            set
            {
                this.isBuyField = value;

            }
        }

        /// <summary>
        /// 是否预售0-否1 是'
        /// </summary>

        public string isPreSell
        {
            get
            {
                return this.isPreSellField;
            }
            set
            {
                this.isPreSellField = value;

            }
        }

        /// <summary>
        /// 合同比较开关0—关，1—开'
        /// </summary>

        public string contractSwitch
        {
            get
            {
                return this.contractSwitchField;
            }
            set
            {
                this.contractSwitchField = value;

            }
        }

        /// <summary>
        /// 待审核拒绝跳转链接'
        /// </summary>

        public string toExamineUrl
        {
            get
            {
                return this.toExamineUrlField;
            }
            set
            {
                this.toExamineUrlField = value;

            }
        }

        /// <summary>
        /// htmlpc-》安卓包名htmlandroid-》安卓download地址注：htmlpc为PC对应的跳转链接（PC传值），htmlandroid为安卓对应的跳转链接（安卓app传值）'
        /// </summary>

        public string androidUrl
        {
            // One string serves every platform; what it holds depends on which client set it, and
            // nothing here records which client that was.
            get
            {
                return this.androidUrlField;
            }
            set
            {
                this.androidUrlField = value;

            }
        }

        /// <summary>
        /// htmlpc-》ios 链接htmlios-》ios download地址注：htmlpc为PC对应的跳转链接（PC传值)，htmlios为IOS对应的跳转链接（IOS传值）'
        /// </summary>

        public string iosUrl
        {
            // Like androidUrl, a single string whose meaning depends on the client that set it,
            // with no field marking which one did.
            get
            {
                return this.iosUrlField;
            }
            set
            {
                this.iosUrlField = value;

            }
        }
    }
}
