/*
 * Holds expression items and analyzes input of type T into expressions.
 */
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public interface IExpList<T>
    {
        List<IExpBase> Items { get; }

        void Analyze();

        List<IExpBase> Analyze(T exp);
    }
}
