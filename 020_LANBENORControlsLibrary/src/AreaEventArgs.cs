using System;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 地区选择结果：省、市
    /// </summary>
    public class AreaEventArgs : EventArgs
    {
        public AreaEventArgs(string province, string city)
        {
            Province = province;
            City = city;
        }

        public string Province { get; }

        public string City { get; }
    }
}
