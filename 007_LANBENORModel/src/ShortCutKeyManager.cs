using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// 快捷键映射到具体功能
    /// </summary>
    [Obsolete]
    public enum ShortCutKeyManager
    {
        /// <summary>
        /// Values here are command ids that handlers switch on, so changing a number breaks every
        /// place that matches on it. The type is marked Obsolete, so new bindings belong in
        /// NewShortCutKey.
        /// </summary>
        ID_CYC_KEY_B = 6001,            //买入            B                                          
        ID_CYC_KEY_S = 6002,            //卖出            S        
        ID_CYC_KEY_W = 6003,            //撤销最近一笔     W
        ID_CYC_KEY_U = 6004,            //撤销所有      U
        ID_CYC_KEY_E = 6005,            //清仓           E
        ID_CYC_KEY_Up = 6006,           //上箭头        ↑
        ID_CYC_KEY_Down = 6007,         //下箭头        ↓
        ID_CYC_KEY_Left = 6008,         //上一天         ←
        ID_CYC_KEY_Right = 6009,        //下一天          →
        ID_CYC_KEY_Space = 6010,        //暂停   Space
        ID_CYC_KEY_1 = 6011,            //隐藏成交量             1
        ID_CYC_KEY_2 = 6012,            //隐藏K线                     2
        ID_CYC_KEY_3 = 6013,            //打开成交量             3
        ID_CYC_KEY_4 = 6014,            //打开K线                      4
        ID_CYC_KEY_Z = 6015,            //自定义目标日期       Z
        ID_CYC_KEY_A = 6016,            //全仓买入                A
        /// <summary>
        /// D has an id of its own, apart from A's 6016, so a handler can tell the two actions apart.
        /// </summary>
        ID_CYC_KEY_D = 6023,            //买持平仓               D
        /// <summary>
        /// From here on, each id is one lower than the key beside it would suggest, because D
        /// takes the first free number after these, 6023, instead of the next one.
        /// </summary>
        ID_CYC_KEY_Q = 6017,            //穿越到下一个交易日 Q
        ID_CYC_KEY_Y = 6018,            //跳到下一个月           Y
        ID_CYC_KEY_1_T = 6019,          //"." + 1      小键盘数字1  打开成交量
        ID_CYC_KEY_2_T = 6020,          //"." + 2       小键盘数字2   打开K线
        ID_CYC_KEY_3_T = 6021,          //"." + 3      小键盘数字3      全仓买入
        ID_CYC_KEY_4_T = 6022,           //"." + 4      小键盘数字4       买持平仓
        /// <summary>
        /// The 9000 range holds system commands. It is not numbered in order, so check the whole
        /// enum for clashes before adding a value.
        /// </summary>
        ID_SYS_SET = 9001,               //系统设置
                                                 //"~"  快捷键神器
        Save_Workspace = 9002,          //保存工作台
        /// <summary>
        /// 9004 and 9005 come after 9002, while 9003 is declared further down. Declaration order
        /// does not follow numeric order here.
        /// </summary>
        ID_CYC_KEY_P_1 = 9004,          //翻页    按上按钮往上翻页
        ID_CYC_KEY_P_Down = 9005,       //翻页    按下按钮往下翻页

        //键盘精灵和简约模式
        ID_SYS_SWITCH = 9003,           //键盘精灵开关          ctrl + .

        /// <summary>
        /// 退出策略验证
        /// </summary>
        ID_Quit_Check = 9100,

        /// <summary>
        /// 识别板块[Ctrl + b]
        /// </summary>
        ID_Recognize_Block = 9101,

        /// <summary>
        /// PRO模式菜单切换
        /// </summary>
        ID_SWITCH_PRO_MENU = 9006,
        /// <summary>
        /// This has the same name as Sub_TradePlaybackMenu.ID_SETTLEMENT but a different value
        /// (9007 against 6), so the two enums cannot be cast into each other.
        /// </summary>
        ID_SETTLEMENT = 9007,       //结算   Ctrl + J
        /// <summary>
        /// ID_HELP_BUY_NEW
        ///       "A" 买入
        ///"1563679480"  抄底成功           B
        ///"1563679531"  清仓卖出         S
        ///"1563679509"  逃顶成功           E
        /// </summary>
        ID_HELP_BUY_NEW = 9008,

        /// <summary>
        /// ID_HELP_SELL_NEW
        ///"A"  卖出
        ///"1563679480"  抄底成功           B
        ///"1563679531"  清仓卖出         S
        ///"1563679509"  逃顶成功           E
        /// </summary>
        ID_HELP_SELL_NEW = 9009,

        /// <summary>
        /// ID_HELP_CLEAR_NEW
        ///"A"  清空仓位(多余现金)
        ///"1563679480"  抄底成功           B
        ///"1563679531"  清仓卖出         S
        ///"1563679509"  逃顶成功           E
        /// </summary>
        ID_HELP_CLEAR_NEW = 9010,

        /// <summary>
        /// 跳转条线
        /// </summary>
        ID_HELP_JUMP_LINE = 9011,

        /// <summary>
        /// 手动跳转条线
        /// </summary>
        ID_HELP_Manually_JUMP_LINE = 9112,

        /// <summary>
        /// 智能找线
        /// </summary>
        ID_HELP_QUICK_JUMP_LINE = 9012,

        /// <summary>
        /// 下一个条线
        /// </summary>
        ID_HELP_NEXT_LINE = 9013,

        /// <summary>
        /// 撤销最近跳转历史记录
        /// </summary>
        ID_QUICK_QUIT_JUMP = 9014,

        /// <summary>
        /// 刷新本地交易数据
        /// </summary>
        REFRESH_LOCAL_TRADE_DATA = 9015,

        /// <summary>
        /// 买卖回退[Ctrl+z]
        /// </summary>
        ID_GOBACK = 9102,
    }

    /// <summary>
    /// 新快捷键
    /// </summary>
    public enum NewShortCutKey
    {
        /// <summary>
        /// These ids share the 7000 range with SubMenu.ID_REGULATION_AREA_MENU = 7000. Any code
        /// that keeps both enums in one int lookup must offset or tag them.
        /// </summary>
        ID_NEW_KEY_UP = 7001,           //新↑
        ID_NEW_KEY_DOWN = 7002,         //新↓

        ID_NEW_BUY_LARGE_BUTTON = 7003, //大买入
        ID_NEW_BUY_SMALL_BUTTON = 7004, //小买入
        ID_NEW_BUY_SINGLE_BUTTON = 7005, //单笔买入
        ID_NEW_BUY_CHEERS_BUTTON = 7006, //抄底买入
        ID_NEW_BUY_EQUAL_BUTTON = 7007, //持平买入

        ID_NEW_SELL_LARGE_BUTTON = 7008, //大卖出
        ID_NEW_SELL_SMALL_BUTTON = 7009, //小卖出
        ID_NEW_SELL_SINGLE_BUTTON = 7010, //单笔卖出
        ID_NEW_SELL_CLEAR_BUTTON = 7011, //清仓
        ID_NEW_SELL_END_BUTTON = 7012, //结算

        ID_NEW_LAST_DAY = 7013,         //上一天
        ID_NEW_NEXT_DAY = 7014,         //下一天
        /// <summary>
        /// DAY5 and DAY1 have the same comment, and so do DAY2 and DAY3, yet they are separate ids.
        /// Go by the value, not the comment.
        /// </summary>
        ID_NEW_NEXT_MANY_DAY5 = 7015,    //下N天(首选)
        ID_NEW_NEXT_MANY_DAY2 = 7016,    //下N天(次选)
        ID_NEW_NEXT_MANY_TRADE_DAY = 7017,//下一交易时刻
        ID_NEW_NEXT_MANY_MONTH = 7018,  //下N月
        ID_NEW_NEXT_MANY_YEAR = 7019,//下N年
        ID_NEW_NEXT_MANY_DAY1 = 7020,    //下N天(首选)
        ID_NEW_NEXT_MANY_DAY3 = 7021,    //下N天(次选)
        ID_NEW_PLAY_PAUSE_ALL = 7022,   //"."  播放/暂停

        ID_NEW_REVOCATION_LAST = 7023,  //撤消最近
        ID_NEW_REVOCATION_ALL = 7024,  //全撤销
        ID_NEW_DETERMINE_KEY = 7025,    //回车确定键
        ID_NEW_LOCATING_KEY = 7026,     //"~" 定位键

        /// <summary>
        /// The low ids from here on (101 to 150) fall in a different range from the 7000 block and
        /// are not in order. 814 sits alone, so search for clashes before picking a new value.
        /// </summary>
        ID_NEW_SETTING = 101,               //设置
        ID_NEW_SHIFT_MODE = 814,            //↑ ||  [Ctrl + .]  切换模式
        ID_NEW_KEYBOARD_SPRITE = 104,           //键盘精灵开关          ctrl + .
        ID_NEW_ENLARGE_VIEW_SWITCH = 128,     //放大镜开关   ctrl + ,

        ID_NEW_LOAD_10_DATA = 141,              //Ctrl + ↓
        ID_NEW_QUICK_TEST = 148,//快速测盘
        ID_IndicatorSwitch = 149,//指标开关


        /// <summary>
        /// 150 follows 149. The next free id in this low group is 151 unless it is already used
        /// elsewhere.
        /// </summary>
        ID_TRAVEL_LASTDAY = 150,//穿越到上一交易日
    }

    /// <summary>
    /// 子菜单
    /// </summary>
    public enum SubMenu
    {
        /// <summary>
        /// 行情工具菜单
        /// </summary>
        ID_TOOL = 1000,

        /// <summary>
        /// 回放交易菜单
        /// </summary>
        ID_TRADE_PLAYBACK_MENU = 2000,
        /// <summary>
        /// 辅助操作菜单
        /// </summary>
        ID_HELP_OPERATION_MENU = 3000,
        /// <summary>
        /// 历史战役菜单
        /// </summary>
        ID_HISTORY_HAND_MENU = 4000,
        /// <summary>
        /// 新手报告菜单
        /// </summary>
        ID_HAND_REPORT_MENU = 5000,
        /// <summary>
        /// 设置菜单
        /// </summary>
        ID_SETTING_MENU = 6000,
        /// <summary>
        /// 调整区菜单
        /// </summary>
        ID_REGULATION_AREA_MENU = 7000,
    }

    /// <summary>
    /// 市猪版快捷键 子菜单
    /// </summary>
    public enum Module_SubMenu
    {
        /// <summary>
        /// 市猪版快捷键 子菜单
        /// </summary>
        ID_MODULE = 1,
    }

    /// <summary>
    /// 行情工具菜单 快捷键
    /// </summary>
    public enum Sub_ToolMenu
    {
        /// <summary>
        /// 跳转条线
        /// </summary>
        ID_TOOL_JUMP_LINE = 1,
        /// <summary>
        /// 跳转趋势条
        /// </summary>
        ID_TOOL_JUMP_TREND_BAR = 2,
        /// <summary>
        /// 智能找线
        /// </summary>
        ID_TOOL_QUICK_JUMP_LINE = 3,
        /// <summary>
        /// 撤销最近跳转
        /// </summary>
        ID_TOOL_QUICK_QUIT_JUMP = 4,
        /// <summary>
        /// 下一个条线
        /// </summary>
        ID_TOOL_NEXT_LINE = 5,
    }

    /// <summary>
    /// 回放交易菜单 快捷键
    /// </summary>
    public enum Sub_TradePlaybackMenu
    {
        /// <summary>
        /// 买入
        /// </summary>
        ID_CYC_KEY_B = 1,
        /// <summary>
        /// 卖出
        /// </summary>
        ID_CYC_KEY_S = 2,
        /// <summary>
        /// 撤销最近操作
        /// </summary>
        ID_CYC_KEY_W = 3,
        /// <summary>
        /// 撤销所有操作
        /// </summary>
        ID_CYC_KEY_U = 4,
        /// <summary>
        /// 清仓
        /// </summary>
        ID_CYC_KEY_E = 5,
        /// <summary>
        /// 结算
        /// </summary>
        ID_SETTLEMENT = 6,
        /// <summary>
        /// 上一天
        /// </summary>
        ID_CYC_KEY_LeftArrow = 7,
        /// <summary>
        /// 下一天
        /// </summary>
        ID_CYC_KEY_RightArrow = 8,
        /// <summary>
        /// 播放暂停
        /// </summary>
        ID_CYC_KEY_Space = 9,
        /// <summary>
        /// 穿越1天
        /// </summary>
        ID_CYC_KEY_Q = 10,
        /// <summary>
        /// 穿越1月
        /// </summary>
        ID_CYC_KEY_Y = 11,
        /// <summary>
        /// 自定义目标日期
        /// </summary>
        ID_CYC_KEY_Z = 12,
        /// <summary>
        /// 全仓
        /// </summary>
        ID_CYC_KEY_A = 13,
        /// <summary>
        /// 买持平仓
        /// </summary>
        ID_CYC_KEY_D = 14,
        /// <summary>
        /// 手动刷盘
        /// </summary>
        ID_CYC_KEY_GOON = 15,
        /// <summary>
        /// OK
        /// </summary>
        ID_KL_OK_REDO = 16,
        /// <summary>
        /// 下一批10个
        /// </summary>
        ID_GT_NEXT_TEN = 17,
        /// <summary>
        /// 《
        /// </summary>
        ID_GT_LEFT_DOUBLE_ARROW = 18,
        /// <summary>
        /// 》
        /// </summary>
        ID_GT_RIGHT_DOUBLE_ARROW = 19,
    }

    /// <summary>
    /// 辅助操作菜单 快捷键
    /// </summary>
    public enum Sub_HelpOperationMenu
    {
        /// <summary>
        /// 抄底成功+ "正常的买入"
        /// </summary>
        ID_HELP_BUY = 1,
        /// <summary>
        /// 结算
        /// </summary>
        ID_HELP_SETTLEMENT = 2,
        /// <summary>
        /// 清仓卖出
        /// </summary>
        ID_HELP_SELL = 3,
        /// <summary>
        /// 逃顶成功 + 抛筹(减仓场景)
        /// </summary>
        ID_HELP_CLEAR = 4,
        /// <summary>
        /// 跳转条线
        /// </summary>
        ID_HELP_JUMP_LINE = 5,
        /// <summary>
        /// 智能找线
        /// </summary>
        ID_HELP_QUICK_JUMP_LINE = 6,
        /// <summary>
        /// 下一个条线
        /// </summary>
        ID_HELP_NEXT_LINE = 7,
        /// <summary>
        /// 撤销最近跳转历史记录
        /// </summary>
        ID_HELP_QUICK_QUIT_JUMP = 8,
        /// <summary>
        /// "~"  快捷键神器
        /// </summary>
        ID_HELP_CYC_KEY_CodeFunction = 9,
        /// <summary>
        /// /?  快捷键神器描述
        /// </summary>
        ID_HELP_CYC_KEY_briefdesc = 10,
    }

    /// <summary>
    /// 历史战役 快捷键
    /// </summary>
    public enum Sub_HistoryHand
    {
        /// <summary>
        /// 历史战役的
        /// </summary>
        ID_HISTORY_HAND = 1,
    }

    /// <summary>
    /// 新手报告 快捷键
    /// </summary>
    public enum Sub_HandReport
    {
        /// <summary>
        /// 新手报告的 9.1
        /// </summary>
        ID_HAND_REPORT = 1,
    }

    /// <summary>
    /// 设置菜单 快捷键
    /// </summary>
    public enum Sub_SettingMenu
    {
        /// <summary>
        /// 设置的 7.1
        /// </summary>
        ID_CYC_KEY_S_Setting = 1,
        /// <summary>
        /// 使发盘的 7.2
        /// </summary>
        CONTINUE = 2,
    }

    /// <summary>
    /// 调整区菜单 快捷键
    /// </summary>
    public enum Sub_RegulationAreaMenu
    {
        /// <summary>
        /// 向前调整1天
        /// </summary>
        ID_CYC_KEY_LeftArrow = 1,
        /// <summary>
        /// 向后调整1天
        /// </summary>
        ID_CYC_KEY_RightArrow = 2,
        /// <summary>
        /// 开盘/暂停[Ctrl+])
        /// </summary>
        ID_CYC_KEY_Space = 3,

        /// <summary>
        /// 键控模式[Ctrl+'] 键盘精灵开关 切换到新快捷键
        /// </summary>
        SWITCH_KEYBOARD_SPRITE = 4,

        /// <summary>
        /// 切换简约模式[Ctrl+J]
        /// </summary>
        SIMPLE_TRADE_SWITCH = 5,

        /// <summary>
        /// Ctrl+A(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_A = 6,

        /// <summary>
        /// Ctrl+C(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_C = 7,

        /// <summary>
        /// Ctrl+D(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_D = 8,

        /// <summary>
        /// Ctrl+E(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_E = 9,

        /// <summary>
        /// Ctrl+F(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_F = 10,

        /// <summary>
        /// Ctrl+G(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_G = 11,

        /// <summary>
        /// JUMP_APPOINTOINT_CTRL_W(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_W = 12,

        /// <summary>
        /// JUMP_APPOINTOINT_CTRL_X(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_X = 13,

        /// <summary>
        /// JUMP_APPOINTOINT_CTRL_R(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_R = 14,

        /// <summary>
        /// Ctrl+L(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_L = 15,

        /// <summary>
        /// Ctrl+N(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_N = 16,

        /// <summary>
        /// Ctrl+O(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_O = 17,

        /// <summary>
        /// Ctrl+P(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_P = 18,

        /// <summary>
        /// Ctrl+Q
        /// </summary>
        JUMP_APPOINTOINT_CTRL_Q = 19,

        /// <summary>
        /// Ctrl+T(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_T = 20,

        /// <summary>
        /// Ctrl+U(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_U = 21,

        /// <summary>
        /// Ctrl+V(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_V = 22,

        /// <summary>
        /// Ctrl+X(跳转到指定日期弹窗)
        /// </summary>
        JUMP_APPOINTOINT_CTRL_X2 = 23,

        /// <summary>
        /// Ctrl+B跳转条线
        /// </summary>
        JUMP_CORRIDOR_CTRL_B = 24,

        /// <summary>
        /// 识别板块[Ctrl + b]
        /// </summary>
        ID_Recognize_Block = 25,

        /// <summary>
        /// 手动跳转跳转条线
        /// </summary>
        MANUALLY_JUMP_CORRIDOR_GO_TO_RIGHT = 26,

        /// <summary>
        /// 计算工具[Ctrl + \]
        /// </summary>
        ID_CALCULATION_TOOL = 27,

        /// <summary>
        /// 系统设置[Ctrl + ;]
        /// </summary>
        SYSTEM_SETTING = 28,

        /// <summary>
        /// MONTY_JUMP_TO_THE_FUTURE[duangduang]
        /// </summary>
        MONTY_JUMP_TO_THE_FUTURE = 29,

        /// <summary>
        /// Ctrl+.
        /// </summary>
        CTRL_DOT = 30,
    }

    /// <summary>
    ///ECHO提示信息类型
    /// </summary>
    public enum EnumEchoMsgType
    {
        /// <summary>
        /// 操作
        /// </summary>
        OPERATION = 0,

        /// <summary>
        /// 成功
        /// </summary>
        SUCCESS = 1,

        /// <summary>
        /// 失败
        /// </summary>
        FAILURE = 2,

        /// <summary>
        /// 警告
        /// </summary>
        WARN = 3,
    }
}
