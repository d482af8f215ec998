namespace LANBENOR.Model
{
    /// <summary>
    /// 实时分时线
    /// </summary>
    public class KLPropertyAddLatestLine : KLPropertyModel<E_DAILYLIMIT_TYPE>
	{
        /// <summary>
        /// 初始化 <see cref="KLPropertyAddLatestLine"/> 类的新实例。
        /// </summary>
        public KLPropertyAddLatestLine() : base(KLPropertyEnum.AddLatestLine)
        {
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // The default is shown on the big chart with the line Hidden. PropertyName is set
            // again, although the constructor already sets it.
            IsBigChart = true;
            PropertyName = KLPropertyEnum.AddLatestLine;
            PropertyValue = E_DAILYLIMIT_TYPE.Hidden;
        }
	}
}
