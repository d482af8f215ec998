/*
 * Pairs an end date and a report date, both kept as unparsed strings with plain get/set
 * properties. No relationship between the two is checked.
 */
namespace LANBENOR.Model.HttpModel
{
    public class EndDate
    {
        private string _enddate;
        private string _reportdate;
        public EndDate()
        {
        }
        public string enddate
        {
            get
            {
                return this._enddate;
            }
            set
            {
                this._enddate = value;
            }
        }
        public string reportdate
        {
            get
            {
                return this._reportdate;
            }
            set
            {
                this._reportdate = value;
            }
        }
    }
}
