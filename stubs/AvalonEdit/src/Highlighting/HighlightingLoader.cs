// Stand-in for AvalonEdit's HighlightingLoader (ICSharpCode.AvalonEdit, not served): reads an .xshd syntax definition
// (its colours, rule sets and keyword lists; other rules are skipped) and makes a keyword highlighting of it.
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public static class HighlightingLoader
    {
        public static XshdSyntaxDefinition LoadXshd(XmlReader reader)
        {
            var root = XDocument.Load(reader).Root;
            var definition = new XshdSyntaxDefinition { Name = (string)root.Attribute("name") };
            foreach (var element in root.Elements())
            {
                if (element.Name.LocalName == "Color")
                    definition.Elements.Add(new XshdColor { Name = (string)element.Attribute("name") });
                else if (element.Name.LocalName == "RuleSet")
                    definition.Elements.Add(ReadRuleSet(element));
            }
            return definition;
        }

        private static XshdRuleSet ReadRuleSet(XElement element)
        {
            var ruleSet = new XshdRuleSet { Name = (string)element.Attribute("name"), IgnoreCase = (bool?)element.Attribute("ignoreCase") };
            foreach (var keywordsElement in element.Elements().Where(e => e.Name.LocalName == "Keywords"))
            {
                var keywords = new XshdKeywords { ColorReference = new XshdReference<XshdColor>(null, (string)keywordsElement.Attribute("color")) };
                foreach (var word in keywordsElement.Elements().Where(e => e.Name.LocalName == "Word"))
                    keywords.Words.Add(word.Value);
                ruleSet.Elements.Add(keywords);
            }
            return ruleSet;
        }

        /// <summary>
        /// The resolver argument is never used, and each keyword colour gets only the referenced
        /// name, with no brush or font; AvalonEdit's loader resolves colour references, copies the
        /// Color element's settings and throws when a named colour is missing.
        /// </summary>
        public static IHighlightingDefinition Load(XshdSyntaxDefinition syntaxDefinition, IHighlightingDefinitionReferenceResolver resolver)
        {
            var definition = new KeywordHighlightingDefinition(syntaxDefinition.Name);
            foreach (var ruleSet in syntaxDefinition.Elements.OfType<XshdRuleSet>())
            {
                foreach (var keywordList in ruleSet.Elements.OfType<XshdKeywords>())
                {
                    var color = new HighlightingColor { Name = keywordList.ColorReference.ReferencedElement };
                    foreach (var word in keywordList.Words)
                        definition.Add(word, color, ruleSet.IgnoreCase == true);
                }
            }
            return definition;
        }
    }
}
