/*
 * Holds one allotment-draw entry for a security as strings: name, code, tail digits, winning
 * number, generation method and tail-digit type, each behind a private field and pass-through
 * property, plus five auto-properties for result details. No value is parsed, validated or derived
 * from another.
 */
namespace LANBENOR.Model.HttpModel
{
    public class LicoFpLotnumItem
    {
        /// <summary>
        /// 证券简称
        /// </summary>
        private string securitynameField;

        /// <summary>
        /// 股票代码
        /// </summary>
        private string securitycodeField;

        /// <summary>
        /// 尾号数字
        /// </summary>
        private string lastfigureField;

        /// <summary>
        /// 中签号
        /// </summary>
        private string lotnumField;

        /// <summary>
        /// 号码生成方式
        /// </summary>
        private string numgeneratemethodField;

        /// <summary>
        /// 尾号数字类型（类型为1 类型内容为数字 类型为1 类型内容为无）
        /// </summary>
        private string lastfiguretypeField;


        /// <summary>
        /// 证券简称
        /// </summary>
        public string securityname
        {
            get
            {
                return this.securitynameField;
            }
            set
            {
                this.securitynameField = value;
            }
        }

        /// <summary>
        /// 股票代码
        /// </summary>
        public string securitycode
        {
            get
            {
                return this.securitycodeField;
            }
            set
            {
                this.securitycodeField = value;
            }
        }

        /// <summary>
        /// 尾号数字
        /// </summary>
        public string lastfigure
        {
            get
            {
                return this.lastfigureField;
            }
            set
            {
                this.lastfigureField = value;
            }
        }

        /// <summary>
        /// 中签号
        /// </summary>
        public string lotnum
        {
            get
            {
                return this.lotnumField;
            }
            set
            {
                this.lotnumField = value;
            }
        }

        /// <summary>
        /// 号码生成方式
        /// </summary>
        public string numgeneratemethod
        {
            get
            {
                return this.numgeneratemethodField;
            }
            set
            {
                this.numgeneratemethodField = value;
            }
        }

        /// <summary>
        /// 尾号数字类型（类型为1 类型内容为数字 类型为1 类型内容为无）
        /// </summary>
        public string lastfiguretype
        {
            // lastfiguretype is a string code rather than an enum, so any text is accepted, and
            // the class does not tie lastfigure to it; lastfigure may hold a value whatever the
            // type says.
            get
            {
                return this.lastfiguretypeField;
            }
            set
            {
                this.lastfiguretypeField = value;
            }
        }

        // 中签结果（009 NewStockWindow 读取）
        public string resultCode { get; set; }
        /// <summary>
        /// These auto-properties have compiler-generated backing fields instead of the explicit
        /// fields above but behave the same: any string, including null, is stored unchanged.
        /// </summary>
        public string resultQty { get; set; }
        public string resultMatchDate { get; set; }
        /// <summary>
        /// Dates, prices and rates here are strings as well, so a reader needing numbers or dates
        /// must parse them and handle null or empty text; nothing in this class checks their
        /// format.
        /// </summary>
        public string resultMatchPrice { get; set; }
        public string resultWinnerRate { get; set; }
    }
}
