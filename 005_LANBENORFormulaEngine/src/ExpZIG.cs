/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine {
	public class ExpZIG {
		public ExpZIG() {

		}
	}
}
