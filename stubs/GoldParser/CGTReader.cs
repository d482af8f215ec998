// Stand-in for the GOLD parser engine (com.calitha.goldparser, not served here). CGTReader reads a grammar in plain
// text (not GOLD's binary .cgt tables) and builds from it the tokenizer and the LALR(1) tables the parsers share.
// Lines: "casesensitive true|false", "start <Name>", "symbol <id> <name> <kind> [definition]", "rule <id> <Lhs> ::= <rhs...>";
// kinds: eof, error, comment, noise <regex>, commentstart, commentend, commentline, words <w1 w2 ...>, regex <regex>,
// identifier <regex> (a pattern that loses ties), nonterminal. Lines starting with '#' are comments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace com.calitha.goldparser
{
    public class CGTReader
    {
        internal readonly Dictionary<int, Symbol> Symbols = new Dictionary<int, Symbol>();
        internal readonly List<Rule> Rules = new List<Rule>();
        internal Symbol Start, Eof, Error, CommentStart, CommentEnd, CommentLine;
        internal bool CaseSensitive;
        /// <summary>The pattern that loses every tie of the same length (names).</summary>
        internal Symbol Identifier;
        internal readonly List<KeyValuePair<string, Symbol>> Words = new List<KeyValuePair<string, Symbol>>();
        internal readonly List<KeyValuePair<Regex, Symbol>> Patterns = new List<KeyValuePair<Regex, Symbol>>();
        /// <summary>Per state: terminal id to action (shift n = n + 1, reduce rule index r = -(r + 1), accept = int.MaxValue).</summary>
        internal List<Dictionary<int, int>> Actions;
        internal List<Dictionary<int, int>> Gotos;

        public CGTReader(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            using (var reader = new StreamReader(stream)) Read(reader.ReadToEnd());
            LalrBuilder.Build(this);
        }

        public LALRParser CreateNewParser() => new LALRParser(this);

        private void Read(string text)
        {
            var byName = new Dictionary<string, Symbol>();
            var ruleLines = new List<string[]>();
            string startName = null;
            foreach (var raw in text.Split('\n'))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                var parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                switch (parts[0])
                {
                    case "casesensitive": CaseSensitive = bool.Parse(parts[1]); break;
                    case "start": startName = parts[1]; break;
                    case "rule": ruleLines.Add(parts); break;
                    case "symbol":
                        var sym = ReadSymbol(line, parts);
                        Symbols.Add(sym.Id, sym);
                        byName.Add(sym.Name, sym);
                        break;
                    default: throw new InvalidDataException("Unknown grammar line: " + line);
                }
            }
            var options = CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase;
            for (int i = 0; i < Patterns.Count; i++)
                Patterns[i] = new KeyValuePair<Regex, Symbol>(new Regex(Patterns[i].Key.ToString(), options | RegexOptions.CultureInvariant), Patterns[i].Value);
            Words.Sort((a, b) => b.Key.Length.CompareTo(a.Key.Length));
            foreach (var parts in ruleLines)
            {
                if (parts.Length < 4 || parts[3] != "::=") throw new InvalidDataException("Bad rule: " + string.Join(" ", parts));
                var rhs = parts.Skip(4).Select(n => Lookup(byName, n)).ToArray();
                Rules.Add(new Rule(int.Parse(parts[1]), Lookup(byName, parts[2]), rhs));
            }
            Start = Lookup(byName, startName ?? throw new InvalidDataException("No start symbol"));
            Eof = Eof ?? throw new InvalidDataException("No eof symbol");
        }

        private static Symbol Lookup(Dictionary<string, Symbol> byName, string name)
        {
            Symbol s;
            if (!byName.TryGetValue(name, out s)) throw new InvalidDataException("Unknown symbol " + name);
            return s;
        }

        private Symbol ReadSymbol(string line, string[] parts)
        {
            int id = int.Parse(parts[1]);
            string name = parts[2], kind = parts[3];
            // The definition is the rest of the line after the kind word.
            var five = line.Split(new[] { ' ', '\t' }, 5, StringSplitOptions.RemoveEmptyEntries);
            string def = five.Length > 4 ? five[4].Trim() : string.Empty;
            Symbol sym;
            switch (kind)
            {
                case "nonterminal": return new Symbol(id, name, SymbolType.Nonterminal);
                case "eof": return Eof = new Symbol(id, name, SymbolType.End);
                case "error": return Error = new Symbol(id, name, SymbolType.Error);
                case "comment": return new Symbol(id, name, SymbolType.Whitespace);
                case "commentstart": return CommentStart = new Symbol(id, name, SymbolType.CommentStart);
                case "commentend": return CommentEnd = new Symbol(id, name, SymbolType.CommentEnd);
                case "commentline": return CommentLine = new Symbol(id, name, SymbolType.CommentLine);
                case "noise":
                    sym = new Symbol(id, name, SymbolType.Whitespace);
                    Patterns.Add(new KeyValuePair<Regex, Symbol>(new Regex(@"\G(?:" + def + ")"), sym));
                    return sym;
                case "regex":
                case "identifier":
                    sym = new Symbol(id, name, SymbolType.Terminal);
                    if (kind == "identifier") Identifier = sym;
                    Patterns.Add(new KeyValuePair<Regex, Symbol>(new Regex(@"\G(?:" + def + ")"), sym));
                    return sym;
                case "words":
                    sym = new Symbol(id, name, SymbolType.Terminal);
                    foreach (var w in def.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                        Words.Add(new KeyValuePair<string, Symbol>(w, sym));
                    return sym;
                default: throw new InvalidDataException("Unknown symbol kind: " + line);
            }
        }
    }
}
