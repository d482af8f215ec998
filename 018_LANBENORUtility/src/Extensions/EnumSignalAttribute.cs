using System;

namespace LANBENOR.Utility.Extensions
{
    /// <summary>
    /// 信号组枚举的信息：名称、指标列表、带成交量时的指标列表
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumSignalAttribute : Attribute
    {
        public EnumSignalAttribute(string name, string indicators = null, string volumeIndicators = null)
        {
            Name = name;
            Indicators = indicators;
            VolumeIndicators = volumeIndicators;
        }

        public string Name { get; }

        public string Indicators { get; }

        public string VolumeIndicators { get; }
    }
}
