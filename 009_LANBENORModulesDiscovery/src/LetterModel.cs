/*
 * Wraps one Letter string that raises a change notification on every set. CreateInstance returns
 * shallow copies of one static prototype.
 */
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    public class LetterModel : ViewModelBase
    {
        public LetterModel()
        {
        }

        private string _Letter;

        private static volatile LetterModel _Instance = new LetterModel();

        public static LetterModel CreateInstance()
        {
            // Copies start with the prototype's Letter value.
            return (LetterModel)(_Instance.MemberwiseClone());
        }

        public string Letter
        {
            get { return _Letter; }
            set { _Letter = value; OnPropertyChanged(() => Letter); }
        }
    }

}
