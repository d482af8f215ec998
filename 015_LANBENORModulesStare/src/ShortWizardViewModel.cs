namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// One row of the transaction-detail list: a monitor push (stock, date, time, monitor type)
    /// with its display name and value text.
    /// </summary>
    public class ShortWizardViewModel
    {
        public string RollSecCode { get; set; }

        public string RollSecName { get; set; }

        public int RollDate { get; set; }

        public int RollTime { get; set; }

        public int RollType { get; set; }

        public string RollTypeName { get; set; }

        public string RollVale { get; set; }
    }
}
