/*
 * VBA grammar of LanneVel.Core (VBA 7 modules as the VBE exports them: .bas, .cls, .frm).
 *
 * The rule names are those of Generated/IVBAListener.cs, which the code of LanneVel.Core and
 * LanneVel.SemanticAnalysis walks. Token numbers are fixed: VBATokenContext and
 * VBARenameValidator hard-code them (punctuation literals 1-8, keywords 9-185 in alphabetical
 * order, operators 186-204, GUIDLITERAL 205, then STRINGLITERAL 206 ... IDENTIFIER 220).
 * Adding, removing or moving a lexer rule or the first use of a punctuation literal renumbers
 * them.
 *
 * Whitespace and line continuations go to the hidden channel; comments and line ends stay
 * on the default channel, so every character of the source is in some token.
 *
 * Regenerate the C# code with antlr-ng 1.0.10 from LanneVel.Core, then keep only the parser,
 * the lexer and the visitor interface (the listener and base classes in Generated/ stay as they
 * are):
 *   npx --yes antlr-ng@1.0.10 -Dlanguage=CSharp --package LanneVel.Core.Generated -v true -l true -o obj/antlr src/Grammar/VBA.g4
 *   cp obj/antlr/VBAParser.cs obj/antlr/VBALexer.cs src/Generated/
 *   cp obj/antlr/VBAVisitor.cs src/Generated/IVBAVisitor.cs
 */
grammar VBA;

options {
    caseInsensitive = true;
}

@parser::members {
	// Whitespace is hidden, but VBA reads "Debug.Print .Name" as a call of Debug.Print with the
	// With-block member .Name as its argument, and "Debug.Print.Name" as a call of Name. These
	// helpers look at the raw token stream: a '.' or '!' right after the previous token (or
	// after a line continuation) continues a member chain, one after a blank does not.

	private bool IsAttached(IToken token)
	{
		if (token.TokenIndex <= 0) return false;
		IToken previous = TokenStream.Get(token.TokenIndex - 1);
		return previous.Type != WS || previous.Text.IndexOf('_') >= 0;
	}

	private static bool IsMemberAccessor(int type) => type == T__3 || type == T__4;

	// Keywords are the token types from ACCESS to XOR.
	private static bool IsNameStart(int type) => type == IDENTIFIER || (type >= ACCESS && type <= XOR);

	// Returns the lookahead position just past the chain segment that starts at LT(k): an
	// optional '.'/'!', a name, an attached type hint and attached argument lists.
	private int SkipChainSegment(int k)
	{
		if (IsMemberAccessor(TokenStream.LA(k))) k++;
		k++;
		int hint = TokenStream.LA(k);
		if ((hint == T__2 || hint == T__5 || hint == T__6 || hint == T__7 || hint == AMPERSAND
				|| (hint == T__4 && !IsNameStart(TokenStream.LA(k + 1))))
			&& IsAttached(TokenStream.LT(k)))
		{
			k++;
		}
		while (TokenStream.LA(k) == LPAREN && IsAttached(TokenStream.LT(k)))
		{
			int depth = 0;
			do
			{
				int type = TokenStream.LA(k);
				if (type == LPAREN) depth++;
				else if (type == RPAREN) depth--;
				else if (type == NEWLINE || type == TokenConstants.EOF) return k;
				k++;
			}
			while (depth > 0);
		}
		return k;
	}

	private bool ContinuesChain(int k) =>
		IsMemberAccessor(TokenStream.LA(k)) && IsAttached(TokenStream.LT(k)) && IsNameStart(TokenStream.LA(k + 1));

	// Number of segments of the member chain that starts at LT(1): "a.b(1).c" has three.
	private int ChainSegmentCount()
	{
		int k = SkipChainSegment(1);
		int count = 1;
		while (ContinuesChain(k))
		{
			k = SkipChainSegment(k);
			count++;
		}
		return count;
	}

	// A statement "a.b x" calls member b; "a x" and "a .b" call a.
	private bool IsChainStart() => IsMemberAccessor(TokenStream.LA(1)) || ChainSegmentCount() >= 2;

	private bool HasCallQualifier() => ChainSegmentCount() >= 2;

	// The qualifier of a member call statement is its chain without the last segment.
	private static bool IsCallQualifier(RuleContext context) =>
		context is ImplicitCallStmt_InStmtContext
		&& (context.Parent is ICS_B_MemberProcedureCallContext || context.Parent is ECS_MemberProcedureCallContext);

	private bool QualifierHasMembers() => IsMemberAccessor(TokenStream.LA(1)) || ChainSegmentCount() >= 3;

	// These two take the rule context, which makes them context dependent: ANTLR evaluates them only
	// when it chooses the alternative of implicitCallStmt_InStmt itself, not in the decisions around it.
	private bool MembersCallAllowed(RuleContext context) =>
		IsCallQualifier(context) ? QualifierHasMembers() : IsChainStart();

	private bool SimpleCallAllowed(RuleContext context) => !MembersCallAllowed(context);

	private bool MoreMembersAllowed() =>
		!(Context is ICS_S_MembersCallContext && IsCallQualifier(Context.Parent)) || ContinuesChain(SkipChainSegment(1));

	// "TypeOf x Is T": the Is belongs to TypeOf, not to a comparison.
	private bool NotTypeOfOperand() => !(Context is ValueStmtContext && Context.Parent is TypeOfStmtContext);
}

