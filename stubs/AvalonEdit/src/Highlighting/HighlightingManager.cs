// Stand-in for AvalonEdit's HighlightingManager (ICSharpCode.AvalonEdit, not served): the registered highlightings.
using System;
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public class HighlightingManager : IHighlightingDefinitionReferenceResolver
    {
        private readonly Dictionary<string, IHighlightingDefinition> _byName = new Dictionary<string, IHighlightingDefinition>();
        private readonly Dictionary<string, IHighlightingDefinition> _byExtension = new Dictionary<string, IHighlightingDefinition>(StringComparer.OrdinalIgnoreCase);

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        /// <summary>
        /// Registered highlightings can't be read back in this stub; AvalonEdit offers
        /// GetDefinition and GetDefinitionByExtension.
        /// </summary>
        public void RegisterHighlighting(string name, string[] extensions, IHighlightingDefinition highlighting)
        {
            lock (_byName)
            {
                _byName[name] = highlighting;
                foreach (var extension in extensions ?? new string[0])
                    _byExtension[extension] = highlighting;
            }
        }
    }
}
