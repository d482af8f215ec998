using LANBENOR.Model;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// One row of a financial statement grid: the row text, the report member it shows, the short name used as
    /// chart title, and how its value is formatted and coloured. An empty MemberPath marks a group heading.
    /// </summary>
    public class FinancialHeadModel
    {
        public FinancialHeadModel(string display, string memberPath = null, string name = null,
            StringConvertType type = StringConvertType.Null, string format = null, ColorConvertType colorType = ColorConvertType.Null)
        {
            Dispaly = display;
            MemberPath = memberPath;
            Title = name ?? display?.Trim();
            Type = type;
            Format = format;
            ColorType = colorType;
        }

        public string Dispaly { get; set; }

        public string MemberPath { get; set; }

        public string Title { get; set; }

        public StringConvertType Type { get; set; }

        public string Format { get; set; }

        public ColorConvertType ColorType { get; set; }
    }
}
