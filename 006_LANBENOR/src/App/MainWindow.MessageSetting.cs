/*
 * Classifies a message setting by comparing its Name with the category constants of
 * MessageSettingAIWindow, using ordinal, case-sensitive string equality.
 */
using LANBENOR.Model;

namespace LANBENOR.App
{
    public partial class MainWindow
    {
        private bool IsCombinationSetting(MessageSettinDto setting)
        {
            return setting.Name == MessageSettingAIWindow.Combination;
        }

        private bool IsNewStockSetting(MessageSettinDto setting)
        {
            return setting.Name == MessageSettingAIWindow.NewStock;
        }

        private bool IsNewsSetting(MessageSettinDto setting)
        {
            return setting.Name == MessageSettingAIWindow.News;
        }
    }
}
