// Stand-in for the GOLD parser engine (com.calitha.goldparser, not served here): grammar symbols, rules and locations.
using System.Collections.Generic;
using System.Linq;

namespace com.calitha.goldparser
{
    public enum SymbolType { Nonterminal, Terminal, Whitespace, End, CommentStart, CommentEnd, CommentLine, Error }

    public class Symbol
    {
        public Symbol(int id, string name, SymbolType type) { Id = id; Name = name; Type = type; }
        public int Id { get; }
        public string Name { get; }
        public SymbolType Type { get; }
        public override string ToString() => Type == SymbolType.Nonterminal ? "<" + Name + ">" : Name;
    }

    public class SymbolCollection : List<Symbol>
    {
        public override string ToString() => string.Join(" ", this.Select(s => s.ToString()));
    }

    public class Rule
    {
        public Rule(int id, Symbol lhs, Symbol[] rhs) { Id = id; Lhs = lhs; Rhs = rhs; }
        public int Id { get; }
        public Symbol Lhs { get; }
        public Symbol[] Rhs { get; }
        public override string ToString() => Lhs + " ::= " + string.Join(" ", Rhs.Select(s => s.ToString()));
    }

    /// <summary>Zero-based position, line and column of a token in the parsed text.</summary>
    public class Location
    {
        public Location(int position, int lineNr, int columnNr) { Position = position; LineNr = lineNr; ColumnNr = columnNr; }
        public int Position { get; }
        public int LineNr { get; }
        public int ColumnNr { get; }
        public override string ToString() => "(" + (LineNr + 1) + "," + (ColumnNr + 1) + ")";
    }
}
