namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// These are const, so the compiler copies each value into every assembly that reads it. After
    /// changing one, rebuild those assemblies or they keep the old value. Average-line slots six to
    /// nine default to a period of 1 and are hidden.
    /// </summary>
    public static class IdxSettingDefaultValue
    {

        #region 均线相关
        /// <summary>
        ///是否显示均线1
        /// </summary>
        public const bool ShowAveLineOne = true;


        /// <summary>
        ///是否显示均线2
        /// </summary>
        public const bool ShowAveLineTwo = true;


        /// <summary>
        ///是否显示均线3
        /// </summary>
        public const bool ShowAveLineThree = true;


        /// <summary>
        ///是否显示均线4
        /// </summary>
        public const bool ShowAveLineFour = true;


        /// <summary>
        ///是否显示均线5
        /// </summary>
        public const bool ShowAveLineFive = false;


        /// <summary>
        ///是否显示均线6
        /// </summary>
        public const bool ShowAveLineSix = false;


        /// <summary>
        ///是否显示均线7
        /// </summary>
        public const bool ShowAveLineSeven = false;


        /// <summary>
        ///是否显示均线8
        /// </summary>
        public const bool ShowAveLineEight = false;


        /// <summary>
        ///是否显示均线9
        /// </summary>
        public const bool ShowAveLineNine = false;


        /// <summary>
        ///均线天数1
        /// </summary>
        public const int AveLineOne = 5;


        /// <summary>
        ///均线天数2
        /// </summary>
        public const int AveLineTwo = 10;


        /// <summary>
        ///均线天数3
        /// </summary>
        public const int AveLineThree = 20;


        /// <summary>
        ///均线天数4
        /// </summary>
        public const int AveLineFour = 30;


        /// <summary>
        ///均线天数5
        /// </summary>
        public const int AveLineFive = 60;


        /// <summary>
        ///均线天数6
        /// </summary>
        public const int AveLineSix = 1;


        /// <summary>
        ///均线天数7
        /// </summary>
        public const int AveLineSeven = 1;


        /// <summary>
        ///均线天数8
        /// </summary>
        public const int AveLineEight = 1;


        /// <summary>
        ///均线天数9
        /// </summary>
        public const int AveLineNine = 1;

        #endregion

        #region 成交量均线
        /// <summary>
        ///是否显示成交量预测位置
        /// </summary>
        public const bool ShowPredictVolume = true;

        /// <summary>
        ///是否显示成交量均线1
        /// </summary>
        public const bool ShowVolumeLineOne = true;


        /// <summary>
        ///是否显示成交量均线2
        /// </summary>
        public const bool ShowVolumeLineTwo = true;


        /// <summary>
        ///是否显示成交量均线3
        /// </summary>
        public const bool ShowVolumeLineThree = false;


        /// <summary>
        ///是否显示成交量均线4
        /// </summary>
        public const bool ShowVolumeLineFour = false;


        /// <summary>
        ///是否显示成交量均线5
        /// </summary>
        public const bool ShowVolumeLineFive = false;


        /// <summary>
        ///成交量均线天数1
        /// </summary>
        public const int VolumeLineOne = 5;


        /// <summary>
        ///成交量均线天数2
        /// </summary>
        public const int VolumeLineTwo = 10;


        /// <summary>
        ///成交量均线天数3
        /// </summary>
        public const int VolumeLineThree = 20;


        /// <summary>
        ///成交量均线天数4
        /// </summary>
        public const int VolumeLineFour = 30;


        /// <summary>
        ///成交量均线天数5
        /// </summary>
        public const int VolumeLineFive = 60;

        #endregion

        #region MACD

        /// <summary>
        ///DIFF快线参数设置
        /// </summary>
        public const int DIFF_ShortLine = 12;

        /// <summary>
        ///DIFF慢线参数设置
        /// </summary>
        public const int DIFF_LongLine = 26;

        /// <summary>
        ///DEA辅助线参数设置
        /// </summary>
        public const int DEA_NDayLine = 9;

        #endregion

        #region KDJ

        /// <summary>
        ///整体设置 K 参数1,J
        /// </summary>
        public const int KDJLineOne = 9;
        /// <summary>
        ///整体设置 K 参数2
        /// </summary>
        public const int KDJLineTwo = 3;
        /// <summary>
        ///整体设置 D 参数3
        /// </summary>
        public const int KDJLineThree = 3;
        #endregion

        #region RSI相对强弱度指标

        /// <summary>
        ///参数6日
        /// </summary>
        public const int RSILineOne = 6;
        /// <summary>
        ///参数12日
        /// </summary>
        public const int RSILineTwo = 12;
        /// <summary>
        ///参数24日
        /// </summary>
        public const int RSILineThree = 24;
        #endregion

        #region 威廉指标

        /// <summary>
        ///N1
        /// </summary>
        public const int WR_LineN1 = 10;
        /// <summary>
        ///N2
        /// </summary>
        public const int WR_LineN2 = 6;
        /// <summary>
        ///WR_LineA
        /// </summary>
        public const int WR_LineA = 20;
        /// <summary>
        ///WR_LineB
        /// </summary>
        public const int WR_LineB = 80;

        #endregion

        #region 乖离率
        /// <summary>
        /// The bias periods 6, 12 and 24 match the RSI defaults, and each is twice the one before.
        /// </summary>
        public const int BIAS_L1 = 6;

        public const int BIAS_L2 = 12;

        public const int BIAS_L3 = 24;
        #endregion

        #region DMI动向指标

        /// <summary>
        /// M1 is 14 and M2 is 6, so here the second value is the shorter one, unlike the rising
        /// order in the groups above.
        /// </summary>
        public const int DMI_M1 = 14;

        public const int DMI_M2 = 6;

        /// <summary>
        /// Reference levels 20 and 80 are the same as WR_LineA and WR_LineB, with LineA below
        /// LineB.
        /// </summary>
        public const int DMI_LineA = 20;

        public const int DMI_LineB = 80;
        #endregion

        #region 标准差
        /// <summary>
        /// The standard-deviation chart has a single period, the same 20 as the third average line.
        /// </summary>
        public const int StandardDeviationLine = 20;
        #endregion

        #region 宽度系列
        public const int BreadthLine = 2;
        #endregion

    }

    /// <summary>
    /// The numbers are explicit and 2 is not assigned. None = 0 is what default(IntervalType) and
    /// an unset field hold. Keep existing numbers when adding members, since renumbering changes
    /// which member any stored or cast int maps to.
    /// </summary>
    public enum IntervalType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 间隔次数
        /// </summary>
        IntervalCount = 1,
        /// <summary>
        /// 三板斧区域计数器
        /// </summary>
        ThreePlankAxeCount = 3,

        /// <summary>
        /// 多空信号区域计数器
        /// </summary>
        BullAndBearSignaCount = 4,

        /// <summary>
        /// 操盘手区域计数器
        /// </summary>
        MasterOfTradersCount = 5

    }
}
