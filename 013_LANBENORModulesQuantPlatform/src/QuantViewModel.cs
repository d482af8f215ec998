/*
 * Two WPF value converters that read a StrategyTreeNodeModel: one decides whether a node may be
 * moved, and the other picks a name-column width from the node's type and level.
 */
using LANBENOR.Model;
using LANBENOR.QuantCore;
using LANBENOR.Utility;
using System;
using System.Globalization;
using System.Windows.Data;

namespace LANBENOR.Modules.QuantPlatform
{
    public sealed class MoveToConverter : IValueConverter
    {
        public MoveToConverter()
        {
        }
        public object Convert(object value, Type targetType, object parameter,
                                        CultureInfo culture)
        {
            // Returns true only for a strategy-type node with CanMoveTo set. Any other value,
            // including null, gives false.
            if (value is StrategyTreeNodeModel model && model.CanMoveTo && model.FileType == (int)FileActionTypeEnum.Strategy)
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                     CultureInfo culture)
        {
            // ConvertBack throws, so bindings that use this converter must be one-way.
            throw new System.NotImplementedException();
        }
    }
    public sealed  class NameWidthConverter : IValueConverter
    {
        public NameWidthConverter()
        {
        }
        public object Convert(object value, Type targetType, object parameter,
                                        CultureInfo culture)
        {
            // A strategy at level 0 gets width 203 and a strategy at level 1 gets 184. Files,
            // strategies at other levels and non-model values all get 235.
            if (value is StrategyTreeNodeModel model)
            {
                if (model.FileType == (int) FileActionTypeEnum.Strategy && model.Level == 0)
                    return 203;
                else if (model.FileType == (int) FileActionTypeEnum.Strategy && model.Level == 1)
                    return 184;
                else if (model.FileType == (int) FileActionTypeEnum.File)
                    return 235;
            }
            return 235;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                     CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
