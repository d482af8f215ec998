// Stand-in for the GOLD parser engine (com.calitha.goldparser, not served here): the parse tree tokens.
namespace com.calitha.goldparser
{
    public abstract class Token
    {
    }

    public class TerminalToken : Token
    {
        public TerminalToken(Symbol symbol, string text, Location location) { Symbol = symbol; Text = text; Location = location; }
        public Symbol Symbol { get; }
        public string Text { get; }
        public Location Location { get; }
        public override string ToString() => Text;
    }

    public class NonterminalToken : Token
    {
        public NonterminalToken(Rule rule, Token[] tokens) { Rule = rule; Tokens = tokens; }
        public Rule Rule { get; }
        public Token[] Tokens { get; }
        public override string ToString() => Rule.Lhs.ToString();
    }

    public class TokenErrorEventArgs : System.EventArgs
    {
        public TokenErrorEventArgs(TerminalToken token) { Token = token; }
        public TerminalToken Token { get; }
        /// <summary>Set by a handler to skip the bad character and go on.</summary>
        public bool Continue { get; set; }
    }

    public class ParseErrorEventArgs : System.EventArgs
    {
        public ParseErrorEventArgs(TerminalToken unexpectedToken, SymbolCollection expectedTokens) { UnexpectedToken = unexpectedToken; ExpectedTokens = expectedTokens; }
        public TerminalToken UnexpectedToken { get; }
        public SymbolCollection ExpectedTokens { get; }
        /// <summary>Set by a handler to drop the unexpected token and go on.</summary>
        public bool Continue { get; set; }
    }

    public delegate void TokenErrorHandler(LALRParser parser, TokenErrorEventArgs args);
    public delegate void ParseErrorHandler(LALRParser parser, ParseErrorEventArgs args);
}
