using LANBENOR.Model;
using LANBENOR.Utility;

using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LANBENOR.FormulaEngine {
	// 公式中文 
	public class FormulaChineseManager {
		public FormulaChineseManager() {

		}

		// 关键字典
		static Dictionary<string, string> keyDict = new Dictionary<string, string>();
		/// <summary>
		/// Global counter for generated identifiers. It and keyDict are shared across all formulas,
		/// and nothing here locks them.
		/// </summary>
		static int index = 0;

		/// <summary>
		/// 将中文表达的指标公式转换为英文表达式
		/// </summary>
		/// <param name="content"></param>
		/// <returns></returns>
		public static string ConvertChinese(string content) {
			if (string.IsNullOrEmpty(content))
				return null;
			content = content.ToUpper();
			string cText;
			MatchCollection chineseCol;
			// Matches runs of anything that is not ASCII alphanumeric or formula punctuation,
			// meaning the Chinese names.
			var regexChinese = new Regex(@"[^0-9a-zA-Z{},\+\-\*/%:;\(\)\s=<>\[\]]+", RegexOptions.IgnoreCase);
			var regexAssign = new Regex(@"([^:>^<=]+)?[:=]".ToUpper(), RegexOptions.IgnoreCase);
			Regex regexQustion = new Regex(@"^[^'""]*[^\x00-\x7F][^'""]*$");
			string englishName;
			string tmpFmtStr = "{0}{1}";

			if (regexAssign.IsMatch(content) && regexChinese.IsMatch(content)) {
				var items = regexAssign.Matches(content);
				chineseCol = regexChinese.Matches(content);
				if (chineseCol != null && chineseCol.Count > 0) {
					foreach (Match col in chineseCol) {
						cText = col.Value.Trim();
						//将 : 分割开 ，并且取结果为10 例如 均量 : MA(VOL,5),DOTLINE;
						cText = cText.Split(':').Last();
						if (cText.Contains("=") && !cText.Contains("==")) {
							//将 : 分割开 ，并且取结果为9 例如 均量 : MA(VOL,5),DOTLINE;
							cText = cText.Split('=').First();
						}
						// Only tokens holding a non-ASCII (Chinese) character and no quote (text in
						// quotes stays text) get an identifier, for example D_0, D_1 and so on.
						if (!string.IsNullOrEmpty(cText) && regexQustion.IsMatch(cText)) {
							//找不到建立一个新的
							englishName = string.Empty;
							if (!keyDict.TryGetValue(cText, out englishName)) {
								englishName = string.Format(tmpFmtStr, "D_", index);
								keyDict.Add(cText, englishName);
								index++;
							}
						}
					}

					// Longer names are substituted first, so that a name inside a longer name
					// is not partially replaced. The leading space keeps the identifier apart from
					// adjacent tokens.
					keyDict.OrderByDescending(a => a.Key.Length).ToList().ForEach(a => {
						content = content.Replace(a.Key, " " + a.Value);
					});
				}
			}

			return content.TrimEnd();
		}



		/// <summary>
		/// 翻译线条的名字
		/// </summary>
		/// <param name="lineGroup"></param>
		public static void UpdateLineName(ChartLineGroup lineGroup) {
			if (lineGroup == null || lineGroup.Lines.IsNull() || keyDict.Count == 0)
				return;

			lineGroup.Lines.ForEach(line => {
				line.LineName = GetChineseName(line.LineName);
			});
		}

		/// <summary>
		/// 获取英文名字
		/// </summary>
		/// <param name="chineseName"></param>
		/// <returns></returns>
		public static string GetEnglishName(string chineseName) {
			if (keyDict.Count == 0)
				return chineseName;
			var englishName = chineseName;
			// An unknown name returns itself, as with an empty dictionary.
			if (!keyDict.TryGetValue(chineseName, out englishName))
				englishName = chineseName;

			return englishName;
		}

		public static string GetChineseName(string englishName) {
			if (keyDict.Count == 0)
				return englishName;

			// This is a reverse lookup done by a linear scan, and it returns the name unchanged if
			// nothing maps to it.
			var result = keyDict.Where(a => a.Value == englishName).Select(a => a.Key).FirstOrDefault();

			if (!string.IsNullOrEmpty(result))
				return result;
			return englishName;
		}
	}
}
