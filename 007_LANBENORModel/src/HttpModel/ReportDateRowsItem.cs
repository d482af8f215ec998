/*
 * Holds an enddate and reportdate pair as strings; ReportDate keeps a list of these in rows.
 */
namespace LANBENOR.Model.HttpModel
{
    public class ReportDateRowsItem
    {
        private string _enddate;
        private string _reportdate;
        public ReportDateRowsItem() { }
        public string enddate { get { return _enddate; } set { _enddate = value; } }
        public string reportdate { get { return _reportdate; } set { _reportdate = value; } }
    }
}
