/*
 * Turns an enum type into a list of T items, each with one distinct numeric value as a string in
 * Value and its name in Display; a non-enum type throws ArgumentException.
 */
using System;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public static class EnumExtension
	{
		public static List<T> ToSelectList<T>(this Type enumType, bool includeDefaultItem = false) where T:ITreeNode,new()
		{
			List<T> treeDataList = new List<T>();
			if (enumType.IsEnum)
			{
				var enumValues = System.Enum.GetValues(enumType);
				if (enumValues.Length > 0)
				{
					// Cast<int> unboxes every value, so the enum's underlying type must be int;
					// any other underlying type throws InvalidCastException here.
					foreach (int value in System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<int>(enumValues)))
					{
						if (value != 0 || includeDefaultItem)
						{
							// Names sharing one value (aliases) give one item, under the name
							// Enum.GetName returns.
							treeDataList.Add(new T { Value = value.ToString(), Display = System.Enum.GetName(enumType, value) });
						}
					}
				}
			}
			else
			{
				throw new ArgumentException("参数不是枚举类型!");
			}
			return treeDataList;
		}
	}
}
