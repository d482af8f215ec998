/*
 * Defines two shapes for a questionnaire option: Answer, a plain holder with lowercase properties,
 * and Answers, a view model with matching PascalCase properties plus a checked state. Of all these
 * properties, only the checked state raises a change notification, and IsSelected is a second name
 * for that same state.
 */
using System;
using System.Windows;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public class Answer
    {
        public string option { get; set; }

        public string answer { get; set; }

        public int score { get; set; }

        public int optionId { get; set; }

        public string optionContent { get; set; }

        public int optionOrder { get; set; }

        public int optionPoints { get; set; }

        public int optionType { get; set; }
    }

    public class Answers : ViewModelBase
    {
        public String Option { get; set; }

        public String Answer { get; set; }

        public String Oa { get; set; }

        // 评分
        public int Score { get; set; }

        // 是否被选中
        public bool IsChecked {
            get { return _isChecked; }
            // The field is stored before OnPropertyChanged is called, so the new value is already
            // in place when the notification runs.
            set {
                _isChecked = value;
                OnPropertyChanged(() => IsChecked);
            }
        }

        private Boolean _isChecked;

        public int Id { get; set; }

        public string OptionContent { get; set; }

        public int OptionOrder { get; set; }

        public int OptionPoints { get; set; }

        public int OptionType { get; set; }

        /// <summary>
        /// The questionnaire's check box binds this name; it is IsChecked.
        /// </summary>
        public bool IsSelected
        {
            get { return IsChecked; }
            // Setting goes through the IsChecked setter, so the notification raised names
            // IsChecked.
            set { IsChecked = value; }
        }
    }
}
