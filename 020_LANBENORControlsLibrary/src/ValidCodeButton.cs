/*
 * A button that shows a random four-character code and makes a new one on each click. It compares
 * the code with the nearest TextBox placed before it in the same panel, and raises
 * IsCheckSucceedChanged only when the match result flips between true and false.
 */
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 图形验证码按钮
    /// </summary>
    public class ValidCodeButton : Button
    {
        /// <summary>
        /// One random generator shared by every button.
        /// </summary>
        private static readonly System.Random random = new System.Random();
        /// <summary>
        /// 32 characters, so a four-character code has 32^4 = 1,048,576 possible values.
        /// </summary>
        private const string Chars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        private string code = string.Empty;
        private TextBox input;
        /// <summary>
        /// Last reported match result. It starts false, in line with the empty starting code, so
        /// nothing is raised until the first code appears.
        /// </summary>
        private bool isCheckSucceed;

        /// <summary>
        /// 输入框（按钮前面的同级 TextBox）里的内容与图片验证码是否一致；变化时引发
        /// </summary>
        public event System.Action<bool> IsCheckSucceedChanged;

        public ValidCodeButton()
        {
            FontSize = 16;
            FontWeight = System.Windows.FontWeights.Bold;
            Click += (s, e) => SetValidCode();
            Loaded += (s, e) => AttachInput();
        }

        /// <summary>
        /// 换一个新的四位验证码，已输入的内容需重新比对
        /// </summary>
        public void SetValidCode()
        {
            var chars = new char[4];
            for (int i = 0; i < chars.Length; i++)
                chars[i] = Chars[random.Next(Chars.Length)];
            code = new string(chars);
            Content = code;
            // The new code is compared against whatever is already typed, so an earlier match
            // turns false and raises the event.
            Check();
        }

        private void AttachInput()
        {
            // Runs on Loaded, which can fire more than once. The null check stops a second
            // TextChanged handler from being added.
            if (input != null || !(Parent is Panel panel))
                return;
            int index = panel.Children.IndexOf(this);
            // Walks back from the button's own position to the nearest earlier sibling that is a
            // TextBox; later siblings are never used.
            for (int i = index - 1; i >= 0 && input == null; i--)
                input = panel.Children[i] as TextBox;
            if (input != null)
                input.TextChanged += (s, e) => Check();
        }

        private void Check()
        {
            // Surrounding spaces and letter case are ignored, so typed " ab3k" matches the code
            // AB3K.
            bool succeed = code.Length > 0 && input != null && string.Equals(input.Text?.Trim(), code, System.StringComparison.OrdinalIgnoreCase);
            if (succeed == isCheckSucceed)
                return;
            isCheckSucceed = succeed;
            IsCheckSucceedChanged?.Invoke(succeed);
        }
    }
}
