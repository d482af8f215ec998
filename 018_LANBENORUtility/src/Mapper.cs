/*
 * Builds a compiled delegate, once for each closed TSource/TTarget pair, that copies properties
 * from a source object into a new target object. The static constructor calls GetExpression, which
 * creates the lambda parameter and gets a member-init expression from GetMemberExpression; that
 * method matches target properties to source properties by name and recurses into nested class
 * properties. Example: mapping a source with int Id, B Child and long Count to a target with int
 * Id, D Child and int Count copies Id, fills a new D from B's matching properties, and leaves
 * Count at its default because the types differ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 对象映射
    /// </summary>
    /// <typeparam name="TSource"></typeparam>
    /// <typeparam name="TTarget"></typeparam>
    public static class Mapper<TSource, TTarget> where TSource : class
                                                 where TTarget : class
    {

        /// <summary>
        /// 只读字段
        /// </summary>
        public static readonly Func<TSource, TTarget> Map;

        /// <summary>
        /// 构造函数
        /// </summary>
        static Mapper()
        {
            if (Map == null)
            {
                Map = GetExpression();
            }
        }
        /// <summary>
        /// lambda表达式构建
        /// </summary>
        /// <returns></returns>
        private static Func<TSource, TTarget> GetExpression()
        {
            Type sourceType = typeof(TSource);
            Type targetType = typeof(TTarget);
            ParameterExpression parameterExpression = Expression.Parameter(sourceType, "measureTarPara");

            Expression memberInitExpression = GetMemberExpression(parameterExpression, sourceType, targetType);

            Expression<Func<TSource, TTarget>> expression = Expression.Lambda<Func<TSource, TTarget>>(memberInitExpression, parameterExpression);
            return expression.Compile();
        }
        /// <summary>
        /// 获取成员表达式
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="sourceType"></param>
        /// <param name="targetType"></param>
        /// <returns></returns>
        private static MemberInitExpression GetMemberExpression(Expression expression, Type sourceType, Type targetType)
        {
            List<MemberBinding> memberBindings = new List<MemberBinding>();
            // Target property types must report IsPublic; a source property must share the name,
            // be readable, not report IsNotPublic for its type and lack NotMapped.
            foreach (var targetItem in targetType.GetProperties().Where(o => o.PropertyType.IsPublic && o.CanWrite))
            {
                var sourceItem = sourceType.GetProperty(targetItem.Name);
                if (sourceItem == null || !sourceItem.CanRead ||
                    sourceItem.PropertyType.IsNotPublic ||
                    sourceItem.GetCustomAttribute<NotMappedAttribute>() != null)
                {
                    continue;
                }
                MemberExpression memberAccess = Expression.Property(expression, sourceItem);
                // Differing class types build a nested new object from the source property's
                // value, so that nested source object must be non-null when Map runs. A property
                // typed as the target itself does not recurse.
                if (targetItem.PropertyType.IsClass && sourceItem.PropertyType.IsClass &&
                    targetItem.PropertyType != sourceItem.PropertyType && targetItem.PropertyType != targetType)
                {
                    MemberInitExpression childMemberInitExpression = GetMemberExpression(memberAccess, sourceItem.PropertyType, targetItem.PropertyType);
                    memberBindings.Add(Expression.Bind(targetItem, childMemberInitExpression));
                    continue;
                }
                // Same-typed properties are assigned directly, so class-typed values are shared by
                // reference; any other type mismatch is skipped.
                if (targetItem.PropertyType == sourceItem.PropertyType)
                {
                    memberBindings.Add(Expression.Bind(targetItem, memberAccess));
                }
            }
            return Expression.MemberInit(Expression.New(targetType), memberBindings);
        }
    }
    
}
