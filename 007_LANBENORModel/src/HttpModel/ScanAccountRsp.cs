/*
 * Carries a single accountId string, which stays null until assigned.
 */
namespace LANBENOR.Model.HttpModel
{
    public class ScanAccountRsp
    {
        private string _accountId;
        public ScanAccountRsp() { }
        public string accountId { get { return _accountId; } set { _accountId = value; } }
    }

}
