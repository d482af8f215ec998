// Part of the AvalonEdit stand-in (ICSharpCode.AvalonEdit, not served): a highlighting made of keyword lists, each
// keyword with the colour it is shown in; keywords of rule sets that ignore case match in any case.
using System;
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    internal sealed class KeywordHighlightingDefinition : IHighlightingDefinition
    {
        private readonly Dictionary<string, HighlightingColor> _exact = new Dictionary<string, HighlightingColor>(StringComparer.Ordinal);
        private readonly Dictionary<string, HighlightingColor> _anyCase = new Dictionary<string, HighlightingColor>(StringComparer.OrdinalIgnoreCase);

        public KeywordHighlightingDefinition(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void Add(string word, HighlightingColor color, bool ignoreCase)
        {
            (ignoreCase ? _anyCase : _exact)[word] = color;
        }

        public HighlightingColor GetColor(string word)
        {
            if (_exact.TryGetValue(word, out var color) || _anyCase.TryGetValue(word, out color))
                return color;
            return null;
        }
    }
}
