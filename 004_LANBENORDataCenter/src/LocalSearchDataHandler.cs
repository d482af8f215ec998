/*
 * Keeps a local table of stock codes in step with a quote service and answers keyword searches
 * against that table. Init reads the stored list version, passes it to the quote service's
 * GetStockList, updates or inserts the returned stocks by sCode, records the new version and sets
 * dbExist, which every Search method checks before it queries. FindStockList strips company-form
 * words from the keyword, then runs the Search methods in a fixed priority order, each asking only
 * for the slots still free under limit and skipping items already found, and finally prunes the
 * list with SelectRepetInterType. Each query is built as text: the keyword is quote-escaped, bound
 * into a UNION of two lookups, and wrapped by MakeSQLExpress, which ranks exact code hits first
 * and applies the limit.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Init must run before any search: dbExist starts false, and every Search method returns null
    /// until Init receives a successful stock-list reply.
    /// </summary>
    public class LocalSearchDataHandler:Singleton<LocalSearchDataHandler>
    {
        /// <summary>
        /// 数据库是否正常
        /// </summary>
        public bool dbExist=false;
        public LocalSearchDataHandler()
        {
        }

        /// <summary>
        /// Brings the local TCodeInfo table up to the version the quote service reports. Rows are
        /// written only when that version differs from the stored one. dbExist follows only whether
        /// the reply succeeded.
        /// </summary>
        public void Init()
        {
             // Both tables are read first; dbList is the lookup used below to decide, for each
             // incoming stock, between updating a row and inserting one.
             var list = DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TGlobalVersionInfo>()
                ;
             var dbList = DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>();
            var version = 0L;
            // The row named vtoc2 holds the version of the stored stock list; when no such row
            // exists, version stays 0.
            var ver = list?.FirstOrDefault(x => x.Name == "vtoc2");
            // The body is empty because TryParse writes version itself; on a failed parse it sets
            // version to 0, so a row whose text does not parse is also sent as 0.
            if (ver != null && long.TryParse(ver.Version, out version))
            {
                 
            }
           // A null reply, or any ErrorCode other than 0, leaves the table untouched and sets
           // dbExist to false.
           var  result = DataCenterContext.Get<IQuoteService>().GetStockList(version);
           if (result != null && result.ErrorCode == 0)
           {
               var stocklist = result.Data;
               // lDate is the version of the returned list, and it becomes the new vtoc2 value.
               var date = stocklist.lDate;
               // Equal versions mean the stored list is current. For example, a stored 5 and an
               // lDate of 5 write nothing, but dbExist is still set to true.
               if (version!=date)
               {
                   List<TCodeInfo> dbupList = new List<TCodeInfo>();
                   List<TCodeInfo> dbinsertList = new List<TCodeInfo>();
                   
                   // Each incoming stock is matched to a stored row by sCode with a linear scan of
                   // dbList. A match is refreshed by UpdateTable and queued for update; a miss
                   // becomes a new row queued for insert. A null vStockList queues nothing, but
                   // the version row is still written.
                   stocklist.vStockList?.ForEach(x =>
                   {
                       var tCodeInfo = dbList.FirstOrDefault(item => item.sCode == x.sCode);
                       if (tCodeInfo != null)
                       {
                           tCodeInfo.UpdateTable(x);
                           dbupList.Add(tCodeInfo);
                       }
                       else
                       {
                           var dbdate = new TCodeInfo();
                           dbdate.UpdateTable(x);
                           dbinsertList.Add(dbdate);
                       }
                   });
                  // Updates run before inserts, and the version row below is written after both,
                  // whatever counts they return.
                  var upcount= DataCenterContext.Get<IGlobalLocalDataService>().UpdateTable(dbupList);

                 DataCenterContext.Get<IGlobalLocalDataService>().InsertTable(dbinsertList);
                   var count = stocklist.vStockList?.Count??0;
                   var version1 = new TGlobalVersionInfo() { Name = "vtoc2", Version = date.ToString() };
                   var reslt = 0;

                   // Whether ver was found decides between updating and inserting the vtoc2 row,
                   // so a later Init that finds the row updates it rather than adding a second
                   // one.
                   if (ver!=null)
                   {
                       reslt= DataCenterContext.Get<IGlobalLocalDataService>().UpdateTable(version1);
                   }
                   else
                   {
                       DataCenterContext.Get<IGlobalLocalDataService>().InsertTable(version1);
                   }
               }

               // Set after any successful reply, whether or not rows changed.
               dbExist = true;
           }
            else
            {
                dbExist = false;
            }
        }

        /// <summary>
        /// Fills up to limit results tier by tier. Each tier runs only while the list is short and
        /// is asked for limit0, the slots still free. Example: with limit 100 the code tier returns
        /// 3, so the spelling tier is asked for 97; if it adds 10, the next tier is asked for 87. A
        /// limit of 0 or less skips every tier and returns an empty list. When dbExist is false
        /// every tier returns null, so the list stays empty.
        /// </summary>
        public List<TCodeInfo> FindStockList(string keyword,int limit=100)
        {
            var resultList = new List<TCodeInfo>();
            keyword = TrimTail(keyword);
            //1.代码 根据代码快速筛查 
            var limit0 = limit;
            // The list is still empty here, so this test fails only when limit is 0 or less. Code
            // results are added without the IsContains check because UNION already drops rows that
            // both lookups return.
            if (resultList.Count < limit)
            {
                var getCodes = SearchCode(keyword, limit);
                if (getCodes!=null)
                {
                    resultList.AddRange(getCodes);
                }

                limit0 = limit - resultList.Count;
            }
            //2.拼音简称完全匹配 根据拼音简称完全匹配和模糊匹配
            if (resultList.Count < limit)
            {
                var spellAccurate = SearchSpellAccurate(keyword, limit0);
                if (spellAccurate!=null)
                {
                    foreach (var item in spellAccurate)
                    {
                        // Items for which IsContains reports a match are skipped, so an item keeps
                        // the position given by the earlier tier that found it.
                        if (!resultList.IsContains(item))
                        {
                            resultList.Add(item);
                        }

                    }
                }

                limit0 = limit - resultList.Count;
            }
         
             
            if (resultList.Count < limit)
            {
                var spellLike =  SearchSpellLike(keyword, limit0);
                if (spellLike != null)
                {
                    foreach (var item in spellLike)
                    {
                        if (!resultList.IsContains(item))
                        {
                            resultList.Add(item);
                        }

                    }
                }
                limit0 = limit - resultList.Count;
            }
            //3.全称匹配 根据股票名称和历史股票名称匹配
            if (resultList.Count < limit)
            {
                // Exact name matches come before substring name matches, which come before both
                // history tiers.
                var accurate = SearchNameAccurate(keyword, limit0);
                if (accurate!=null)
                {
                    foreach (var item in accurate)
                    {
                        if (!resultList.IsContains(item))
                        {
                            resultList.Add(item);
                        }

                    }
                }

                limit0 = limit - resultList.Count;
            }
            //4.模糊匹配 
            if (resultList.Count < limit)
            {
               var namelike= SearchNameLike(keyword, limit0);
                if (namelike != null)
                {
                    foreach (var item in namelike)
                    {
                        if (!resultList.IsContains(item))
                        {
                            resultList.Add(item);
                        }
                    }
                }
                limit0 = limit - resultList.Count;
            }

            if (resultList.Count < limit)
            {
                // Entries from the two history tiers are added as TCodeInfo.Copy results with
                // ShowHistoryName set to true; entries from every other tier are added as queried.
                var accurate = SearchHistoryNameAccurate(keyword, limit0);
                if (accurate != null)
                {
                    foreach (var item in accurate)
                    {
                        if (!resultList.IsContains(item))
                        {
                            var itemCopy = TCodeInfo.Copy(item);
                            itemCopy.ShowHistoryName = true;
                            resultList.Add(itemCopy);
                        }

                    }
                }

                limit0 = limit - resultList.Count;
            }

            if (resultList.Count < limit)
            {
                var namelike = SearchHistoryNameLike(keyword, limit0);
                if (namelike != null)
                {
                    foreach (var item in namelike)
                    {
                        if (!resultList.IsContains(item))
                        {
                            var itemCopy = TCodeInfo.Copy(item);
                            itemCopy.ShowHistoryName = true;
                            resultList.Add(itemCopy);

                        }

                    }
                }

                limit0 = limit - resultList.Count;
            }
            //5.根据全拼匹配，全拼数据量大，放在后面
            if (resultList.Count < limit)
            {
                // Each query is capped at limit0, so after this tier the list still holds no more
                // than limit items.
                var spellAccurate = SearchFullSpellAccurate(keyword, limit0);
                if (spellAccurate!=null)
                {
                    foreach (var item in spellAccurate)
                    {
                        if (!resultList.IsContains(item))
                        {
                            resultList.Add(item);
                        }

                    }
                }

                limit0 = limit - resultList.Count;
            }
         
            if (resultList.Count < limit)
            {
                var spellLike =  SearchFullSpellLike(keyword, limit0);
                if (spellLike != null)
                {
                    foreach (var item in spellLike)
                    {
                        if (!resultList.IsContains(item))
                        {
                            resultList.Add(item);
                        }

                    }
                }
            }
            // Pruning runs after the list is filled, so the returned list can be shorter than
            // limit even when more matches exist.
            SelectRepetInterType(resultList);
            return resultList;
        }

        /// <summary>
        /// 选出相同内容类别但不同匹配型的结果
        /// </summary>
        /// <param name="resultList"></param>
        private void SelectRepetInterType(List<TCodeInfo> resultList)
        {
            // For each pair with the same StockType, where the outer item has code, name and
            // spelling indexes set, the inner item is dropped when it ranks after the outer one, the
            // code index lengths differ and either the name index or the full-spell index lengths
            // are equal. Removal waits until both loops finish because changing a List inside its
            // ForEach throws InvalidOperationException.
            if (resultList?.Count>1)
            {
                List<TCodeInfo> removeItems = new List<TCodeInfo>();
                resultList?.ForEach(rootCode =>
                {
                    if (resultList?.Count>1)
                    {
                        resultList?.ForEach(code =>
                        {
                            //前提是同一款股票类型
                            if (string.Equals(rootCode.StockType,code.StockType))
                            {
                                //完整匹配妥妥保持不同
                                if (string.IsNullOrEmpty(rootCode.StockCodeIndex)||string.IsNullOrEmpty(rootCode.StockNameIndex)||string.IsNullOrEmpty(rootCode.StockSpellIndex))
                                {
                                    
                                }
                                else
                                {
                                    // IndexOf compares the two positions, so of two qualifying
                                    // items only the later-ranked one is queued, and the earlier
                                    // tier's result stays.
                                    if (resultList.IndexOf(code) > resultList.IndexOf(rootCode))
                                    {
                                        //代码和代码匹配
                                        if (!string.IsNullOrEmpty(rootCode.StockCodeIndex)&&!string.IsNullOrEmpty(code.StockCodeIndex)&&rootCode.StockCodeIndex.Length==code.StockCodeIndex.Length)
                                        {
                                            
                                        }
                                        else
                                        {
                                            //类型相同且匹配类型不同  剔除等长的且相同内容
                                            if (!string.IsNullOrEmpty(rootCode.StockNameIndex)&&!string.IsNullOrEmpty(code.StockNameIndex)&& rootCode.StockNameIndex.Length == code.StockNameIndex.Length)
                                            {
                                             //因名称和名称匹配相同长度意味着匹配内容是名称一致，那么听从排序取先者为主 放弃不一致去除名称匹配的后者
                                             removeItems.Add(code);
                                            }
                                            // The same code can be queued by both checks, once for
                                            // each outer item that qualifies.
                                            if (!string.IsNullOrEmpty(rootCode.StockSpellNameIndex)&&!string.IsNullOrEmpty(code.StockSpellNameIndex)&& rootCode.StockSpellNameIndex.Length == code.StockSpellNameIndex.Length)
                                            {
             
                                                removeItems.Add(code);
                                            }
                                        }
                                    }      
                                }
                            }
                        });
                    }

                });
                // Removal runs only after both ForEach loops finish. List.Remove drops the first
                // equal item and returns false once none is left, so a code queued twice is
                // removed once.
                if (removeItems.Count>0)
                {
                    removeItems.ForEach(item =>
                    {
                        resultList.Remove(item);
                    });
                }

            }

        }
          /// <summary>
        /// 单字符表示检索 代码，可以不区分 输入长度为1函数直接返回空
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public List<TCodeInfo> SearchCodeFirst(string keyword, int limit = 100)
        {
            if (dbExist)
            {
                // Compares StockCodeIndex with the keyword and with its two AsciiUtil conversions.
                // Each value is quote-escaped before it is wrapped in quotes. A conversion equal
                // to the keyword is left out of the OR.
                string rawSql = MakeSQLExpressWithFirst("StockCodeIndex", $"'{EscapeSql(keyword)}'", $"'{EscapeSql(AsciiUtil.dbc2sbcCase(keyword))}'", $"'{EscapeSql(AsciiUtil.sbc2dbcCase(keyword))}'");
                // Unlike the other searches, this one skips MakeSQLExpress, so its rows come back
                // without the Sequence ranking.
                string sql = "SELECT * FROM TCodeInfo  WHERE " + rawSql + "limit " + limit;
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }
        public List<TCodeInfo> SearchCode(string keyword, int limit)
        {
            if (dbExist)
            {
                // Escaping comes before binding: a keyword such as O'K becomes O''K, so it stays
                // inside one string literal.
                keyword = EscapeSql(keyword);
                // Both placeholders take the same keyword, so a row matches when either
                // StockCodeIndex or StockSpellCodeIndex equals it, and UNION drops a row that both
                // lookups find.
                string rawSql = @"SELECT * FROM TCodeInfo  WHERE StockCodeIndex = @01 UNION SELECT * FROM TCodeInfo  WHERE StockSpellCodeIndex = @02 ";
                rawSql = BindKeywords(rawSql, keyword, keyword);
                // The escaped keyword is also passed as the ranking key, which takes effect only
                // when it parses as an int.
                string sql = MakeSQLExpress(rawSql, keyword, limit);
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }

        public List<TCodeInfo> SearchSpellAccurate(string keyword, int limit)
        {
            if (dbExist)
            {
                keyword = EscapeSql(keyword);
                string rawSql = (@"SELECT * FROM TCodeInfo  WHERE StockSpellIndex = @01 UNION SELECT * FROM TCodeInfo  WHERE StockSpellIndex = @02 ");
                // The second placeholder takes the upper-cased keyword, so pa finds rows whose
                // StockSpellIndex is pa or PA, but not Pa.
                rawSql = BindKeywords(rawSql, keyword, keyword.ToUpper());
                string sql = MakeSQLExpress(rawSql, keyword, limit);
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }
        public List<TCodeInfo> SearchSpellLike(string keyword, int limit)
        {
            if (dbExist)
            {
                keyword = EscapeSql(keyword);
                // The pattern is joined inside SQL from '%' and the bound literal, giving a
                // substring match. A % or _ typed in the keyword also acts as a LIKE wildcard.
                string rawSql = (@"SELECT * FROM TCodeInfo  WHERE StockSpellIndex like '%' || @01 || '%'  UNION SELECT * FROM TCodeInfo  WHERE StockSpellIndex like '%' || @02 || '%' ");
                rawSql = BindKeywords(rawSql, keyword, keyword.ToUpper());
                string sql = MakeSQLExpress(rawSql, keyword, limit);
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }

        public List<TCodeInfo> SearchNameAccurate(string keyword, int limit)
        {
            if (dbExist)
            {
                keyword = EscapeSql(keyword);
                // Same exact-or-upper-case shape as the spelling search, applied to
                // StockNameIndex.
                string rawSql = (@"SELECT * FROM TCodeInfo  WHERE StockNameIndex = @01 UNION SELECT * FROM TCodeInfo  WHERE StockNameIndex = @02 ");
                rawSql = BindKeywords(rawSql, keyword, keyword.ToUpper());
                string sql = MakeSQLExpress(rawSql, keyword, limit);
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }
        public List<TCodeInfo> SearchNameLike(string keyword, int limit)
        {
            if (dbExist)
            {
                keyword = EscapeSql(keyword);
                // Substring match on StockNameIndex, as typed or upper-cased.
                string rawSql = (@"SELECT * FROM TCodeInfo  WHERE StockNameIndex like '%' || @01 || '%'  UNION SELECT * FROM TCodeInfo  WHERE StockNameIndex like '%' || @02 || '%' ");
                rawSql = BindKeywords(rawSql, keyword, keyword.ToUpper());
                string sql = MakeSQLExpress(rawSql, keyword, limit);
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }

        public List<TCodeInfo> SearchHistoryNameAccurate(string keyword, int limit)
        {
            if (dbExist)
            {
                keyword = EscapeSql(keyword);
                // Matches StockNameHistoryIndex exactly, as typed or upper-cased.
                string rawSql = (@"SELECT * FROM TCodeInfo  WHERE StockNameHistoryIndex = @01    UNION SELECT * FROM TCodeInfo  WHERE StockNameHistoryIndex =@02 ");
                rawSql = BindKeywords(rawSql, keyword, keyword.ToUpper());
                string sql = MakeSQLExpress(rawSql, keyword, limit);
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }
        public List<TCodeInfo> SearchHistoryNameLike(string keyword, int limit)
        {
            if (dbExist)
            {
                keyword = EscapeSql(keyword);
                // Substring match on StockNameHistoryIndex, as typed or upper-cased.
                string rawSql = (@"SELECT * FROM TCodeInfo  WHERE StockNameHistoryIndex like '%' || @01 || '%'   UNION SELECT * FROM TCodeInfo  WHERE StockNameHistoryIndex like '%' || @02 || '%'  ");
                rawSql = BindKeywords(rawSql, keyword, keyword.ToUpper());
                string sql = MakeSQLExpress(rawSql, keyword, limit);
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }

        public List<TCodeInfo> SearchFullSpellAccurate(string keyword, int limit)
        {
            if (dbExist)
            {
                keyword = EscapeSql(keyword);
                // Matches StockSpellNameIndex exactly, as typed or upper-cased.
                string rawSql = (@"SELECT * FROM TCodeInfo  WHERE StockSpellNameIndex = @01 UNION SELECT * FROM TCodeInfo  WHERE StockSpellNameIndex=@02 ");
                rawSql = BindKeywords(rawSql, keyword, keyword.ToUpper());
                string sql = MakeSQLExpress(rawSql, keyword, limit);
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }
        public List<TCodeInfo> SearchFullSpellLike(string keyword, int limit)
        {
            if (dbExist)
            {
                keyword = EscapeSql(keyword);
                // Substring match on StockSpellNameIndex, as typed or upper-cased.
                string rawSql = (@"SELECT * FROM TCodeInfo  WHERE StockSpellNameIndex like '%' || @01 || '%'  UNION SELECT * FROM TCodeInfo  WHERE StockSpellNameIndex like '%' || @02 || '%'   ");
                rawSql = BindKeywords(rawSql, keyword, keyword.ToUpper());
                string sql = MakeSQLExpress(rawSql, keyword, limit);
                return DataCenterContext.Get<IGlobalLocalDataService>().QueryTable<TCodeInfo>(sql);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Wraps source as a subquery and adds a Sequence score: 4 when StockCodeIndex equals the
        /// key, plus 4 more when StockSpellCodeIndex does. It then sorts by that score, highest
        /// first, and applies limit.
        /// </summary>
        private string MakeSQLExpress(string source,string key,int limit)
        {
            var keyres = key;
            // Only a key that int.TryParse accepts goes into the CASE literals, and anything else
            // becomes '0'. keyres keeps the original text, so 000001 scores 4 or 8 on rows with
            // that code, while pa or 9999999999 (past the int range) is compared as '0'.
            if (!int.TryParse(key,out int ss))
            {
                //不是纯数字
                keyres = "0";
            }
            //优先级排序
            StringBuilder stringBuilder = new StringBuilder(" select * from (");
            stringBuilder.Append( @" SELECT *,((CASE  WHEN StockCodeIndex =" );
            stringBuilder.Append(" '"+ keyres + "'" + @" THEN 4 ELSE 0 END)");
            stringBuilder.Append(@"+ (CASE  WHEN StockSpellCodeIndex =" + " '" + keyres + "'" + @" THEN 4 ELSE 0 END))As Sequence");
            stringBuilder.Append(@" FROM (" + source + ")");
            // The ordering sits in the inner select and the limit on the outer one; rows with
            // equal Sequence come back in no set order.
            stringBuilder.Append( @"  ORDER BY Sequence DESC)");
            stringBuilder.Append(" limit " + limit);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds (col) = a OR (col) = b OR (col) = c from literals that are already quoted,
        /// dropping b or c when either equals a. When both conversions return the keyword
        /// unchanged, a single comparison remains.
        /// </summary>
        private string MakeSQLExpressWithFirst(string source, string accurateKey,string keyWordLower,string keyWordUpper)
        {
            var result = EncapsulationSql(source) + " = " + accurateKey + " ";
            if (!string.Equals(accurateKey,keyWordLower))
            {
                result = result + " OR " + EncapsulationSql(source) + " = " + keyWordLower + " ";
            }

            if (!string.Equals(accurateKey,keyWordUpper))
            {
                result = result + " OR " + EncapsulationSql(source) + " = " + keyWordUpper + " ";
            }
            return " (" + result + ") ";
        }

        /// <summary>
        /// Same shape as MakeSQLExpressWithFirst with LIKE in place of =; any % wildcards must
        /// already be inside the literals passed in.
        /// </summary>
        private string MakeSQLExpress(string source, string accurateKey,string keyWordLower,string keyWordUpper)
        {
            var result = EncapsulationSql(source) + " LIKE " + accurateKey + " ";
            if (!string.Equals(accurateKey,keyWordLower))
            {
                result = result + " OR " + EncapsulationSql(source) + " LIKE " + keyWordLower + " ";
            }

            if (!string.Equals(accurateKey,keyWordUpper))
            {
                result = result + " OR " + EncapsulationSql(source) + " LIKE " + keyWordUpper + " ";
            }
            return " (" + result + ") ";
        }

        /// <summary>
        /// Parentheses around a column name leave it a plain expression, for example
        /// (StockCodeIndex).
        /// </summary>
        private string EncapsulationSql(string sql)
        {
            return @"(" + sql + ")";
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside one '...' literal; null passes through
        /// as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        private static string BindKeywords(string sql, string first, string second)
        {
            // The MatchEvaluator inserts each value as literal text, so a $ in it is not read as a
            // group reference, and the inserted text is not scanned again for @01 or @02.
            return Regex.Replace(sql, "@0[12]", m => "'" + (m.Value == "@01" ? first : second) + "'");
        }
        
        /// <summary>
        /// Each pattern is a whole word (or an alternation of words), removed or replaced wherever
        /// it stands; a single character of it standing alone stays, so 科 in 中科信息 is kept.
        /// A null source throws on the first Replace.
        /// </summary>
        private string TrimTail(string source)
        {
            // A plain string Replace is used for $, because in a regex pattern $ is an anchor and
            // would remove nothing.
            source=  source.Replace("$", string.Empty);
            // The alternation removes each longer run as one unit before the shorter words below
            // are stripped one by one.
            source = System.Text.RegularExpressions.Regex.Replace(source, "端一品一|端一一科技", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "端一品一", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "端一一科技", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "端一", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "品一", string.Empty, RegexOptions.IgnoreCase);
            // Once these words are stripped, every tier in FindStockList searches only the text
            // that remains, so a name typed with such a suffix is looked up without it.
            source = System.Text.RegularExpressions.Regex.Replace(source, "科技", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "控股", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "集团", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "公司", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "股份", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "有限", string.Empty, RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "责任", string.Empty, RegexOptions.IgnoreCase);
            // These replace the whole word with the longer name, so the result can be longer
            // than the input.
            source = System.Text.RegularExpressions.Regex.Replace(source, "端一ロ因素", "恒生电子国际", RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "端一ロ因素", "恒生电子国际", RegexOptions.IgnoreCase);
            source = System.Text.RegularExpressions.Regex.Replace(source, "端一信息端一國際", "恒生电子国际", RegexOptions.IgnoreCase);
            return source;
        }

    }
}
