/*
 * Adds an order-insensitive equality check for string lists: it sorts copies of both lists and
 * compares them position by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Model
{
    public static class ListExtension
    {
        /// <summary>
        /// 判断是否一致
        /// </summary>
        /// <param name="source"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool IsSame(this List<string> source, List<string> list)
        {
            if (source == null && list == null)
            {
                return true;
            }
            else if (source == null || list == null || source.Count != list.Count)
            {
                return false;
            }

            // Sorted copies replace the parameters, so the callers' lists keep their order;
            // duplicates still count, e.g. [a,a,b] against [a,b,b] differs at index 1.
            source = source.OrderBy(x => x).ToList();
            list = list.OrderBy(x => x).ToList();

            for (var i = 0; i < source.Count; i++)
            {
                if (source[i] != list[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
