namespace LANBENOR.Core
{
    /// <summary>
    /// Relative path and name of the new-stock (IPO) HTTP interface.
    /// </summary>
    public static class HttpIPO
    {
        public const string Api_newstock_contents_name = "NewStockContents";

        public const string Api_newstock_contents_format = "newstock/contents?pageNo={0}&pageSize={1}&isNew={2}&hasCurPrice={3}&tmpMark={4}";
    }
}
