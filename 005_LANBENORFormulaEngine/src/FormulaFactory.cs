/*
 * Hands out one cached FormulaParser for each formula key. Before each lookup it rewrites the
 * formula text of the given IndexInfo in place. The cache lives on the singleton instance, so
 * callers with the same key share a parser, and each call points that parser at the latest
 * security code. A cached parser that has been disposed is replaced by a new one.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Text.RegularExpressions;

using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine {
	public class FormulaFactory : Singleton<FormulaFactory> {
		public FormulaFactory() {
		}

		private ConcurrentDictionary<string, FormulaParser> dicts = new ConcurrentDictionary<string, FormulaParser>();

		public FormulaParser GetFormulaParser(string secCode, IndexInfo indexInfo) {
			if (string.IsNullOrEmpty(secCode) || indexInfo.IsNull()) {
				LoggerHelper.Logger.Warn(string.Format("参数错误 secCode：{0} indexInfo：{1}", secCode, indexInfo));
				return null;
			}

			ConvertFormula(indexInfo);

			//做一下修复，防止缓存
			var key = indexInfo.Key ?? string.Empty;
			FormulaParser oldPaser;
			if (this.dicts.TryGetValue(key, out oldPaser)) {
				if (oldPaser.Disposed) {
					FormulaParser newParser = new FormulaParser();
					this.dicts.TryRemove(key, out oldPaser);
					this.dicts.TryAdd(key, newParser);
					newParser.UpdateSecCode(secCode);
					return newParser;
				}
				else {
					oldPaser.UpdateSecCode(secCode);
					return oldPaser;
				}
			}
			FormulaParser parser = new FormulaParser();
			parser.UpdateSecCode(secCode);
			this.dicts.TryAdd(key, parser);
			return parser;
		}

		//指标公式转换
		private string ConvertFormula(IndexInfo explain) {
			if (explain == null || explain.Content == null)
				return null;
			var content = FormulaChineseManager.ConvertChinese(explain.Content);

			Regex regex = new Regex(@"^image(\s*)=(\s*)*", RegexOptions.IgnoreCase);
			// A leading "image =" becomes "IMAGE := ". The rewritten text no longer matches this
			// pattern, so converting it again leaves it unchanged.
			if (regex.IsMatch(content))
				content = regex.Replace(content, "IMAGE := ");


			content = content.TrimEnd();
			// For an empty string LastOrDefault gives the null character, so empty content also
			// gets a closing ';'.
			switch (content.LastOrDefault()) {
				case ';':
				case '}':
					break;
				default:
					content += ';';
					break;
			}
			explain.Content = content;

			if (!explain.Params.IsNull()) {
				explain.Params.ForEach(param => {
				});
			}

			return null;
		}
	}
}
