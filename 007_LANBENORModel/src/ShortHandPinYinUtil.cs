/*
 * Expands a string into every combination of per-character initials. Each character is looked up
 * in a character-to-initials table that is loaded on first use, and a character with no entry
 * stands for itself. The choices are then multiplied out into strings. Loading and every lookup
 * pass run under one shared lock, and a flag records that loading has been done.
 */
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Model
{
    /// <summary>
    /// 简码拼音
    /// </summary>
    public static partial class ShortHandPinYinUtil
    {
        /// <summary>
        /// 拼音字典
        /// </summary>
        private static Dictionary<char, char[]> _dictPinyin;
        private static object _syncObj;
        /// <summary>
        /// 表示是否已经加载过字库
        /// </summary>
        private static bool _isInitDictioanry;

        static ShortHandPinYinUtil()
        {
            // Pre-sized for about 21000 entries, so filling the table does not keep resizing it.
            _dictPinyin = new Dictionary<char, char[]>(21000);
            _syncObj = new object();
            _isInitDictioanry = false;
        }

        /// <summary>
        /// 初始化字库
        /// </summary>
        private static void InitDictionary()
        {
            try
            {
                if (_isInitDictioanry)
                {
                    return;
                }

                LoadDictionary();
            }
            finally
            {
                // Set in finally, so the flag becomes true even when LoadDictionary throws, and
                // later calls do not retry the load.
                _isInitDictioanry = true;
            }
        }

        /// <summary>
        /// 返回每个字的拼音首字母组合,有的多音字有几个读音,所以返回所有的...
        /// </summary>
        /// <param name="chinessStr"></param>
        /// <returns></returns>
        public static string[] GetFirstPinyin(this string chinessStr)
        {
            var charPinCollections = new List<char[]>(); //先将所有的汉字的拼音取出来

            string tmpChinessStr = chinessStr;

            char tmpChar;

            // The first caller loads the table while other callers wait, and no lookup can overlap
            // the load.
            lock (_syncObj)
            {
                if (!_isInitDictioanry)
                {
                    InitDictionary();
                }

                for (int i = 0; i < tmpChinessStr.Length; i++)
                {
                    tmpChar = tmpChinessStr[i];

                    if (_dictPinyin.ContainsKey(tmpChar))
                    {
                        charPinCollections.Add(_dictPinyin[tmpChar]);
                    }
                    else
                    {
                        // A character with no entry is its own only choice, so every record has
                        // one character per input character.
                        charPinCollections.Add(new[]
                        {
                            tmpChar
                        });
                    }
                }

                var tmpRecords = new List<string>();

                // Starting from one empty record, an empty input returns a single empty string; a
                // null input throws at Length.
                tmpRecords.Add(string.Empty);

                int tmpProcessCount;

                foreach (var charPins in charPinCollections)
                {
                    for (int i = 0; i < charPins.Length; i++)
                    {
                        // Example: choices {a,b} then {c,d} give [a,b], then [ac,bc], then ad and
                        // bd are added. The result count is the product of the choice counts.
                        if (i == 0)
                        {
                            for (int j = 0; j < tmpRecords.Count; j++)
                            {
                                tmpRecords[j] += charPins[i].ToString();
                            }
                        }
                        else
                        {
                            // Only the records that existed before this character's copies are
                            // copied, so no copy is copied again.
                            tmpProcessCount = tmpRecords.Count / i;

                            for (int j = 0; j < tmpProcessCount; j++)
                            {
                                // Every record ends with this position's first choice, so dropping
                                // the last character and appending choice i swaps that position.
                                tmpRecords.Add(tmpRecords[j].Remove(tmpRecords[j].Length - 1) +
                                          charPins[i].ToString());
                            }
                        }
                    }
                }

                return tmpRecords.ToArray();
            }
        }
    }
}
