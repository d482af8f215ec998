/*
 * Holds one gift entry: a product code and name plus two nullable integers, isReceive and
 * presentType.
 */
namespace LANBENOR.Model.HttpModel
{
    public class NewUserGift
    {
        /// <summary>
        /// Nullable, so an unset value stays null and can be told apart from an explicit 0.
        /// </summary>
        private int? _isReceive;
        private string _productCode;
        private string _productName;
        private int? _presentType;
        public NewUserGift()
        {
        }
        public int? isReceive { get => _isReceive; set => _isReceive = value; }
        public string productCode { get => _productCode; set => _productCode = value; }
        public string productName { get => _productName; set => _productName = value; }
        public int? presentType { get => _presentType; set => _presentType = value; }

    }
}
