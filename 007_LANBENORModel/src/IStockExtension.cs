/*
 * Makes a shallow copy of an IStock, creating a new instance of the same runtime type that carries
 * over only SecCode and StockName.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public static class IStockExtension
    {
        public static IStock Copy(this IStock stock)
        {
            // CreateInstance needs a public parameterless constructor, and a null stock throws at
            // GetType.
            IStock newStock = System.Activator.CreateInstance(stock.GetType()) as IStock;
            newStock.SecCode = stock.SecCode;
            newStock.StockName = stock.StockName;
            return newStock;
        }
    }
}