// ---------------------------------------------------------------------------------------------
// Module
// ---------------------------------------------------------------------------------------------

startRule
    : module EOF
    ;

// Every section ends with a line end, or with the end of the file (code taken from the VBE
// has no line end after its last line).
module
    : endOfStatement
      (moduleHeader blockStmtSeparator)?
      moduleConfig?
      moduleAttributes?
      moduleDeclarations?
      moduleBody?
    ;

moduleHeader
    : VERSION (DOUBLELITERAL | SHORTLITERAL | INTEGERLITERAL) CLASS?
    ;

// BEGIN ... END of a .cls file, and the (nested) Begin {guid} Name ... End blocks of a .frm file.
moduleConfig
    : BEGIN (GUIDLITERAL ambiguousIdentifier | complexType ambiguousIdentifier?)? blockStmtSeparator
      moduleConfigElement*
      END (blockStmtSeparator | EOF)
    ;

moduleConfigElement
    : ambiguousIdentifier (LPAREN valueStmt RPAREN)? EQ typeHint? valueStmt (COLON valueStmt)? blockStmtSeparator
    | moduleConfig
    ;

moduleAttributes
    : attributeStmt (blockStmtSeparator attributeStmt)* (blockStmtSeparator | EOF)
    ;

moduleDeclarations
    : moduleDeclarationsElement (blockStmtSeparator moduleDeclarationsElement)* (blockStmtSeparator | EOF)
    ;

optionBaseStmt
    : OPTION_BASE SHORTLITERAL
    ;

optionCompareStmt
    : OPTION_COMPARE (BINARY | TEXT | DATABASE)
    ;

optionExplicitStmt
    : OPTION_EXPLICIT
    ;

optionPrivateModuleStmt
    : OPTION_PRIVATE_MODULE
    ;

moduleDeclarationsElement
    : optionBaseStmt
    | optionCompareStmt
    | optionExplicitStmt
    | optionPrivateModuleStmt
    | declareStmt
    | enumerationStmt
    | eventStmt
    | constStmt
    | implementsStmt
    | variableStmt
    | typeStmt
    | deftypeStmt
    | macroStmt
    | attributeStmt
    ;

macroStmt
    : macroConstStmt
    | macroIfThenElseStmt
    ;

moduleBody
    : moduleBodyElement (blockStmtSeparator moduleBodyElement)* (blockStmtSeparator | EOF)
    ;

moduleBodyElement
    : functionStmt
    | propertyGetStmt
    | propertySetStmt
    | propertyLetStmt
    | subStmt
    | macroStmt
    | attributeStmt
    ;

attributeStmt
    : ATTRIBUTE implicitCallStmt_InStmt EQ valueStmt (',' valueStmt)*
    ;

// ---------------------------------------------------------------------------------------------
// Statements
// ---------------------------------------------------------------------------------------------

block
    : (blockStmt blockStmtSeparator)+
    ;

blockStmtSeparator
    : (endOfLine | COLON)+
    ;

// Statements that start with a keyword come before letStmt and implicitCallStmt_InBlock: where a
// keyword that can also be a name begins the line ("Close #1", "Date = d"), the statement wins.
blockStmt
    : lineLabel blockStmt?
    | lineNumber blockStmt?
    | appactivateStmt
    | attributeStmt
    | beepStmt
    | chdirStmt
    | chdriveStmt
    | closeStmt
    | constStmt
    | dateStmt
    | deleteSettingStmt
    | doLoopStmt
    | endStmt
    | eraseStmt
    | errorStmt
    | exitStmt
    | explicitCallStmt
    | filecopyStmt
    | forEachStmt
    | forNextStmt
    | getStmt
    | goSubStmt
    | goToStmt
    | blockIfThenElse
    | inlineIfThenElse
    | inputStmt
    | killStmt
    | letStmt
    | lineInputStmt
    | loadStmt
    | lockStmt
    | lsetStmt
    | macroStmt
    | mkdirStmt
    | nameStmt
    | onErrorStmt
    | onGoToStmt
    | onGoSubStmt
    | openStmt
    | printStmt
    | putStmt
    | raiseEventStmt
    | randomizeStmt
    | redimStmt
    | resetStmt
    | resumeStmt
    | returnStmt
    | rmdirStmt
    | rsetStmt
    | savepictureStmt
    | saveSettingStmt
    | seekStmt
    | selectCaseStmt
    | sendkeysStmt
    | setattrStmt
    | setStmt
    | stopStmt
    | timeStmt
    | unloadStmt
    | unlockStmt
    | variableStmt
    | whileWendStmt
    | widthStmt
    | withStmt
    | writeStmt
    | implicitCallStmt_InBlock
    ;

appactivateStmt
    : APPACTIVATE valueStmt (',' valueStmt)?
    ;

beepStmt
    : BEEP
    ;

