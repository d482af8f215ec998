// Stand-in for the GOLD parser engine (com.calitha.goldparser, not served here): tokenizes the input with the
// grammar's terminals (longest match; at the same length a word beats a pattern, a pattern beats the identifier, then the lower id wins) and runs
// the LALR(1) tables that CGTReader built.
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.calitha.goldparser
{
    public class LALRParser
    {
        /// <summary>Whether a reduction keeps its child tokens (no user objects are made here, so NoUserObject keeps them).</summary>
        public enum StoreTokensMode { Always, NoUserObject, Never }

        private readonly CGTReader _grammar;
        private string _input;
        private int _pos, _line, _col;

        internal LALRParser(CGTReader grammar)
        {
            _grammar = grammar;
            TrimReductions = true;
            StoreTokens = StoreTokensMode.NoUserObject;
        }

        /// <summary>When set, a rule whose right-hand side is a single nonterminal makes no token of its own.</summary>
        public bool TrimReductions { get; set; }
        public StoreTokensMode StoreTokens { get; set; }
        public event TokenErrorHandler OnTokenError;
        public event ParseErrorHandler OnParseError;

        /// <summary>Parses the text; returns the start symbol's token, or null after an error no handler continued.</summary>
        public NonterminalToken Parse(string input)
        {
            _input = input ?? string.Empty; _pos = _line = _col = 0;
            var states = new Stack<int>(); var tokens = new Stack<Token>();
            states.Push(0);
            TerminalToken tok = NextToken();
            while (true)
            {
                if (tok == null) return null;
                int action;
                if (!_grammar.Actions[states.Peek()].TryGetValue(tok.Symbol.Id, out action))
                {
                    var expected = new SymbolCollection();
                    expected.AddRange(_grammar.Actions[states.Peek()].Keys.OrderBy(k => k).Select(k => _grammar.Symbols[k]));
                    var args = new ParseErrorEventArgs(tok, expected);
                    OnParseError?.Invoke(this, args);
                    if (!args.Continue || tok.Symbol == _grammar.Eof) return null;
                    tok = NextToken();
                    continue;
                }
                if (action == int.MaxValue) return tokens.Peek() as NonterminalToken;
                if (action > 0)
                {
                    states.Push(action - 1); tokens.Push(tok);
                    tok = NextToken();
                    continue;
                }
                Rule rule = _grammar.Rules[-action - 1];
                var children = new Token[rule.Rhs.Length];
                for (int i = children.Length - 1; i >= 0; i--) { states.Pop(); children[i] = tokens.Pop(); }
                Token result = TrimReductions && children.Length == 1 && rule.Rhs[0].Type == SymbolType.Nonterminal
                    ? children[0]
                    : new NonterminalToken(rule, StoreTokens == StoreTokensMode.Never ? new Token[0] : children);
                states.Push(_grammar.Gotos[states.Peek()][rule.Lhs.Id]);
                tokens.Push(result);
            }
        }

        private TerminalToken NextToken()
        {
            while (true)
            {
                var location = new Location(_pos, _line, _col);
                if (_pos >= _input.Length) return new TerminalToken(_grammar.Eof, string.Empty, location);
                Symbol best = null; int bestLen = 0; bool bestWord = false;
                var comparison = _grammar.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
                foreach (var w in _grammar.Words)
                {
                    if (w.Key.Length < bestLen) break; // longest words come first
                    if (w.Key.Length <= _input.Length - _pos && string.Compare(_input, _pos, w.Key, 0, w.Key.Length, comparison) == 0
                        && (w.Key.Length > bestLen || w.Value.Id < best.Id))
                    { best = w.Value; bestLen = w.Key.Length; bestWord = true; }
                }
                foreach (var p in _grammar.Patterns)
                {
                    var m = p.Key.Match(_input, _pos);
                    if (!m.Success || m.Length == 0) continue;
                    if (m.Length > bestLen || (m.Length == bestLen && !bestWord && (best == _grammar.Identifier || (p.Value != _grammar.Identifier && p.Value.Id < best.Id))))
                    { best = p.Value; bestLen = m.Length; bestWord = false; }
                }
                string marker = null;
                foreach (var c in new[] { _grammar.CommentStart, _grammar.CommentLine })
                    if (c != null && c.Name.Length >= bestLen && string.Compare(_input, _pos, c.Name, 0, c.Name.Length, StringComparison.Ordinal) == 0)
                    { marker = c.Name; best = c; bestLen = c.Name.Length; }
                if (best == null)
                {
                    var bad = new TerminalToken(_grammar.Error, _input.Substring(_pos, 1), location);
                    var args = new TokenErrorEventArgs(bad);
                    OnTokenError?.Invoke(this, args);
                    if (!args.Continue) return null;
                    Advance(1);
                    continue;
                }
                if (marker != null)
                {
                    // A block comment runs to its end marker, a line comment to the end of the line.
                    string end = best == _grammar.CommentStart ? _grammar.CommentEnd?.Name : "\n";
                    int stop = _input.IndexOf(end, _pos + bestLen, StringComparison.Ordinal);
                    Advance(stop < 0 ? _input.Length - _pos : stop + (best == _grammar.CommentStart ? end.Length : 0) - _pos);
                    continue;
                }
                string text = _input.Substring(_pos, bestLen);
                Advance(bestLen);
                if (best.Type == SymbolType.Whitespace) continue;
                return new TerminalToken(best, text, location);
            }
        }

        private void Advance(int count)
        {
            for (int i = 0; i < count; i++, _pos++)
            {
                if (_input[_pos] == '\n') { _line++; _col = 0; } else _col++;
            }
        }
    }
}
