namespace LANBENOR.Model
{
    /// <summary>
    /// 彩种枚举
    /// </summary>
    public enum LotteryType
    {
        /// <summary>
        /// Values run from 0 to 22 with no gaps and match the wire codes, so new kinds go at the
        /// end and existing numbers stay fixed.
        /// </summary>
        LOTTERY_TYPE_SSQ = 0, //双色球
        LOTTERY_TYPE_FC3D = 1, //福彩3d
        LOTTERY_TYPE_QLC = 2, //7乐车
        LOTTERY_TYPE_DLT = 3, //大乐透
        LOTTERY_TYPE_QXC = 4, //7星彩
        LOTTERY_TYPE_PL3 = 5, //排列3
        LOTTERY_TYPE_PL5 = 6, //排列5
        LOTTERY_TYPE_SYY = 7, //十一运夺金
        LOTTERY_TYPE_DLC = 8, //大乐彩
        LOTTERY_TYPE_GDX = 9, //广东体彩22选5
        LOTTERY_TYPE_SSC = 10, //重庆时时彩
        LOTTERY_TYPE_JXSSC = 11, //江西时时彩
        LOTTERY_TYPE_GKL = 12, //广东快乐十分
        LOTTERY_TYPE_JK3 = 13, //江西快三
        LOTTERY_TYPE_K3 = 14, //快三
        LOTTERY_TYPE_KL8 = 15, //快乐8
        LOTTERY_TYPE_DB = 16, //彩客堵博
        LOTTERY_TYPE_SFC = 17, //福彩中心胜负彩
        LOTTERY_TYPE_R9 = 18, //福彩中心任选9
        LOTTERY_TYPE_JQ = 19, //体彩足彩进球彩
        LOTTERY_TYPE_BQ = 20, //足彩半全彩
        LOTTERY_TYPE_JCZQ = 21, //竞彩足球
        LOTTERY_TYPE_JCLQ = 22, //竟彩篮球
    }
}
