namespace LANBENOR.Model
{
    /// <summary>
    /// Message-centre notification as received. Several fields carry codes whose meaning is set by
    /// the sender, and only some sub-models are filled depending on type. Per the msgId note, the
    /// ID used to tell if a message was already seen is taken from msgId first, then from the
    /// nested models in the listed order. pushTime and createTime are longs, and createTime is in
    /// milliseconds, while expireTime and startTime are kept as strings. The three pc fields are
    /// nullable so that an absent value stays distinct from zero.
    /// </summary>
    public class MsgDetailItem
    {
        /// <summary>
        /// 消息中心消息唯一ID（提供给客户端判断是否已推荐过，取值先后，1、msgId；2、model_2_7.msgId；3、model_7_8.msgId）
        /// </summary>
        public string msgId { get; set; }
        /// <summary>
        ///消息类型编号1看盘助手2快讯期权3最新活动4转债申购5安全提示66新股申购7新闻更新清单8系统公告9句句通S问财推送除了5类型推送的其他消息都采用了type
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string data { get; set; }
        /// <summary>
        /// type==3和7时候的消息id紧紧只存在于type==3和7消息中
        /// </summary>
        public ActivityNotify model_7_8 { get; set; }
        /// <summary>
        /// type==2时候的消息id只存在于type=2消息中
        /// </summary>
        public SecNotify model_2 { get; set; }

        /// <summary>
        /// 推送类型 apns 苹果推送 ws 安卓ws
        /// </summary>
        public string pushType { get; set; }
        /// <summary>
        /// 云端推送需要的数据
        /// </summary>
        public MsgDetailItemPushTypeModel pushTypeModel { get; set; }
        /// <summary>
        /// 推送时间
        /// </summary>
        public long pushTime { get; set; }
        /// <summary>
        /// 超时时间
        /// </summary>
        public string expireTime { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string startTime { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 设备类型0和1
        /// </summary>
        public int deviceType { get; set; }
        /// <summary>
        /// 消息描述
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// 通知栏是否展现 0忽略于4同1本机有效可通知栏5本机有效不通知栏Android专用
        /// </summary>
        public int notifyEffect { get; set; }
        /// <summary>
        /// 模板配置消息类型number 17温馨提示200消息提示
        /// </summary>
        public string control { get; set; }
        /// <summary>
        /// 模板配置消息实体说明消息的图像出处等详情可以为空为空时候会有一个默认配置
        /// </summary>
        public MsgDetailItemControlModel controlModel { get; set; }
        /// <summary>
        /// 消息分类ID如果消息分类表表有对应一级消息显示5季度报告业绩预告21独家数据22独家通知3交易提醒7个股动态8深度好文30行业研报20气象数据23投顾点评9主题动态24市场提示0其他
        /// </summary>
        public int classId { get; set; }
        /// <summary>
        /// 消息类型的显示顺序:1单次提醒2累计提醒3持续提醒如使用消息中心无需理会
        /// </summary>
        public string displayType { get; set; }
        /// <summary>
        /// 推送消息类型1通知栏消息11新年红包12新年红包有弹窗13新年红包无弹窗2快讯不通知3新年气象栏目4新年金句栏金句不推送
        /// </summary>
        public int pushNotificationType { get; set; }
        /// <summary>
        /// 构造器ID兼容消息分类ID
        /// </summary>
        public int builderId { get; set; }
        /// <summary>
        /// 缺省值 0没有 1 有
        /// </summary>
        public int defaultCfg { get; set; }
        /// <summary>
        /// 标识消息来源app appid wqid
        /// </summary>
        public string comeFrom { get; set; }
        /// <summary>
        /// 消息创建时间单位ms后端自动填充
        /// </summary>
        public long createTime { get; set; }
        /// <summary>
        /// pc推送类型20部分信息推送30整条消息推送
        /// </summary>
        public int? pcDeviceType { get; set; }
        /// <summary>
        /// pc 推送形式http 20 https30 inner40
        /// </summary>
        public int? pcNotifyType { get; set; }
        /// <summary>
        /// PC消息大类 1快讯2智能提醒3活动4其他5交易6系统7ifind问答5转换文章
        /// </summary>
        public int? pcMsgClass { get; set; }
        /// <summary>
        /// PC点击跳转地址
        /// </summary>
        public string pcUrl { get; set; }
    }
}