chdirStmt
    : CHDIR valueStmt
    ;

chdriveStmt
    : CHDRIVE valueStmt
    ;

closeStmt
    : CLOSE (fileNumber (',' fileNumber)*)?
    ;

constStmt
    : visibility? CONST constSubStmt (',' constSubStmt)*
    ;

constSubStmt
    : ambiguousIdentifier typeHint? asTypeClause? EQ valueStmt
    ;

dateStmt
    : DATE EQ valueStmt
    ;

declareStmt
    : visibility? DECLARE PTRSAFE? (FUNCTION typeHint? | SUB) ambiguousIdentifier typeHint?
      LIB STRINGLITERAL (ALIAS STRINGLITERAL)? argList? asTypeClause?
    ;

deftypeStmt
    : (DEFBOOL | DEFBYTE | DEFINT | DEFLNG | DEFCUR | DEFSNG | DEFDBL | DEFDEC | DEFDATE | DEFSTR | DEFOBJ | DEFVAR)
      letterrange (',' letterrange)*
    ;

deleteSettingStmt
    : DELETESETTING valueStmt ',' valueStmt (',' valueStmt)?
    ;

doLoopStmt
    : DO ( (WHILE | UNTIL) valueStmt blockStmtSeparator block? LOOP
         | blockStmtSeparator block? LOOP ((WHILE | UNTIL) valueStmt)?
         )
    ;

endStmt
    : END
    ;

enumerationStmt
    : visibility? ENUM ambiguousIdentifier blockStmtSeparator
      (enumerationStmt_Constant blockStmtSeparator)*
      END_ENUM
    ;

enumerationStmt_Constant
    : ambiguousIdentifier (EQ valueStmt)?
    ;

eraseStmt
    : ERASE valueStmt (',' valueStmt)*
    ;

errorStmt
    : ERROR valueStmt
    ;

eventStmt
    : visibility? EVENT ambiguousIdentifier argList?
    ;

exitStmt
    : EXIT_DO
    | EXIT_FOR
    | EXIT_FUNCTION
    | EXIT_PROPERTY
    | EXIT_SUB
    ;

filecopyStmt
    : FILECOPY valueStmt ',' valueStmt
    ;

forEachStmt
    : FOR EACH ambiguousIdentifier typeHint? IN valueStmt blockStmtSeparator block? NEXT ambiguousIdentifier?
    ;

forNextStmt
    : FOR ambiguousIdentifier typeHint? EQ valueStmt TO valueStmt (STEP valueStmt)? blockStmtSeparator
      block? NEXT ambiguousIdentifier?
    ;

functionStmt
    : visibility? STATIC? FUNCTION ambiguousIdentifier typeHint? argList? asTypeClause? blockStmtSeparator
      block? END_FUNCTION
    ;

getStmt
    : GET fileNumber ',' valueStmt? ',' valueStmt
    ;

goSubStmt
    : GOSUB valueStmt
    ;

goToStmt
    : GOTO valueStmt
    ;

// "If c Then a: b Else d" on one line; the statements after Then belong to it up to the line end.
inlineIfThenElse
    : IF ifConditionStmt THEN blockStmt (COLON+ blockStmt)* (ELSE blockStmt (COLON+ blockStmt)*)?
    ;

blockIfThenElse
    : ifBlockStmt ifElseIfBlockStmt* ifElseBlockStmt? END_IF
    ;

ifBlockStmt
    : IF ifConditionStmt THEN endOfLine endOfStatement block?
    ;

ifConditionStmt
    : valueStmt
    ;

ifElseIfBlockStmt
    : ELSEIF ifConditionStmt THEN endOfStatement block?
    ;

ifElseBlockStmt
    : ELSE endOfStatement block?
    ;

implementsStmt
    : IMPLEMENTS ambiguousIdentifier
    ;

inputStmt
    : INPUT fileNumber (',' valueStmt)+
    ;

killStmt
    : KILL valueStmt
    ;

letStmt
    : LET? implicitCallStmt_InStmt EQ valueStmt
    ;

lineInputStmt
    : LINE_INPUT fileNumber ',' valueStmt
    ;

lineNumber
    : (SHORTLITERAL | INTEGERLITERAL) COLON?
    ;

loadStmt
    : LOAD valueStmt
    ;

lockStmt
    : LOCK fileNumber (',' valueStmt (TO valueStmt)?)?
    ;

lsetStmt
    : LSET implicitCallStmt_InStmt EQ valueStmt
    ;

macroConstStmt
    : MACRO_CONST ambiguousIdentifier EQ valueStmt
    ;

macroIfThenElseStmt
    : macroIfBlockStmt macroElseIfBlockStmt* macroElseBlockStmt? MACRO_END_IF
    ;

// The branches of #If hold declarations, procedures or statements, depending on where it stands.
macroIfBlockStmt
    : MACRO_IF ifConditionStmt THEN blockStmtSeparator
      ((moduleDeclarationsElement | moduleBodyElement | blockStmt) blockStmtSeparator)*
    ;

