/*
 * Base for single-argument nodes. The key content is the argument's own key, and AnalyzeArguments
 * evaluates the argument unless it is a K-line keyword or a constant value. Calculate maps one
 * input to one output, identity by default, for subclasses to override per element.
 */
using LANBENOR.Model;
namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpUnaryBase<T> : BaseExp<T>, IExpUnaryBase
    {
        #region Public Constructors

        public BaseExpUnaryBase(IExpBase left, FormulaParser parser) : base(left, parser)
        {
        }

        #endregion

        #region IExpBaseUniqueKey Members

        public override string GetContent()
        {
            return Left.ExpUniqueKey;
        }

        #endregion

        #region IExpBaseAnalyze Members

        public override void AnalyzeArguments()
        {
            // An ObjId is a BaseValue but is excluded from the skip, so identifiers are still
            // evaluated. A null Left passes through the null-conditional call below.
            if (Left != null)
                if ((Left is ObjExtraDataKeyword && ((ObjExtraDataKeyword)Left).IsKLineKeyword) ||
                    (Left is BaseValue && !(Left is ObjId)))
                {
                    return;
                }
            Left?.BaseHandleData(_sourceBackup);
        }

        #endregion


        /// <summary>
        /// 计算数据
        /// </summary>
        /// <param name="value">一元运算符的value</param>
        /// <returns>返回double类型数据</returns>
        public virtual double Calculate(double value)
        {
            return value;
        }

        protected override void Dispose(bool disposing)
        {
            Left?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The argument is reset before this node, so a new evaluation does not reuse the child's
        /// handled state.
        /// </summary>
        public override void ResetCache()
        {
            Left?.ResetCache();
            base.ResetCache();
        }
    }
}
