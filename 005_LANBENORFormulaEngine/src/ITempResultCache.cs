/*
 * Exposes a string-keyed dictionary of expressions used as a temporary result cache.
 */
using LANBENOR.Model;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public interface ITempResultCache
    {
        Dictionary<string, IExpBase> TempResultCache { get; }
    }
}
