namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 联动到个股诊断的消息：要诊断的证券和进入诊断的来源
    /// </summary>
    public class StockDiagnosisMessage
    {
        public string SecCode { get; set; }

        /// <summary>
        /// 进入诊断的来源（入口统计用）
        /// </summary>
        public string SourceTypeEnum { get; set; }
    }
}