macroElseIfBlockStmt
    : MACRO_ELSEIF ifConditionStmt THEN blockStmtSeparator
      ((moduleDeclarationsElement | moduleBodyElement | blockStmt) blockStmtSeparator)*
    ;

macroElseBlockStmt
    : MACRO_ELSE blockStmtSeparator
      ((moduleDeclarationsElement | moduleBodyElement | blockStmt) blockStmtSeparator)*
    ;

// Mid/Mid$ as a function; the Mid statement "Mid(s, 1, 1) = x" is a letStmt.
midStmt
    : MID typeHint? LPAREN argsCall RPAREN
    ;

mkdirStmt
    : MKDIR valueStmt
    ;

nameStmt
    : NAME valueStmt AS valueStmt
    ;

onErrorStmt
    : (ON_ERROR | ON_LOCAL_ERROR) (GOTO valueStmt | RESUME NEXT)
    ;

onGoToStmt
    : ON valueStmt GOTO valueStmt (',' valueStmt)*
    ;

onGoSubStmt
    : ON valueStmt GOSUB valueStmt (',' valueStmt)*
    ;

openStmt
    : OPEN valueStmt FOR (APPEND | BINARY | INPUT | OUTPUT | RANDOM)
      (ACCESS (READ | WRITE | READ_WRITE))?
      (SHARED | LOCK_READ | LOCK_WRITE | LOCK_READ_WRITE)?
      AS fileNumber (LEN EQ valueStmt)?
    ;

outputList
    : outputList_Expression ((';' | ',') outputList_Expression?)*
    | ((';' | ',') outputList_Expression?)+
    ;

outputList_Expression
    : (SPC | TAB) (LPAREN argsCall RPAREN)?
    | valueStmt
    ;

printStmt
    : PRINT fileNumber (',' outputList?)?
    ;

propertyGetStmt
    : visibility? STATIC? PROPERTY_GET ambiguousIdentifier typeHint? argList? asTypeClause? blockStmtSeparator
      block? END_PROPERTY
    ;

propertySetStmt
    : visibility? STATIC? PROPERTY_SET ambiguousIdentifier argList? blockStmtSeparator
      block? END_PROPERTY
    ;

propertyLetStmt
    : visibility? STATIC? PROPERTY_LET ambiguousIdentifier argList? blockStmtSeparator
      block? END_PROPERTY
    ;

putStmt
    : PUT fileNumber ',' valueStmt? ',' valueStmt
    ;

raiseEventStmt
    : RAISEEVENT ambiguousIdentifier (LPAREN argsCall? RPAREN)?
    ;

randomizeStmt
    : RANDOMIZE valueStmt?
    ;

redimStmt
    : REDIM PRESERVE? redimSubStmt (',' redimSubStmt)*
    ;

redimSubStmt
    : complexType typeHint? LPAREN subscripts RPAREN asTypeClause?
    ;

resetStmt
    : RESET
    ;

resumeStmt
    : RESUME (NEXT | ambiguousIdentifier | SHORTLITERAL | INTEGERLITERAL)?
    ;

returnStmt
    : RETURN
    ;

rmdirStmt
    : RMDIR valueStmt
    ;

rsetStmt
    : RSET implicitCallStmt_InStmt EQ valueStmt
    ;

savepictureStmt
    : SAVEPICTURE valueStmt ',' valueStmt
    ;

saveSettingStmt
    : SAVESETTING valueStmt ',' valueStmt ',' valueStmt ',' valueStmt
    ;

seekStmt
    : SEEK fileNumber ',' valueStmt
    ;

selectCaseStmt
    : SELECT CASE valueStmt blockStmtSeparator sC_Case* END_SELECT
    ;

caseCondIs
    : IS comparisonOperator valueStmt
    ;

caseCondTo
    : valueStmt TO valueStmt
    ;

caseCondValue
    : valueStmt
    ;

sC_Case
    : CASE (caseCondElse | caseCondSelection) blockStmtSeparator block?
    ;

caseCondElse
    : ELSE
    ;

caseCondSelection
    : (caseCondIs | caseCondTo | caseCondValue) (',' (caseCondIs | caseCondTo | caseCondValue))*
    ;

sendkeysStmt
    : SENDKEYS valueStmt (',' valueStmt)?
    ;

setattrStmt
    : SETATTR valueStmt ',' valueStmt
    ;

setStmt
    : SET implicitCallStmt_InStmt EQ valueStmt
    ;

stopStmt
    : STOP
    ;

subStmt
    : visibility? STATIC? SUB ambiguousIdentifier argList? blockStmtSeparator
      block? END_SUB
    ;

timeStmt
    : TIME EQ valueStmt
    ;

typeStmt
    : visibility? TYPE ambiguousIdentifier blockStmtSeparator
      (typeStmt_Element blockStmtSeparator)*
      END_TYPE
    ;

typeStmt_Element
    : ambiguousIdentifier (LPAREN subscripts? RPAREN)? asTypeClause?
    ;

typeOfStmt
    : TYPEOF valueStmt (IS type_)?
    ;

unloadStmt
    : UNLOAD valueStmt
    ;

