/*
 * Turns the saved on/off value of each message category into a list of settings for the main
 * window.
 */
using LANBENOR.Utility;
using LANBENOR.Model;
using System.Collections.Generic;
using System.Windows;

namespace LANBENOR.App
{
    /// <summary>
    /// 消息提醒设置：每类消息一个开关，保存在用户配置（MessageSetting/Notify 节，键为类别，值为 True/False）；
    /// 主窗口按它决定右下角弹窗
    /// </summary>
    public class MessageSettingAIWindow : Window
    {
        private const string Section = "MessageSetting";
        private const string Group = "Notify";

        public const string Combination = nameof(Combination);
        public const string NewStock = nameof(NewStock);
        public const string News = nameof(News);

        /// <summary>
        /// 读取保存的各类消息开关；从未保存过时为空列表
        /// </summary>
        public static List<MessageSettinDto> GetMesssageNotifySetting()
        {
            var list = new List<MessageSettinDto>();
            Dictionary<string, string> values = UserConfigHelper.GetDictionary(Section, Group);
            // GetDictionary returns an empty dictionary rather than null, so a section that was
            // never saved yields an empty list.
            if (values == null)
                return list;
            foreach (KeyValuePair<string, string> pair in values)
            {
                // bool.TryParse ignores letter case and surrounding spaces, and any other text
                // parses as off.
                bool.TryParse(pair.Value, out bool isChecked);
                list.Add(new MessageSettinDto { Name = pair.Key, IsChecked = isChecked });
            }
            return list;
        }
    }
}
