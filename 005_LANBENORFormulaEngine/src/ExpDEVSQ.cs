/*
 * Declares the ExpDEVSQ class with no members, so it computes nothing.
 */
using LANBENOR.Model;
using MathNet.Numerics.Statistics;


namespace LANBENOR.FormulaEngine
{
    public class ExpDEVSQ
    {
    }
}
