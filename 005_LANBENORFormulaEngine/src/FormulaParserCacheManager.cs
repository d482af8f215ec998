using com.calitha.goldparser;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Manager for formula parser's internal cache
    /// </summary>
    public class FormulaParserCacheManager
    {
        /// <summary>
        /// Keyed by formula content, so two formulas with identical text share one cached
        /// expression. The dictionaries are static and unsynchronized, so every parser instance
        /// shares them.
        /// </summary>
        private static Dictionary<string, IExpBase> ExpCache = new Dictionary<string, IExpBase>();

        /// <summary>
        /// Add cache of goldNonterminalToken
        /// </summary>
        /// <param name="content"></param>
        /// <param name="expBase"></param>
        public static void AddCache(string content,NonterminalToken expBase)
        {
            // Adding an existing key replaces the cached token instead of throwing, so the latest
            // parse of the same content wins.
            if (!NonterminalTokenCache.ContainsKey(content))
                NonterminalTokenCache.Add(content, expBase);
            else
                NonterminalTokenCache[content] = expBase;
        }

        private static Dictionary<string, NonterminalToken> NonterminalTokenCache = new Dictionary<string, NonterminalToken>();

        /// <summary>
        /// Get cached goldNonterminalToken
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static NonterminalToken GetNToken(string content)
        {
            // A missing content returns null instead of throwing; callers must treat null as "not
            // yet parsed".
            if (NonterminalTokenCache.ContainsKey(content))
                return NonterminalTokenCache[content];
            else
                return null;
        }

        /// <summary>
        /// Add cache of expression base
        /// </summary>
        /// <param name="key"></param>
        /// <param name="exp"></param>
        public static void AddExpCache(string key,IExpBase exp)
        {
            // Re-adding a key overwrites the previous expression, mirroring AddCache.
            if (!ExpCache.ContainsKey(key))
                ExpCache.Add(key, exp);
            else
                ExpCache[key] = exp;
        }

        /// <summary>
        /// Get cached expression base
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static IExpBase GetExp(string key)
        {
            // Returns null for an unknown key rather than throwing.
            if (ExpCache.ContainsKey(key))
                return ExpCache[key];
            else
                return null;
        }

        /// <summary>
        /// Remove cache of expression
        /// </summary>
        /// <param name="key"></param>
        public static void RemoveExpCache(string key)
        {
            // Removing an absent key is a no-op.
            if (ExpCache.ContainsKey(key))
                ExpCache.Remove(key);
        }
    }
}
