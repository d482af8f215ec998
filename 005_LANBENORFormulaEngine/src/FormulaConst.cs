using System.Collections.Generic;

namespace LANBENOR.FormulaEngine {
	public class FormulaConst {
		public FormulaConst() {

		}


		/// <summary>
		/// Built-in K-line field names that formulas can reference directly.
		/// </summary>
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

	}
}
