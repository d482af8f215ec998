namespace LANBENOR.Model
{
    /// <summary>
    /// Defines the <see cref="KLPropertyDrag" />
    /// </summary>
    public class KLPropertyDrag : KLPropertyModel<double>
    {
        /// <summary>
        /// 初始化 <see cref="KLPropertyDrag"/> 类的新实例。
        /// </summary>
        public KLPropertyDrag() : base(KLPropertyEnum.KLineDrag)
        {
        }

        /// <summary>
        /// Sets the property default value
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // The drag step is 2.5 on the big chart, stored as JSON text of a double.
            this.IsBigChart = true;
            this.PropertyName = KLPropertyEnum.KLineDrag;
            this.PropertyValue = 2.5f;
        }
    }
}
