namespace LANBENOR.DataCenter
{
    /// <summary>
    /// The K-line settings of the charts, kept per market (stocks, plates, indexes).
    /// </summary>
    public class DefaultKLSettingsManager : KLSettingsManagerBase
    {
        public DefaultKLSettingsManager(string windowInstanceName)
            : base(windowInstanceName)
        {
        }

        protected override bool IsGlobal => false;
    }
}
