using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 个性化配置
    /// </summary>
    public class IntradaySetttingConfig
    {
        /// <summary>
        /// 是否显示板块信息，默认true
        /// </summary>
        private bool plateOn = true;
        /// <summary>
        /// 是否显示自选，默认true
        /// </summary>
        private bool selfStockOn = true;

        /// <summary>
        /// 是否筛选ST，默认true
        /// </summary>
        private bool filterSTStock = true;
        /// <summary>
        /// 是否筛选次新股，默认true
        /// </summary>
        private bool filterNewStock = true;
        /// <summary>
        /// 是否筛选KCB，默认false
        /// </summary>
        private bool filterKCB = false;
        /// <summary>
        /// 自选个性化数据配置，默认null
        /// </summary>
        private List<int> selfConfigList;

        /// <summary>
        /// 自选分组配置 将变更为指定自选分组Id
        /// </summary>
        private List<int> groupTagConfigList;

        /// <summary>
        /// 自选分组配置 （分组名）
        /// </summary>
        private List<string> selfGroupConfigList;

        /// <summary>
        /// The parameterless constructor keeps the field defaults, and the lists stay null.
        /// </summary>
        public IntradaySetttingConfig() { }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="plateOn"></param>
        /// <param name="selfStockOn"></param>
        /// <param name="selfConfigList"></param>
        public IntradaySetttingConfig(bool plateOn, bool selfStockOn, List<int> selfConfigList)
        {
            // Only three settings come from the arguments. The filter flags and the group lists
            // keep their defaults.
            this.plateOn = plateOn;
            this.selfStockOn = selfStockOn;
            // The list is stored by reference, so later changes by the caller show up here.
            this.selfConfigList = selfConfigList;
        }

        /// <summary>
        /// 是否显示板块信息，默认true
        /// </summary>
        public bool PlateOn { get => plateOn; set => plateOn = value; }
        /// <summary>
        /// 是否显示自选，默认true
        /// </summary>
        public bool SelfStockOn { get => selfStockOn; set => selfStockOn = value; }
        /// <summary>
        /// 是否筛选ST，默认true
        /// </summary>
        public bool FilterSTStock { get => filterSTStock; set => filterSTStock = value; }
        /// <summary>
        /// 是否筛选次新股，默认true
        /// </summary>
        public bool FilterNewStock { get => filterNewStock; set => filterNewStock = value; }
        /// <summary>
        /// 是否筛选KCB，默认false
        /// </summary>
        public bool FilterKCB { get => filterKCB; set => filterKCB = value; }
        /// <summary>
        /// 自选个性化数据配置，默认null
        /// </summary>
        public List<int> SelfConfigList { get => selfConfigList; set => selfConfigList = value; }

        /// <summary>
        /// 分组标签个性化数据配置,要与上面的selfConfigList保持一致，现变更为指定自选分组Id
        /// </summary>
        public List<int> GroupTagConfigList { get => groupTagConfigList; set => groupTagConfigList = value; }
        /// <summary>
        /// 自选分组配置 （分组名）
        /// </summary>
        public List<string> SelfGroupConfigList { get => selfGroupConfigList; set => selfGroupConfigList = value; }

    }
}
