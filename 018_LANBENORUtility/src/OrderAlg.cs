using System.Collections.Generic;

namespace LANBENOR.Utility
{
    /// <summary>
    /// Searches in ordered lists.
    /// </summary>
    public static class OrderAlg
    {
        /// <summary>
        /// The item of an ascending list nearest to the value (the lower one on a tie); 0 for an empty list.
        /// </summary>
        public static double FindClosestValue(List<double> sortedValues, double value)
        {
            if (sortedValues == null || sortedValues.Count == 0)
            {
                return 0;
            }
            int index = sortedValues.BinarySearch(value);
            if (index >= 0)
            {
                return sortedValues[index];
            }
            index = ~index;
            if (index == 0)
            {
                return sortedValues[0];
            }
            if (index == sortedValues.Count)
            {
                return sortedValues[index - 1];
            }
            double lower = sortedValues[index - 1], upper = sortedValues[index];
            return value - lower <= upper - value ? lower : upper;
        }
    }
}
