/*
 * Keeps a list of nullable booleans as empty status, updated from sources, with a flag recording
 * whether any return is present.
 */
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public interface IExpUpdateEmpty
    {
        void UpdateEmptyStatus(List<bool?> sources, bool hasAnyReturn = false);

        List<bool?> EmptyStatus { get; }

        bool HasAnyReturn { get; }
    }
}
