using LANBENOR.Utility.Extensions;
using System.Diagnostics.Eventing.Reader;

namespace LANBENOR.Model
{
    /// <summary>
    /// Column headings for quote lists. Each member's display text is in its EnumRemarkAttribute,
    /// and the XML summary repeats the same text, so keep the two equal when editing. Values run
    /// from 1 to 72 with no gaps. The number in each member name equals its value, so a new heading
    /// should take the next number in both the name and the value. Member names carry no meaning
    /// beyond that number, so code that needs the heading text must read the attribute rather than
    /// the name. Renumbering or reordering members changes which heading an integer maps to, so add
    /// new entries at the end.
    /// </summary>
    public enum SEC_FROM_HEAD_DESC
    {
        /// <summary>
        /// 股票名称
        /// </summary>
        [EnumRemarkAttribute("股票名称")]
        E_SQPCD_1_DESC = 1,
        /// <summary>
        /// 股票代码
        /// </summary>
        [EnumRemarkAttribute("股票代码")]
        E_SQPCD_2_DESC = 2,
        /// <summary>
        /// 融资融券
        /// </summary>
        [EnumRemarkAttribute("融资融券")]
        E_SQPCD_3_DESC = 3,
        /// <summary>
        /// 涨跌幅
        /// </summary>
        [EnumRemarkAttribute("涨跌幅")]
        E_SQPCD_4_DESC = 4,
        /// <summary>
        /// 现价
        /// </summary>
        [EnumRemarkAttribute("现价")]
        E_SQPCD_5_DESC = 5,
        /// <summary>
        /// 短线
        /// </summary>
        [EnumRemarkAttribute("短线")]
        E_SQPCD_6_DESC = 6,
        /// <summary>
        /// 中长线
        /// </summary>
        [EnumRemarkAttribute("中长线")]
        E_SQPCD_7_DESC = 7,
        /// <summary>
        /// 涨跌值
        /// </summary>
        [EnumRemarkAttribute("涨跌值")]
        E_SQPCD_8_DESC = 8,
        /// <summary>
        /// 涨速
        /// </summary>
        [EnumRemarkAttribute("涨速")]
        E_SQPCD_9_DESC = 9,
        /// <summary>
        /// 主力净量
        /// </summary>
        [EnumRemarkAttribute("主力净量")]
        E_SQPCD_10_DESC = 10,
        /// <summary>
        /// 主力净额
        /// </summary>
        [EnumRemarkAttribute("主力净额")]
        E_SQPCD_11_DESC = 11,
        /// <summary>
        /// 换手率
        /// </summary>
        [EnumRemarkAttribute("换手率")]
        E_SQPCD_12_DESC = 12,
        /// <summary>
        /// 换手Z
        /// </summary>
        [EnumRemarkAttribute("换手Z")]
        E_SQPCD_13_DESC = 13,
        /// <summary>
        /// 量比
        /// </summary>
        [EnumRemarkAttribute("量比")]
        E_SQPCD_14_DESC = 14,
        /// <summary>
        /// 振幅
        /// </summary>
        [EnumRemarkAttribute("振幅")]
        E_SQPCD_15_DESC = 15,
        /// <summary>
        /// 封单额
        /// </summary>
        [EnumRemarkAttribute("封单额")]
        E_SQPCD_16_DESC = 16,
        /// <summary>
        /// 封成比
        /// </summary>
        [EnumRemarkAttribute("封成比")]
        E_SQPCD_17_DESC = 17,
        /// <summary>
        /// 5日涨幅
        /// </summary>
        [EnumRemarkAttribute("5日涨幅")]
        E_SQPCD_18_DESC = 18,
        /// <summary>
        /// 10日涨幅
        /// </summary>
        [EnumRemarkAttribute("10日涨幅")]
        E_SQPCD_19_DESC = 19,
        /// <summary>
        /// 20日涨幅
        /// </summary>
        [EnumRemarkAttribute("20日涨幅")]
        E_SQPCD_20_DESC = 20,
        /// <summary>
        /// 成交量
        /// </summary>
        [EnumRemarkAttribute("成交量")]
        E_SQPCD_21_DESC = 21,
        /// <summary>
        /// 成交额
        /// </summary>
        [EnumRemarkAttribute("成交额")]
        E_SQPCD_22_DESC = 22,
        /// <summary>
        /// 流通市值
        /// </summary>
        [EnumRemarkAttribute("流通市值")]
        E_SQPCD_23_DESC = 23,
        /// <summary>
        /// 流通市值Z
        /// </summary>
        [EnumRemarkAttribute("流通市值Z")]
        E_SQPCD_24_DESC = 24,
        /// <summary>
        /// 总市值
        /// </summary>
        [EnumRemarkAttribute("总市值")]
        E_SQPCD_25_DESC = 25,
        /// <summary>
        /// 成交额占流通值比
        /// </summary>
        [EnumRemarkAttribute("成交额占流通值比")]
        E_SQPCD_26_DESC = 26,
        /// <summary>
        /// 开盘价
        /// </summary>
        [EnumRemarkAttribute("开盘价")]
        E_SQPCD_27_DESC = 27,
        /// <summary>
        /// 最高价
        /// </summary>
        [EnumRemarkAttribute("最高价")]
        E_SQPCD_28_DESC = 28,
        /// <summary>
        /// 最低价
        /// </summary>
        [EnumRemarkAttribute("最低价")]
        E_SQPCD_29_DESC = 29,
        /// <summary>
        /// 昨收价
        /// </summary>
        [EnumRemarkAttribute("昨收价")]
        E_SQPCD_30_DESC = 30,
        /// <summary>
        /// 超大单流入
        /// </summary>
        [EnumRemarkAttribute("超大单流入")]
        E_SQPCD_31_DESC = 31,
        /// <summary>
        /// 超大单流出
        /// </summary>
        [EnumRemarkAttribute("超大单流出")]
        E_SQPCD_32_DESC = 32,
        /// <summary>
        /// 大单流入
        /// </summary>
        [EnumRemarkAttribute("大单流入")]
        E_SQPCD_33_DESC = 33,
        /// <summary>
        /// 大单流出
        /// </summary>
        [EnumRemarkAttribute("大单流出")]
        E_SQPCD_34_DESC = 34,
        /// <summary>
        /// 中单流出
        /// </summary>
        [EnumRemarkAttribute("中单流出")]
        E_SQPCD_35_DESC = 35,
        /// <summary>
        /// 中单流入
        /// </summary>
        [EnumRemarkAttribute("中单流入")]
        E_SQPCD_36_DESC = 36,
        /// <summary>
        /// 小单流入
        /// </summary>
        [EnumRemarkAttribute("小单流入")]
        E_SQPCD_37_DESC = 37,
        /// <summary>
        /// 小单流出
        /// </summary>
        [EnumRemarkAttribute("小单流出")]
        E_SQPCD_38_DESC = 38,
        /// <summary>
        /// 委比
        /// </summary>
        [EnumRemarkAttribute("委比")]
        E_SQPCD_39_DESC = 39,
        /// <summary>
        /// 5分钟涨速
        /// </summary>
        [EnumRemarkAttribute("5分钟涨速")]
        E_SQPCD_40_DESC = 40,
        /// <summary>
        /// 10分钟涨速
        /// </summary>
        [EnumRemarkAttribute("10分钟涨速")]
        E_SQPCD_41_DESC = 41,
        /// <summary>
        /// 15分钟涨速
        /// </summary>
        [EnumRemarkAttribute("15分钟涨速")]
        E_SQPCD_42_DESC = 42,
        /// <summary>
        /// 5日前收盘价
        /// </summary>
        [EnumRemarkAttribute("5日前收盘价")]
        E_SQPCD_43_DESC = 43,
        /// <summary>
        /// 10日前收盘价
        /// </summary>
        [EnumRemarkAttribute("10日前收盘价")]
        E_SQPCD_44_DESC = 44,
        /// <summary>
        /// 20日前收盘价
        /// </summary>
        [EnumRemarkAttribute("20日前收盘价")]
        E_SQPCD_45_DESC = 45,
        /// <summary>
        /// 30日前收盘价
        /// </summary>
        [EnumRemarkAttribute("30日前收盘价")]
        E_SQPCD_46_DESC = 46,
        /// <summary>
        /// 所属板块
        /// </summary>
        [EnumRemarkAttribute("所属板块")]
        E_SQPCD_47_DESC = 47,
        /// <summary>
        /// 市盈率
        /// </summary>
        [EnumRemarkAttribute("市盈率")]
        E_SQPCD_48_DESC = 48,
        /// <summary>
        /// 股票交易状态
        /// </summary>
        [EnumRemarkAttribute("股票交易状态")]
        E_SQPCD_49_DESC = 49,
        /// <summary>
        /// 超大单流入量
        /// </summary>
        [EnumRemarkAttribute("超大单流入量")]
        E_SQPCD_50_DESC = 50,
        /// <summary>
        /// 超大单流出量
        /// </summary>
        [EnumRemarkAttribute("超大单流出量")]
        E_SQPCD_51_DESC = 51,
        /// <summary>
        /// 大单流入量
        /// </summary>
        [EnumRemarkAttribute("大单流入量")]
        E_SQPCD_52_DESC = 52,
        /// <summary>
        /// 大单流出量
        /// </summary>
        [EnumRemarkAttribute("大单流出量")]
        E_SQPCD_53_DESC = 53,
        /// <summary>
        /// 中单流入量
        /// </summary>
        [EnumRemarkAttribute("中单流入量")]
        E_SQPCD_54_DESC = 54,
        /// <summary>
        /// 中单流出量
        /// </summary>
        [EnumRemarkAttribute("中单流出量")]
        E_SQPCD_55_DESC = 55,
        /// <summary>
        /// 小单流入量
        /// </summary>
        [EnumRemarkAttribute("小单流入量")]
        E_SQPCD_56_DESC = 56,
        /// <summary>
        /// 小单流出量
        /// </summary>
        [EnumRemarkAttribute("小单流出量")]
        E_SQPCD_57_DESC = 57,
        /// <summary>
        /// 当前成交量
        /// </summary>
        [EnumRemarkAttribute("当前成交量")]
        E_SQPCD_58_DESC = 58,
        /// <summary>
        /// 内盘
        /// </summary>
        [EnumRemarkAttribute("内盘")]
        E_SQPCD_59_DESC = 59,
        /// <summary>
        /// 外盘
        /// </summary>
        [EnumRemarkAttribute("外盘")]
        E_SQPCD_60_DESC = 60,
        /// <summary>
        /// 平盘家数
        /// </summary>
        [EnumRemarkAttribute("平盘家数")]
        E_SQPCD_61_DESC = 61,
        /// <summary>
        /// 上涨家数
        /// </summary>
        [EnumRemarkAttribute("上涨家数")]
        E_SQPCD_62_DESC = 62,
        /// <summary>
        /// 下跌家数
        /// </summary>
        [EnumRemarkAttribute("下跌家数")]
        E_SQPCD_63_DESC = 63,
        /// <summary>
        /// 涨停家数
        /// </summary>
        [EnumRemarkAttribute("涨停家数")]
        E_SQPCD_64_DESC = 64,
        /// <summary>
        /// 涨停理由
        /// </summary>
        [EnumRemarkAttribute("涨停理由")]
        E_SQPCD_65_DESC = 65,
        /// <summary>
        /// 涨停关键词
        /// </summary>
        [EnumRemarkAttribute("涨停关键词")]
        E_SQPCD_66_DESC = 66,
        /// <summary>
        /// 年累计涨停次数
        /// </summary>
        [EnumRemarkAttribute("年累计涨停次数")]
        E_SQPCD_67_DESC = 67,
        /// <summary>
        /// 涨停价
        /// </summary>
        [EnumRemarkAttribute("涨停价")]
        E_SQPCD_68_DESC = 68,
        /// <summary>
        /// 跌停价
        /// </summary>
        [EnumRemarkAttribute("跌停价")]
        E_SQPCD_69_DESC = 69,
        /// <summary>
        /// 净流入比值
        /// </summary>
        [EnumRemarkAttribute("净流入比值")]
        E_SQPCD_70_DESC = 70,
        /// <summary>
        /// 笔记
        /// </summary>
        [EnumRemarkAttribute("笔记")]
        E_SQPCD_71_DESC = 71,
        /// <summary>
        /// 操盘信号
        /// </summary>
        [EnumRemarkAttribute("操盘信号")]
        E_SQPCD_72_DESC = 72,
    }
}
