/*
 * A SetMemberBinder that can be built directly with a member name at run time, with case-sensitive
 * matching.
 */
using System.Dynamic;
using System.Linq.Expressions;

namespace LANBENOR.Model.ComponetModel
{
    /// <summary>
    /// 按名称给动态行情（MDynamicQuote）设置成员的绑定器
    /// </summary>
    public class SetPropertyBinder : SetMemberBinder
    {
        public SetPropertyBinder(string name) : base(name, false)
        {
        }

        public override DynamicMetaObject FallbackSetMember(DynamicMetaObject target, DynamicMetaObject value, DynamicMetaObject errorSuggestion)
        {
            // When the target cannot handle the set, this uses the supplied error suggestion, or
            // builds an expression that throws MissingMemberException naming the target type and
            // member. That expression is restricted to the target's runtime type.
            return errorSuggestion ?? new DynamicMetaObject(
                Expression.Throw(Expression.Constant(new System.MissingMemberException(target.LimitType.Name, Name)), typeof(object)),
                BindingRestrictions.GetTypeRestriction(target.Expression, target.LimitType));
        }
    }
}
