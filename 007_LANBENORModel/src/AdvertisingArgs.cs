namespace LANBENOR.Model
{
    /// <summary>
    /// Argument of IAdvertisingInfo.OnAdvertisingVisibleChanged: whether the advisor's advertising is shown, and for which advisor.
    /// </summary>
    public class AdvertisingArgs
    {
        /// <summary>
        /// Advisor id whose advertising is shown.
        /// </summary>
        public string Key { get; set; }

        public bool IsVisible { get; set; }
    }
}
