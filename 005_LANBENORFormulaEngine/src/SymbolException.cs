/*
 * A serializable Exception subclass that adds no members of its own and offers the usual message,
 * inner-exception and serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace LANBENOR.FormulaEngine
{
    [Serializable]
    public class SymbolException : Exception
    {
        public SymbolException(string message)
            : base(message)
        {

        }

        public SymbolException(string message, Exception inner)
            : base(message, inner)
        {

        }

        /// <summary>
        /// Used by the runtime when the exception is deserialized.
        /// </summary>
        protected SymbolException(SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
