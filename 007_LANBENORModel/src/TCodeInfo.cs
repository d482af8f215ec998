/*
 * Maps the TCodeInfo table through SqlSugar, keyed by sCode. It stores five base security fields,
 * seven search columns and a type column. UpdateTable fills every stored column from a codeInfo
 * row. It copies five values straight across and derives StockCodeIndex and StockType through
 * ComponetConvert. ToModel copies only the five base fields, and Copy duplicates all stored
 * columns. ShowHistoryName is ignored by SqlSugar and only steers GetSecInfo. IsContains tests a
 * list for a row with the same sCode.
 */
using System.Collections.Generic;
using System.Linq;
using SqlSugar;

namespace LANBENOR.Model
{
    [SugarTable("TCodeInfo")]
    public class TCodeInfo
    {
        /// <summary>
        /// 股票代码
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsNullable = false)]
        public string sCode { get; set; }

        /// <summary>
        /// 股票名称
        /// </summary>
        [SugarColumn]
        public string sName { get; set; }

        /// <summary>
        /// 股票代码历史名称
        /// </summary>
        [SugarColumn]
        public string sHistoryName { get; set; }

        [SugarColumn]
        public string sSpell { get; set; }

        /// <summary>
        /// 证券拼音全拼
        /// </summary>
        [SugarColumn]
        public string sFullSpell { get; set; }

        /// <summary>
        /// 检索列：股票代码（不含市场与类型前缀）
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockCodeIndex { get; set; }

        /// <summary>
        /// 检索列：完整代码
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockSpellCodeIndex { get; set; }

        /// <summary>
        /// 检索列：拼音简称
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockSpellIndex { get; set; }

        /// <summary>
        /// 检索列：名称
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockNameIndex { get; set; }

        /// <summary>
        /// 检索列：拼音全拼
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockSpellNameIndex { get; set; }

        /// <summary>
        /// 检索列：历史名称
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockNameHistoryIndex { get; set; }

        /// <summary>
        /// 证券类型（E_SEC_TYPE 的数值文本）
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockType { get; set; }

        /// <summary>
        /// 是否显示历史名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool ShowHistoryName { get; set; }

        /// <summary>
        /// Takes the five stored fields from the protocol row and derives the search columns from them.
        /// </summary>
        public void UpdateTable(codeInfo info)
        {
            sCode = info.sCode;
            sName = info.sName;
            sHistoryName = info.sHistoryName;
            sSpell = info.sSpell;
            sFullSpell = info.sFullSpell;
            // Only StockCodeIndex and StockType are computed. The other index columns repeat
            // sCode, sSpell, sName, sFullSpell and sHistoryName unchanged.
            StockCodeIndex = ComponetConvert.GetStockCode(info.sCode);
            StockSpellCodeIndex = info.sCode;
            StockSpellIndex = info.sSpell;
            StockNameIndex = info.sName;
            StockSpellNameIndex = info.sFullSpell;
            StockNameHistoryIndex = info.sHistoryName;
            // The security type is cast to int and stored as decimal text. StockType therefore
            // holds a number string, not an enum name.
            StockType = ((int)ComponetConvert.GetSecType(info.sCode)).ToString();
        }

        /// <summary>
        /// The seven search columns and StockType stay null here. Use UpdateTable when they are
        /// needed.
        /// </summary>
        public static TCodeInfo ToModel(codeInfo info)
        {
            TCodeInfo model = new TCodeInfo();
            model.sCode = info.sCode;
            model.sName = info.sName;
            model.sHistoryName = info.sHistoryName;
            model.sSpell = info.sSpell;
            model.sFullSpell = info.sFullSpell;
            return model;
        }

       

        /// <summary>
        /// Only the code and short name are filled in. The short name is sName unless
        /// ShowHistoryName is set.
        /// </summary>
        public static SecInfo GetSecInfo(TCodeInfo info)
        {
            SecInfo codeInfo = new SecInfo();
            codeInfo.sDtSecCode = info.sCode;
            codeInfo.sCHNShortName = info.sName;
            if (info.ShowHistoryName)
            {
                // Formatting with "{0}" gives the history name as text, and an empty string when
                // sHistoryName is null.
                codeInfo.sCHNShortName = string.Format("{0}", info.sHistoryName);
            }
            return codeInfo;
        }


        /// <summary>
        /// ShowHistoryName is not copied, so the copy always starts with false.
        /// </summary>
        public static TCodeInfo Copy(TCodeInfo info)
        {
            TCodeInfo model = new TCodeInfo();
            model.sCode = info.sCode;
            model.sName = info.sName;
            model.sHistoryName = info.sHistoryName;
            model.sSpell = info.sSpell;
            model.sFullSpell = info.sFullSpell;
            model.StockCodeIndex = info.StockCodeIndex;
            model.StockSpellCodeIndex = info.StockSpellCodeIndex;
            model.StockSpellIndex = info.StockSpellIndex;
            model.StockNameIndex = info.StockNameIndex;
            model.StockSpellNameIndex = info.StockSpellNameIndex;
            model.StockNameHistoryIndex = info.StockNameHistoryIndex;
            model.StockType = info.StockType;
            return model;
        }
    }

    public static class TCodeInfoExtensions
    {
        public static bool IsContains(this List<TCodeInfo> list, TCodeInfo codeInfo)
        {
            // Rows match on sCode alone, compared with == (ordinal, case-sensitive). Other
            // differing fields are ignored.
            var temp = list.FirstOrDefault(t => t.sCode == codeInfo.sCode);
            return temp != null;
        }
    }
}
