namespace LANBENOR.Model
{
    /// <summary>
    /// 配置指标的model
    /// </summary>
    public class IndexSettingModel
    {
        /// <summary>
        /// 是否可用
        /// </summary>
        public bool? IsEnable { get; set; }

        /// <summary>
        /// 周期名称
        /// </summary>
        public string KeyName { get; set; }

        /// <summary>
        /// 周期的值
        /// </summary>
        public int KeyValue { get; set; }

        /// <summary>
        /// 指标曲线的颜色
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public int DefaultValue { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public int MinValue { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public int MaxValue { get; set; }

        public IndexSettingModel() { }

        public IndexSettingModel(string keyName, int keyValue, string color, bool? isEnable = null)
        {
            // A null IsEnable leaves the enabled state unset, which is not the same as false.
            this.IsEnable = isEnable;
            this.KeyName = keyName;
            this.KeyValue = keyValue;
            this.Color = color;
        }

        /// <summary>
        /// 复制对象
        /// (只需要拷贝值的时候 可以用下这个方法)
        /// </summary>
        /// <param name="copyMdl"></param>
        public void Copy(IndexSettingModel copyMdl)
        {
            // Value copy of all four fields; copyMdl must not be null, since it is read without a
            // check.
            this.Color = copyMdl.Color;

            this.IsEnable = copyMdl.IsEnable;

            this.KeyName = copyMdl.KeyName;

            this.KeyValue = copyMdl.KeyValue;
        }
    }
}