unlockStmt
    : UNLOCK fileNumber (',' valueStmt (TO valueStmt)?)?
    ;

// Alternatives listed first bind tighter (VBA operator precedence).
valueStmt
    : literal                                               # vsLiteral
    | LPAREN valueStmt (',' valueStmt)* RPAREN              # vsStruct
    | NEW valueStmt                                         # vsNew
    | typeOfStmt                                            # vsTypeOf
    | midStmt                                               # vsMid
    | ADDRESSOF valueStmt                                   # vsAddressOf
    | implicitCallStmt_InStmt ASSIGN valueStmt              # vsAssign
    | implicitCallStmt_InStmt                               # vsICS
    | valueStmt POW valueStmt                               # vsPow
    | MINUS valueStmt                                       # vsNegation
    | PLUS valueStmt                                        # vsPlus
    | valueStmt (MULT | DIV) valueStmt                      # vsDivMult
    | valueStmt INTDIV valueStmt                            # vsDivMult
    | valueStmt MOD valueStmt                               # vsMod
    | valueStmt (PLUS | MINUS) valueStmt                    # vsAddMinus
    | valueStmt AMPERSAND valueStmt                         # vsAmp
    | valueStmt (EQ | NEQ | LT | GT | LEQ | GEQ | LIKE) valueStmt  # vsRelational
    | valueStmt {NotTypeOfOperand()}? IS valueStmt         # vsRelational
    | NOT valueStmt                                         # vsNot
    | valueStmt AND valueStmt                               # vsAnd
    | valueStmt OR valueStmt                                # vsOr
    | valueStmt XOR valueStmt                               # vsXor
    | valueStmt EQV valueStmt                               # vsEqv
    | valueStmt IMP valueStmt                               # vsImp
    ;

variableStmt
    : (DIM | STATIC | visibility) WITHEVENTS? variableListStmt
    ;

variableListStmt
    : variableSubStmt (',' variableSubStmt)*
    ;

variableSubStmt
    : ambiguousIdentifier typeHint? (LPAREN subscripts? RPAREN)? asTypeClause?
    ;

whileWendStmt
    : WHILE valueStmt blockStmtSeparator block? WEND
    ;

widthStmt
    : WIDTH fileNumber ',' valueStmt
    ;

withStmt
    : WITH (NEW type_ | implicitCallStmt_InStmt) blockStmtSeparator block? END_WITH
    ;

writeStmt
    : WRITE fileNumber (',' outputList?)?
    ;

fileNumber
    : '#'? valueStmt
    ;

// ---------------------------------------------------------------------------------------------
// Calls
// ---------------------------------------------------------------------------------------------

explicitCallStmt
    : eCS_ProcedureCall
    | eCS_MemberProcedureCall
    ;

eCS_ProcedureCall
    : CALL ambiguousIdentifier typeHint? (LPAREN argsCall? RPAREN)?
    ;

eCS_MemberProcedureCall
    : CALL ({HasCallQualifier()}? implicitCallStmt_InStmt)? '.' ambiguousIdentifier typeHint? (LPAREN argsCall? RPAREN)?
    ;

implicitCallStmt_InBlock
    : {IsChainStart()}? iCS_B_MemberProcedureCall
    | {!IsChainStart()}? iCS_B_ProcedureCall
    ;

// "obj.Method args" and, inside With, ".Method args".
iCS_B_MemberProcedureCall
    : ({HasCallQualifier()}? implicitCallStmt_InStmt)? '.' ambiguousIdentifier typeHint? argsCall?
    ;

iCS_B_ProcedureCall
    : certainIdentifier argsCall?
    ;

implicitCallStmt_InStmt
    : {MembersCallAllowed($ctx)}? iCS_S_MembersCall
    | {SimpleCallAllowed($ctx)}? iCS_S_VariableOrProcedureCall
    | {SimpleCallAllowed($ctx)}? iCS_S_ProcedureOrArrayCall
    | iCS_S_DictionaryCall
    ;

// A '!' after the name is read as a member step of iCS_S_MembersCall ("rs!Name"), not as a type
// hint or a dictionaryCallStmt: the empty first alternatives win where both readings fit.
iCS_S_VariableOrProcedureCall
    : ambiguousIdentifier ( | typeHint) ( | dictionaryCallStmt) (LPAREN subscripts RPAREN)*
    ;

iCS_S_ProcedureOrArrayCall
    : ambiguousIdentifier ( | typeHint) LPAREN argsCall? RPAREN ( | dictionaryCallStmt)
    ;

// Without a leading call the chain starts at the object of the enclosing With block.
iCS_S_MembersCall
    : (iCS_S_VariableOrProcedureCall | iCS_S_ProcedureOrArrayCall)?
      iCS_S_MemberCall ({MoreMembersAllowed()}? iCS_S_MemberCall)*
      dictionaryCallStmt?
    ;

iCS_S_MemberCall
    : ('.' | '!') (iCS_S_VariableOrProcedureCall | iCS_S_ProcedureOrArrayCall)
    ;

iCS_S_DictionaryCall
    : dictionaryCallStmt
    ;

