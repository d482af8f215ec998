namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Defines symbol constants.
    /// </summary>
    public enum SymbolConstants
    {
        /// <summary>
        /// End of file token.
        /// </summary>
        SYMBOL_EOF                                        = 0,

        /// <summary>
        /// Error token.
        /// </summary>
        SYMBOL_ERROR                                      = 1,

        /// <summary>
        /// Comment token.
        /// </summary>
        SYMBOL_COMMENT                                    = 2,

        /// <summary>
        /// New line token.
        /// </summary>
        SYMBOL_NEWLINE                                    = 3,

        /// <summary>
        /// White space token.
        /// </summary>
        SYMBOL_WHITESPACE                                 = 4,

        /// <summary>
        /// Times Div Operator 
        /// </summary>
        SYMBOL_TIMESDIV                                   = 5,

        /// <summary>
        /// Div Times Operator 
        /// </summary>
        SYMBOL_DIVTIMES                                   = 6,

        /// <summary>
        /// Idiv Operator 
        /// </summary>
        SYMBOL_DIVDIV                                     = 7,

        /// <summary>
        /// [MINUS] Unary Minus 交易价格,到期总回报>利润率
        /// </summary>
        SYMBOL_MINUS                                      = 8,

        /// <summary>
        /// [AMP] Logical And 表达式&&表达式
        /// </summary>
        SYMBOL_AMP                                        = 9,

        /// <summary>
        /// [LPAREN] Left Parenthesis EMA(收盘价,12)
        /// </summary>
        SYMBOL_LPAREN                                     = 10,

        /// <summary>
        /// [RPAREN] Right Parenthesis EMA(收盘价,12)
        /// </summary>
        SYMBOL_RPAREN                                     = 11,

        /// <summary>
        /// [TIMES] 表达式*表达式
        /// </summary>
        SYMBOL_TIMES                                      = 12,

        /// <summary>
        /// [COMMA] EMA(收盘价,12)
        /// </summary>
        SYMBOL_COMMA                                      = 13,
        /// <summary>
        /// [DIV] 表达式/表达式
        /// </summary>
        SYMBOL_DIV                                        = 14,

        /// <summary>
        /// [COLON] HHV:=MAX(HIGH,C+MOV(ABS(C-REF(C,1)),12,E))*2.5;
        /// </summary>
        SYMBOL_COLON                                      = 15,

        /// <summary>
        /// [COLONEQ] HHV:=MAX(HIGH,C+MOV(ABS(C-REF(C,1)),12,E))*2.5;
        /// </summary>
        SYMBOL_COLONEQ                                    = 16,

        /// <summary>
        /// [SEMI] HHV:=MAX(HIGH,C+MOV(ABS(C-REF(C,1)),12,E))*2.5;
        /// </summary>
        SYMBOL_SEMI                                       = 17,

        /// <summary>
        /// [LBRACKET] DATAARRAY[上轨线]
        /// </summary>
        SYMBOL_LBRACKET                                   = 18,

        /// <summary>
        /// [RBRACKET] DATAARRAY[上轨线]
        /// </summary>
        SYMBOL_RBRACKET                                   = 19,

        /// <summary>
        /// Brace pair used by the Value rule "LBrace Expression RBrace" as an alternative grouping
        /// to parentheses.
        /// </summary>
        SYMBOL_LBRACE                                     = 20,

        SYMBOL_RBRACE                                     = 21,
        /// <summary>
        /// [PLUS] Unary Plus 表达式+表达式
        /// </summary>
        SYMBOL_PLUS                                       = 22,

        /// <summary>
        /// [LT] Less 表达式<表达式
        /// </summary>
        SYMBOL_LT                                         = 23,

        /// <summary>
        /// [LTEQ] LessThen 表达式<=表达式
        /// </summary>
        SYMBOL_LTEQ                                       = 24,

        /// <summary>
        /// [LTGT] NotEqual 表达式<>表达式
        /// </summary>
        SYMBOL_LTGT                                       = 25,


        /// <summary>
        /// [EQ] Assign 均线描述:收盘价基于当前最新一天价格计算的指数移动平均线;
        /// </summary>
        SYMBOL_EQ                                         = 26,

        /// <summary>
        /// [EQEQ] Equal 函数表达式=函数表达式. HHV(收盘价,10)=收盘价
        /// </summary>
        SYMBOL_EQEQ                                       = 27,

        /// <summary>
        /// [GT] Greater 表达式>表达式
        /// </summary>
        SYMBOL_GT                                         = 28,

        /// <summary>
        /// [GTEQ] GreaterThen 表达式>=表达式
        /// </summary>
        SYMBOL_GTEQ                                       = 29,

        /// <summary>
        /// [AND] Logical And 表达式&&表达式
        /// </summary>
        SYMBOL_AND                                        = 30,

        /// <summary>
        /// 块方法: DrawG,InSql
        /// </summary>
        SYMBOL_BLOCKMETHODS                               = 31,

        /// <summary>
        /// 颜色值: RGB(0,128,128)
        /// </summary>
        SYMBOL_COLORLITERAL                               = 32,

        /// <summary>
        /// 预定义颜色: LIGHTGRAY, 对应#FFFFFFFF
        /// </summary>
        SYMBOL_COLORPREDEFINE                             = 33,

        /// <summary>
        /// 日期关键字: Now(), OpenDate(), CloseDate()
        /// </summary>
        SYMBOL_DATEKEYWORDS                               = 34,

        /// <summary>
        /// Draw方法: DRAWLINE,DRAWVOLUMESTICK, DRAWBAND
        /// </summary>
        SYMBOL_DRAWMETHODS                                = 35,

        /// <summary>
        /// [ELSE] Else
        /// </summary>
        SYMBOL_ELSE                                       = 36,

        /// <summary>
        /// [ID] 变量
        /// </summary>
        SYMBOL_ID                                         = 37,

        /// <summary>
        /// [IF] ELSE
        /// </summary>
        SYMBOL_IF                                         = 38,

        /// <summary>
        /// 指数关键字: 指数收盘价() 指数总手()...
        /// </summary>
        SYMBOL_INDEXKEYWORDS                              = 39,

        /// <summary>
        /// 指标方法: REF, REFXV, SUM, EMA, MACROSS, BARSSINCEN等非引用，通用的计算方法
        /// </summary>
        SYMBOL_INDICATORMETHODS                           = 40,

        /// <summary>
        /// K线相关关键字: 收盘价(), 开盘价(),最高价(),区间时间长()
        /// </summary>
        SYMBOL_KLINEKEYWORDS                              = 41,

        /// <summary>
        /// L2行情关键字
        /// </summary>
        SYMBOL_L2QUOTEKEYWORDS                            = 42,

        /// <summary>
        /// 线宽定义:LINETHICK2, LINETHICK9
        /// </summary>
        SYMBOL_LINETHICKDEFINE                            = 43,

        /// <summary>
        /// 线型定义:LINETYPE0(实线),LINETYPE1(虚线)...
        /// </summary>
        SYMBOL_LINETYPEDEFINE                             = 44,

        /// <summary>
        /// Logical methods category token; its grammar use is not listed among the productions
        /// described here.
        /// </summary>
        SYMBOL_LOGICALMETHODS                             = 45,

        /// <summary>
        /// MathMethods
        /// </summary>
        SYMBOL_MATHMETHODS                                = 46,

        /// <summary>
        /// 数值: -1234.5678或者1234.5678, i.e REF(X,-1234.5678)
        /// </summary>
        SYMBOL_NUMBERLITERAL                              = 47,

        /// <summary>
        /// And Or
        /// </summary>
        SYMBOL_OR                                         = 48,

        /// <summary>
        /// 其他关键字：行走势图关键字
        /// </summary>
        SYMBOL_OTHERKEYWORDS                              = 49,


        /// <summary>
        /// Other methods category token, kept separate from the keyword categories above.
        /// </summary>
        SYMBOL_OTHERMETHODS                               = 50,

        /// <summary>
        /// 行情关键字：收盘价(), 开盘价(), 最高价()...
        /// </summary>
        SYMBOL_QUOTEKEYWORDS                              = 51,

        /// <summary>
        /// 跨周期或者跨品种引用方法：REFX, REFXV
        /// </summary>
        SYMBOL_REFMETHODS                                 = 52,
        /// <summary>
        /// 指标中的Return方法： Return
        /// </summary>
        SYMBOL_RETURN                                     = 53,

        /// <summary>
        /// Statistics methods category token.
        /// </summary>
        SYMBOL_STATISTICSMETHODS                          = 54,

        /// <summary>
        /// 个股属性关键字：个股属性类别(), 个股属性子类(), 个股属性名称()
        /// </summary>
        SYMBOL_STOCKINFOKEYWORDS                          = 55,
        /// <summary>
        /// 字符常量
        /// </summary>
        SYMBOL_STRINGLITERAL                              = 56,

        /// <summary>
        /// &lt;AddExp&gt; ::= &lt;MultExp&gt;<br/>			| AddExp Plus MultExp<br/>			| AddExp Minus MultExp
        /// </summary>
        SYMBOL_ADDEXP                                     = 57,

        /// <summary>
        /// &lt;ArgList&gt; ::= &lt;ArgList&gt; Comma &lt;Argument&gt;<br/>				| &lt;Argument&gt;
        /// </summary>
        SYMBOL_ARGLIST                                    = 58,

        /// <summary>
        /// &lt;ArgListOpt&gt; ::= &lt;ArgList&gt; <br/>			| Empty
        /// </summary>
        SYMBOL_ARGLISTOPT                                 = 59,

        /// <summary>
        /// A single entry of ArgList; ArgListOpt allows the whole list to be empty, so methods may
        /// be called with no arguments.
        /// </summary>
        SYMBOL_ARGUMENT                                   = 60,

        /// <summary>
        /// &lt;ArrayExp&gt; ::= method LParen &lt;ArgListOpt&gt; RParen LBracket Int RBracket<br/>			|  id LBracket Int RBracket
        /// </summary>
        SYMBOL_ARRAYEXP                                   = 61,

        /// <summary>
        /// &lt;BaseStm&gt; ::= id ColonEq &lt;Expression&gt;<br/>				 | id Colon &lt;Expression&gt;<br/>				 | id Eq &lt;Expression&gt;<br/>		         | &lt;METHODExp&gt;<br/>				 | &lt;IfExp&gt;
        /// </summary>
        SYMBOL_BASESTM                                    = 62,

        /// <summary>
        /// &lt;Block&gt; ::= &lt;StmList&gt;
        /// </summary>
        SYMBOL_BLOCK                                      = 63,

        /// <summary>
        /// &lt;ComparisonExp&gt; ::= &lt;AddExp&gt; LT &lt;AddExp&gt;<br/>				| &lt;AddExp&gt; LTGT &lt;AddExp&gt;<br/>				| &lt;AddExp&gt; LTEQ &lt;AddExp&gt;<br/>				| &lt;AddExp&gt; EQEQ &lt;AddExp&gt;<br/>				| &lt;AddExp&gt; GT &lt;AddExp&gt;<br/>				| &lt;AddExp&gt; GTEQ &lt;AddExp&gt;
        /// </summary>
        SYMBOL_COMPARISONEXP                              = 64,

        /// <summary>
        /// &lt;Expression&gt; ::= &lt;ComparisonExp&gt;<br/>				| &lt;ComparisonExp&gt; AND &lt;ComparisonExp&gt;<br/>				| &lt;ComparisonExp&gt; OR &lt;ComparisonExp&gt;
        /// </summary>
        SYMBOL_EXPRESSION                                 = 65,

        /// <summary>
        /// &lt;ExpressionOpt&gt; ::= <br/>			| &lt;Expression&gt;
        /// </summary>
        SYMBOL_EXPRESSIONOPT                              = 66,

        /// <summary>
        /// &lt;KEYMETHODS&gt; ::= L2QUOTEKEYWORDS<br/>				| DATEKEYWORDS<br/>				| QUOTEKEYWORDS<br/>				| INDEXKEYWORDS<br/>				| STOCKINFOKEYWORDS<br/>				| KLINEKEYWORDS<br/>				| OTHERKEYWORDS
        /// </summary>
        SYMBOL_KEYMETHODS                                 = 67,

        /// <summary>
        /// &lt;KEYWORDS&gt; ::= L2QUOTEKEYWORDS<br/>			| DATEKEYWORDS<br/>			| QUOTEKEYWORDS<br/>			| INDEXKEYWORDS<br/>			| STOCKINFOKEYWORDS<br/>			| KLINEKEYWORDS<br/>			| OTHERKEYWORDS
        /// </summary>
        SYMBOL_KEYWORDS                                   = 68,

        /// <summary>
        /// &lt;LineColorDefine&gt; ::= COLORLITERAL<br/>				| COLORPREDEFINE<br/>				| LINETHICKDEFINE<br/>				| LINETYPEDEFINE
        /// </summary>
        SYMBOL_LINECOLORDEFINE                            = 69,

        /// <summary>
        /// &lt;METHODExp&gt; ::= MathMethods LParen &lt;ArgListOpt&gt; RParen<br/>				| Draw LParen &lt;ExpressionOpt&gt; &lt;LineColorDefine&gt; RParen<br/>				| Draw LParen &lt;Expression&gt; &lt;Comma&gt; &lt;Expression&gt; &lt;LineColorDefine&gt; RParen<br/>				| Draw LParen &lt;Expression&gt; &lt;Comma&gt; &lt;Expression&gt; &lt;Comma&gt; &lt;Expression&gt; &lt;LineColorDefine&gt; RParen<br/>				| Draw LParen &lt;Expression&gt; &lt;Comma&gt; &lt;Expression&gt; &lt;Comma&gt; &lt;Expression&gt; &lt;Comma&gt; &lt;Expression&gt; &lt;LineColorDefine&gt; RParen<br/>				| &lt;IndiciatorMethodExp&gt;
        /// </summary>
        SYMBOL_METHODEXP                                  = 70,

        /// <summary>
        /// &lt;ModifiedLinesStm&gt; ::= &lt;STMEXP&gt;<br/>		       | &lt;ADDEXP&gt; &lt;LineColorDefine&gt;
        /// </summary>
        SYMBOL_MODIFIEDLINESTM                            = 71,

        /// <summary>
        /// &lt;MultExp&gt; ::= &lt;NegateExp&gt;<br/>				| &lt;MultExp&gt; IDiv &lt;NegateExp&gt;<br/>				| &lt;MultExp&gt; Div &lt;NegateExp&gt;<br/>				| &lt;MultExp&gt; Times &lt;NegateExp&gt;
        /// </summary>
        SYMBOL_MULTEXP                                    = 72,

        /// <summary>
        /// &lt;NegateExp&gt; ::= &lt;Value&gt;<br/>				| Minus &lt;Value&gt;
        /// </summary>
        SYMBOL_NEGATEEXP                                  = 73,

        /// <summary>
        /// &lt;NormalStm&gt; ::= &lt;BaseStm&gt;<br/>			| &lt;BaseStm&gt; &lt;Expression&gt;
        /// </summary>
        SYMBOL_NORMALSTM                                  = 74,

        /// <summary>
        /// &lt;SimpleIfExp&gt; ::= If LParen &lt;Expression&gt; Comma &lt;THENSTM&gt; RParen
        /// </summary>
        SYMBOL_SIMPLEIFEXP                                = 75,

        /// <summary>
        /// &lt;Statement&gt; ::= &lt;BaseStm&gt; Semi<br/>				| &lt;NormalStm&gt; Semi<br/>				| &lt;STMEXP&gt; Semi
        /// </summary>
        SYMBOL_STATEMENT                                  = 76,

        /// <summary>
        /// &lt;STMEXP&gt; ::= AIPCRETURN<br/>			| Return LParen &lt;Expression&gt; RParen<br/>			| &lt;SimpleIfExp&gt;
        /// </summary>
        SYMBOL_STMEXP                                     = 77,

        /// <summary>
        /// &lt;StmList&gt; ::= &lt;StmList&gt; &lt;Statement&gt;<br/>			| &lt;Statement&gt;
        /// </summary>
        SYMBOL_STMLIST                                    = 78,

        /// <summary>
        /// &lt;THENSTM&gt; ::= &lt;STMEXP&gt;<br/>			| &lt;STMEXP&gt; Comma &lt;STMEXP&gt;
        /// </summary>
        SYMBOL_THENSTM                                    = 79,

        /// <summary>
        /// &lt;Value&gt; ::= &lt;IfExp&gt;<br/>			| &lt;KEYMETHODS&gt;<br/>			| Id<br/>			| Int<br/>		       | Float<br/>			| KlineKeyword<br/>			| &lt;ArrayExp&gt;<br/>			| StringLiteral<br/>			| LParen &lt;Expression&gt; RParen<br/>			| LBrace &lt;Expression&gt; RBrace
        /// </summary>
        SYMBOL_VALUE                                      = 80,
    }
}
