namespace LANBENOR.Model
{
    /// <summary>
    /// One page of a per-stock list query (the F10 question-and-answer list): the stock, the page
    /// number and the page size.
    /// </summary>
    public class PageReq
    {
        public string stockCode { get; set; }

        public int pageNo { get; set; }

        public int pageSize { get; set; }
    }
}
