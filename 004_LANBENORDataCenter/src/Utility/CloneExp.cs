using System;
using System.Linq;
using System.Linq.Expressions;

namespace LANBENOR.Utility
{
    /// <summary>
    /// Copies the public properties TIn and TOut share by name and type into a new TOut. The copy
    /// function is built once per type pair from an expression tree.
    /// </summary>
    public static class CloneExp<TIn, TOut> where TOut : new()
    {
        private static readonly Func<TIn, TOut> _copy = Build();

        private static Func<TIn, TOut> Build()
        {
            var source = Expression.Parameter(typeof(TIn), "p");
            var bindings = typeof(TOut).GetProperties()
                .Where(t => t.CanWrite && t.GetIndexParameters().Length == 0)
                .Select(t => new { t, s = typeof(TIn).GetProperty(t.Name) })
                .Where(x => x.s != null && x.s.CanRead && x.s.GetIndexParameters().Length == 0 && x.t.PropertyType.IsAssignableFrom(x.s.PropertyType))
                .Select(x => (MemberBinding)Expression.Bind(x.t, Expression.Property(source, x.s)));
            var body = Expression.MemberInit(Expression.New(typeof(TOut)), bindings);
            return Expression.Lambda<Func<TIn, TOut>>(body, source).Compile();
        }

        public static TOut Trans(TIn source)
        {
            return _copy(source);
        }
    }
}
