/*
 * Builds one text line for the event log from a tag and an ordered list of name and value pairs.
 * The calls can be chained.
 */
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Builds one event-log line: the tag, then name=value pairs.
    /// </summary>
    public class EventLogBuilder
    {
        private string _tag = string.Empty;
        private readonly List<KeyValuePair<string, string>> _parameters = new List<KeyValuePair<string, string>>();

        public EventLogBuilder SetTag(string tag)
        {
            // A null tag becomes empty, so Build never starts with the text "null".
            _tag = tag ?? string.Empty;
            return this;
        }

        public EventLogBuilder AddParameters(string name, string value)
        {
            _parameters.Add(new KeyValuePair<string, string>(name, value));
            return this;
        }

        public string Build()
        {
            // Example: SetTag("open").AddParameters("id", "5") builds "open id=5". Parameters are
            // never cleared, so calling Build again repeats all of them, and a null value gives
            // "id=".
            return _tag + string.Concat(_parameters.Select(p => " " + p.Key + "=" + p.Value));
        }
    }
}