// Arguments may be left out ("F(1, , 3)"); Print-style calls separate them with ';'.
argsCall
    : argCall ((',' | ';') argCall?)*
    | ((',' | ';') argCall?)+
    ;

argCall
    : (BYVAL | BYREF | PARAMARRAY)? '#'? valueStmt
    ;

dictionaryCallStmt
    : '!' ambiguousIdentifier typeHint?
    ;

// ---------------------------------------------------------------------------------------------
// Declarations
// ---------------------------------------------------------------------------------------------

argList
    : LPAREN (arg (',' arg)*)? RPAREN
    ;

arg
    : OPTIONAL? (BYVAL | BYREF)? PARAMARRAY? ambiguousIdentifier typeHint? (LPAREN RPAREN)? asTypeClause? argDefaultValue?
    ;

argDefaultValue
    : EQ valueStmt
    ;

subscripts
    : subscript_ (',' subscript_)*
    ;

subscript_
    : (valueStmt TO)? valueStmt
    ;

// ---------------------------------------------------------------------------------------------
// Names, types and literals
// ---------------------------------------------------------------------------------------------

ambiguousIdentifier
    : IDENTIFIER
    | ambiguousKeyword
    ;

asTypeClause
    : AS NEW? type_ fieldLength?
    ;

certainIdentifier
    : IDENTIFIER
    | ambiguousKeyword
    ;

comparisonOperator
    : LT
    | LEQ
    | GT
    | GEQ
    | EQ
    | NEQ
    | IS
    | LIKE
    ;

complexType
    : ambiguousIdentifier (('.' | '!') ambiguousIdentifier)*
    ;

fieldLength
    : MULT (SHORTLITERAL | INTEGERLITERAL | ambiguousIdentifier)
    ;

letterrange
    : certainIdentifier (MINUS certainIdentifier)?
    ;

lineLabel
    : ambiguousIdentifier COLON
    ;

literal
    : DOUBLELITERAL
    | DATELITERAL
    | HEXLITERAL
    | OCTLITERAL
    | INTEGERLITERAL
    | SHORTLITERAL
    | STRINGLITERAL
    | TRUE
    | FALSE
    | NOTHING
    | NULL_
    ;

// The type keywords (Long, String, ...) are ambiguousKeywords, so complexType covers them.
type_
    : complexType (LPAREN RPAREN)?
    ;

typeHint
    : '#'
    | '!'
    | '%'
    | '@'
    | '$'
    | '&'
    ;

visibility
    : PRIVATE
    | PUBLIC
    | FRIEND
    | GLOBAL
    ;

// Keywords that may also name a variable, procedure or member ("ws.Name", "Range.End", "Me").
ambiguousKeyword
    : ACCESS | APPACTIVATE | APPEND | ATTRIBUTE | BEEP | BEGIN | BINARY | BOOLEAN | BYTE
    | CHDIR | CHDRIVE | CLASS | CLOSE | CURRENCY | DATABASE | DATE | DELETESETTING | DOUBLE
    | END | ERROR | EVENT | FILECOPY | GET | GOTO | INPUT | INTEGER | KILL | LEN | LOAD | LOCK
    | LONG | ME | MID | MKDIR | NAME | OBJECT | OPEN | OUTPUT | PRINT | PUT | RANDOM
    | RANDOMIZE | READ | RESET | RMDIR | SAVEPICTURE | SAVESETTING | SEEK | SELECT | SENDKEYS
    | SETATTR | SINGLE | SPC | STOP | STRING | TAB | TEXT | TIME | TYPE | UNLOAD | UNLOCK
    | VARIANT | VERSION | WIDTH | WRITE
    ;

remComment
    : REMCOMMENT
    ;

comment
    : COMMENT
    ;

endOfLine
    : NEWLINE
    | comment
    | remComment
    ;

endOfStatement
    : (endOfLine | COLON)*
    ;

// ---------------------------------------------------------------------------------------------
// Lexer. Keywords (token types 9-185) stay in alphabetical order.
// ---------------------------------------------------------------------------------------------

