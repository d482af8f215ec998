/*
 * Holds shared formula constants: the price and volume keywords, including the short aliases VOL
 * and AMO, and two message fragments that are meant to be joined with other text.
 */
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine {
	public class FormulaConst {
		public FormulaConst() {

		}


		public static List<string> KLineKeywords = new List<string>() {
			"CLOSE",
			"OPEN",
			"HIGH",
			"LOW",
			"VOLUME",
			"VOL",
			"AMOUNT",
			"AMO",
			"SIGN",
			"STKCODE"
		};

		public const string ExpCannotEndWithString = "公式语句不能以字符串结束: ";

		public const string PleaseTryOtherDrawMethod = " ,请使用绘图函数输出文字.";

	}
}
