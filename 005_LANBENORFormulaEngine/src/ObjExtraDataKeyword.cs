/*
 * Reads one named per-bar property from each source item. The keyword text is parsed on first use
 * into EnumExtraDataKeyword, and an unknown name throws. HandleData copies each source bar into a
 * new StockItem and replaces its Value with that bar's property. The flag from the constructor
 * only records whether the keyword came in as a KLine keyword.
 */
using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public class ObjExtraDataKeyword : ValueString, IExpHandleData<List<StockItem>>, IBusiness
    {
        public ObjExtraDataKeyword(string value, FormulaParser parser, bool isKLineKeyword = false)
            : base(value, parser)
        {
            IsKLineKeyword = isKLineKeyword;
        }

        /// <summary>
        /// Gets if KLine keyword
        /// </summary>
        public bool IsKLineKeyword { get; set; }

        public override string ExpName
        {
            get
            {
                return "EDKeyword";
            }
        }

        public override string GetContent()
        {
            return this.TextValue;
        }

        private EnumExtraDataKeyword _keyword;

        /// <summary>
        /// Get the keyword
        /// </summary>
        public EnumExtraDataKeyword Keyword
        {
            get
            {
                // None doubles as "not parsed yet", so the text is parsed the first time Keyword
                // is read and the field serves as the cache.
                if (_keyword == EnumExtraDataKeyword.None)
                {
                    // The match is exact and case-sensitive, with no upper-casing of the text.
                    if (Enum.TryParse<EnumExtraDataKeyword>(this.TextValue, out this._keyword))
                    {
                        return _keyword;
                    }
                    else
                    {
                        throw new Exception("The extra data keyword " + this.TextValue + " is not exist.");
                    }
                }
                return _keyword;
            }
        }

        /// <summary>
        /// Passes straight through to the base value.
        /// </summary>
        public override double InternalValue
        {
            get
            {
                return base.InternalValue;
            }
            set
            {
                base.InternalValue = value;
            }
        }

        private string _internalStringValue;
        /// <summary>
        /// Used for internal cache
        /// </summary>
        public string InternalStringValue
        {
            get
            {
                return _internalStringValue;
            }
            set
            {
                _internalStringValue = value;
            }
        }


        /// <summary>
        /// The loop runs to _sourceCount, not to sources.Count, so sources must hold at least that
        /// many items.
        /// </summary>
        public List<StockItem> HandleData(List<StockItem> sources)
        {
            List<StockItem> result = new List<StockItem>(this._sourceCount);
            for (int i = 0; i < this._sourceCount; i++)
            {
                StockItem item = new StockItem();
                item.SetValue(sources[i]);

                // Keyword is read for each bar, so an unknown name throws on the first bar, before
                // any result is returned.
                item.Value= sources[i].GetPropertyValue(this.Keyword);

                result.Add(item);
            }
            return result;
        }
    }
}