ACCESS        : 'Access';
ADDRESSOF     : 'AddressOf';
ALIAS         : 'Alias';
AND           : 'And';
APPACTIVATE   : 'AppActivate';
APPEND        : 'Append';
AS            : 'As';
ATTRIBUTE     : 'Attribute';
BEEP          : 'Beep';
BEGIN         : 'Begin';
BINARY        : 'Binary';
BOOLEAN       : 'Boolean';
BYVAL         : 'ByVal';
BYREF         : 'ByRef';
BYTE          : 'Byte';
CALL          : 'Call';
CASE          : 'Case';
CHDIR         : 'ChDir';
CHDRIVE       : 'ChDrive';
CLASS         : 'Class';
CLOSE         : 'Close';
CONST         : 'Const';
CURRENCY      : 'Currency';
DATABASE      : 'Database';
DATE          : 'Date';
DECLARE       : 'Declare';
DEFBOOL       : 'DefBool';
DEFBYTE       : 'DefByte';
DEFCUR        : 'DefCur';
DEFDATE       : 'DefDate';
DEFDBL        : 'DefDbl';
DEFDEC        : 'DefDec';
DEFINT        : 'DefInt';
DEFLNG        : 'DefLng';
DEFOBJ        : 'DefObj';
DEFSNG        : 'DefSng';
DEFSTR        : 'DefStr';
DEFVAR        : 'DefVar';
DELETESETTING : 'DeleteSetting';
DIM           : 'Dim';
DO            : 'Do';
DOUBLE        : 'Double';
EACH          : 'Each';
ELSE          : 'Else';
ELSEIF        : 'ElseIf';
END_ENUM      : 'End' KW_SPACE 'Enum';
END_FUNCTION  : 'End' KW_SPACE 'Function';
END_IF        : 'End' KW_SPACE 'If';
END_PROPERTY  : 'End' KW_SPACE 'Property';
END_SELECT    : 'End' KW_SPACE 'Select';
END_SUB       : 'End' KW_SPACE 'Sub';
END_TYPE      : 'End' KW_SPACE 'Type';
END_WITH      : 'End' KW_SPACE 'With';
END           : 'End';
ENUM          : 'Enum';
EQV           : 'Eqv';
ERASE         : 'Erase';
ERROR         : 'Error';
EVENT         : 'Event';
EXIT_DO       : 'Exit' KW_SPACE 'Do';
EXIT_FOR      : 'Exit' KW_SPACE 'For';
EXIT_FUNCTION : 'Exit' KW_SPACE 'Function';
EXIT_PROPERTY : 'Exit' KW_SPACE 'Property';
EXIT_SUB      : 'Exit' KW_SPACE 'Sub';
FALSE         : 'False';
FILECOPY      : 'FileCopy';
FOR           : 'For';
FRIEND        : 'Friend';
FUNCTION      : 'Function';
GET           : 'Get';
GLOBAL        : 'Global';
GOSUB         : 'GoSub';
GOTO          : 'GoTo';
IF            : 'If';
IMP           : 'Imp';
IMPLEMENTS    : 'Implements';
IN            : 'In';
INPUT         : 'Input';
INTEGER       : 'Integer';
IS            : 'Is';
KILL          : 'Kill';
LEN           : 'Len';
LET           : 'Let';
LIB           : 'Lib';
LIKE          : 'Like';
LINE_INPUT    : 'Line' KW_SPACE 'Input';
LOAD          : 'Load';
LOCK          : 'Lock';
LOCK_READ     : 'Lock' KW_SPACE 'Read';
LOCK_READ_WRITE : 'Lock' KW_SPACE 'Read' KW_SPACE 'Write';
LOCK_WRITE    : 'Lock' KW_SPACE 'Write';
LONG          : 'Long';
LOOP          : 'Loop';
LSET          : 'LSet';
MACRO_CONST   : '#Const';
MACRO_ELSE    : '#Else';
MACRO_ELSEIF  : '#ElseIf';
MACRO_END_IF  : '#End' KW_SPACE? 'If';
MACRO_IF      : '#If';
ME            : 'Me';
MID           : 'Mid';
MKDIR         : 'MkDir';
MOD           : 'Mod';
NAME          : 'Name';
NEW           : 'New';
NEXT          : 'Next';
NOT           : 'Not';
NOTHING       : 'Nothing';
NULL_         : 'Null';
OBJECT        : 'Object';
ON            : 'On';
ON_ERROR      : 'On' KW_SPACE 'Error';
ON_LOCAL_ERROR : 'On' KW_SPACE 'Local' KW_SPACE 'Error';
OPEN          : 'Open';
OPTIONAL      : 'Optional';
OPTION_BASE   : 'Option' KW_SPACE 'Base';
OPTION_COMPARE : 'Option' KW_SPACE 'Compare';
OPTION_EXPLICIT : 'Option' KW_SPACE 'Explicit';
OPTION_PRIVATE_MODULE : 'Option' KW_SPACE 'Private' KW_SPACE 'Module';
OR            : 'Or';
OUTPUT        : 'Output';
PARAMARRAY    : 'ParamArray';
PRESERVE      : 'Preserve';
PRINT         : 'Print';
PRIVATE       : 'Private';
PROPERTY_GET  : 'Property' KW_SPACE 'Get';
PROPERTY_LET  : 'Property' KW_SPACE 'Let';
PROPERTY_SET  : 'Property' KW_SPACE 'Set';
PTRSAFE       : 'PtrSafe';
PUBLIC        : 'Public';
PUT           : 'Put';
RAISEEVENT    : 'RaiseEvent';
RANDOM        : 'Random';
RANDOMIZE     : 'Randomize';
READ          : 'Read';
READ_WRITE    : 'Read' KW_SPACE 'Write';
REDIM         : 'ReDim';
RESET         : 'Reset';
RESUME        : 'Resume';
RETURN        : 'Return';
RMDIR         : 'RmDir';
RSET          : 'RSet';
SAVEPICTURE   : 'SavePicture';
SAVESETTING   : 'SaveSetting';
SEEK          : 'Seek';
SELECT        : 'Select';
SENDKEYS      : 'SendKeys';
SET           : 'Set';
SETATTR       : 'SetAttr';
SHARED        : 'Shared';
SINGLE        : 'Single';
SPC           : 'Spc';
STATIC        : 'Static';
STEP          : 'Step';
STOP          : 'Stop';
STRING        : 'String';
SUB           : 'Sub';
TAB           : 'Tab';
TEXT          : 'Text';
THEN          : 'Then';
TIME          : 'Time';
TO            : 'To';
TRUE          : 'True';
TYPE          : 'Type';
TYPEOF        : 'TypeOf';
UNLOAD        : 'Unload';
UNLOCK        : 'Unlock';
UNTIL         : 'Until';
VARIANT       : 'Variant';
VERSION       : 'Version';
WEND          : 'Wend';
WHILE         : 'While';
WIDTH         : 'Width';
WITH          : 'With';
WITHEVENTS    : 'WithEvents';
WRITE         : 'Write';
XOR           : 'Xor';

