/*
 * Defines the two sides of a deal, with Buy as zero and Sell as one.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock.Model
{
    public enum DealDirection
    {
        Buy = 0,
        Sell = 1
    }
}
