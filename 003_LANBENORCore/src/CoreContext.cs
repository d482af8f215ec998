/*
 * Process-wide static client state: a shared stopwatch, the session token, a quote level that
 * notifies registered callbacks when it changes, and a replaceable table of named numbers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using LANBENOR.Utility;

namespace LANBENOR.Core
{
    public static class CoreContext
    {
        public static Stopwatch GlobalStopwatch = new Stopwatch();
        private static QuoteLevel quoteLevel; 
        private static string token;
        private static WeakEventCache<QuoteLevelEventArgs> quoteLevelChangedCache = new WeakEventCache<QuoteLevelEventArgs>();
        /// <summary>
        /// Starts with three text keys mapped to 3, 10 and 1. The property at the end of the class
        /// can swap in a whole new dictionary.
        /// </summary>
        private static Dictionary<string, double> bullBearFormulaValue = new Dictionary<string, double>()
        {
            { "3日",3},
            { "10日",10},
            { "宏观",1}
        };

        public static QuoteLevel QuoteLevel
        {
            get { return quoteLevel; }
            set
            {
                // Assigning the current value again does nothing. Only a real change raises the
                // event, and the old level is captured first so the args carry both values.
                if (quoteLevel != value)
                {
                    QuoteLevel oldLevel = quoteLevel;
                    quoteLevel = value;
               
                    quoteLevelChangedCache?.Invoke(new QuoteLevelEventArgs(oldLevel, value));
                }
            }
        }

        /// <summary>
        /// Read on every outgoing request packet. When IsNull() holds for it, an empty string is
        /// sent instead.
        /// </summary>
        public static string Token { get => token; set => token = value; }

        public static bool RegisterQuoteLevelChanged(Action<QuoteLevelEventArgs> callBack, Object recipient)
        {
            return quoteLevelChangedCache.Register(callBack, recipient);
        }

        public static void UnRegisterQuoteLevelChanged(Action<QuoteLevelEventArgs> callBack, Object recipient)
        {
            quoteLevelChangedCache.UnRegister(callBack, recipient);
        }
        public static Dictionary<string, double> BullBearFormulaValue { get => bullBearFormulaValue; set => bullBearFormulaValue = value; }
    }
}