// Operators (token types 186-204).
AMPERSAND        : '&';
ASSIGN           : ':=';
DIV              : '/';
INTDIV           : '\\';
EQ               : '=';
GEQ              : '>=' | '=>';
GT               : '>';
LEQ              : '<=' | '=<';
LPAREN           : '(';
LT               : '<';
MINUS            : '-';
MULT             : '*';
NEQ              : '<>' | '><';
PLUS             : '+';
POW              : '^';
RPAREN           : ')';
L_SQUARE_BRACKET : '[';
R_SQUARE_BRACKET : ']';
QUESTIONMARK     : '?';

// Class id of a .frm header: Begin {C62A69F0-16DC-11CE-9E98-00AA00574A4F} UserForm1
GUIDLITERAL      : '{' HEXDIGIT+ ('-' HEXDIGIT+)* '}';

STRINGLITERAL    : '"' (~["\r\n] | '""')* '"';
OCTLITERAL       : '&O' [0-7]+ INTEGER_SUFFIX?;
HEXLITERAL       : '&H' HEXDIGIT+ INTEGER_SUFFIX?;
// Integer-sized literals (0 to 32767); larger whole numbers are INTEGERLITERAL.
SHORTLITERAL     : ( [0-9] [0-9]? [0-9]? [0-9]?
                   | [0-2] [0-9] [0-9] [0-9] [0-9]
                   | '3' [01] [0-9] [0-9] [0-9]
                   | '32' [0-6] [0-9] [0-9]
                   | '327' [0-5] [0-9]
                   | '3276' [0-7]
                   ) NUMBER_SUFFIX?;
INTEGERLITERAL   : [0-9]+ NUMBER_SUFFIX?;
DOUBLELITERAL    : ([0-9]* '.' [0-9]+ EXPONENT? | [0-9]+ EXPONENT) [#!@]?;
DATELITERAL      : '#' [ \t]* (DATE_VALUE ([ \t]+ TIME_VALUE)? | TIME_VALUE) [ \t]* '#';

// A line end, together with the blank lines that follow it.
NEWLINE          : LINE_END ([ \t]* LINE_END)*;
REMCOMMENT       : 'Rem' ([ \t] (LINE_CONTINUATION | ~[\r\n])*)?;
COMMENT          : '\'' (LINE_CONTINUATION | ~[\r\n])*;
SINGLEQUOTE      : '\'';
COLON            : ':';
UNDERSCORE       : '_';
WS               : ([ \t\u00A0\uFEFF] | LINE_CONTINUATION)+ -> channel(HIDDEN);
// Also a bracketed name such as [Last Name], [_NewEnum] or Excel's [A1].
IDENTIFIER       : LETTER (LETTER | [0-9_])* | '[' ~[\]\r\n]+ ']';

fragment LINE_END          : '\r'? '\n' | '\r';
fragment LINE_CONTINUATION : [ \t]* '_' [ \t]* LINE_END;
fragment KW_SPACE          : ([ \t] | LINE_CONTINUATION)+;
fragment LETTER            : [\p{L}];
fragment HEXDIGIT          : [0-9a-f];
fragment EXPONENT          : [ed] [+-]? [0-9]+;
fragment INTEGER_SUFFIX    : [&%^];
fragment NUMBER_SUFFIX     : [%&!#@];
fragment MONTH_NAME        : 'Jan' 'uary'? | 'Feb' 'ruary'? | 'Mar' 'ch'? | 'Apr' 'il'? | 'May' | 'Jun' 'e'?
                           | 'Jul' 'y'? | 'Aug' 'ust'? | 'Sep' 't'? 'ember'? | 'Oct' 'ober'? | 'Nov' 'ember'? | 'Dec' 'ember'?;
fragment DATE_VALUE        : [0-9]+ [/-] ([0-9]+ | MONTH_NAME) ([/-] [0-9]+)?
                           | MONTH_NAME [ \t]+ [0-9]+ (',' [ \t]* [0-9]+)?;
fragment TIME_VALUE        : [0-9]+ (':' [0-9]+ (':' [0-9]+)? [ \t]* AM_PM? | [ \t]* AM_PM);
fragment AM_PM             : 'AM' | 'PM' | 'A' | 'P';
