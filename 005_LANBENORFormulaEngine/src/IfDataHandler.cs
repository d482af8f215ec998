using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Holds the three operands of an if-expression, keyed by its content, plus the result once it
    /// has been handled.
    /// </summary>
    public class IfDataHandler
    {
        public IfDataHandler(string key, IExpBase original, IExpBase center, IExpBase right)
        {
            // Key can only be set here; the operands and Result stay writable afterwards.
            Key = key;

            OriginalSource = original;
            Center = center;
            Right = right;
        }

        private string _key;

        /// <summary>
        /// Get the key ( Content of if-expression)
        /// </summary>
        public string Key { get { return _key; } private set { _key = value; } }

        private IExpBase _originalSource;

        /// <summary>
        /// Get/Set the parameter(original source) of handler
        /// </summary>
        public IExpBase OriginalSource { get { return _originalSource; } set { _originalSource = value; } }

        private IExpBase _center;

        /// <summary>
        /// Get/Set the center of 'if' expression
        /// </summary>
        public IExpBase Center { get { return _center; } set { _center = value; } }

        private IExpBase _right;

        /// <summary>
        /// Get/Set the right of 'if' expression
        /// </summary>
        public IExpBase Right { get { return _right; } set { _right = value; } }

        /// <summary>
        /// Stays null until some handler assigns it.
        /// </summary>
        private IExpBase _result;

        /// <summary>
        /// Gets the result of handling
        /// </summary>
        public IExpBase Result { get { return _result; } set { _result = value; } }
    }

}
