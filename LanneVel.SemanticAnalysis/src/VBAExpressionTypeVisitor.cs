/*
 * Walks VBA expression parse trees and computes a VBAType for each one. Along the way it resolves
 * names against the procedure, module and project scopes and writes symbol references and
 * diagnostics into the module semantic model. Callers pass expression nodes to Visit, assignment
 * targets to VisitAssignmentTarget and call statements to VisitBareCall. They must bracket each
 * With block with PushWith/PopWith so that leading-dot member calls resolve against the innermost
 * block. Member chains are folded left to right: ResolveMembersCall passes each link's type as the
 * qualifier of the next. Calls that bind to a known procedure go through ResolveCallableScope and
 * then CheckCallSite, which validates argument counts and ByRef arguments.
 */
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;
using LanneVel.Core;
using LanneVel.Core.Generated;
using VBAParser = LanneVel.Core.Generated.VBAParser;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Resolves the <see cref="VBAType"/> of expressions and references according to the actual
    /// VBA grammar entry points (ValueStmt, ImplicitCallStmt_InStmt, iCS_S_MembersCall, ...).
    /// </summary>
    public sealed class VBAExpressionTypeVisitor : VBABaseVisitor<VBAType>
    {
        /// <summary>
        /// May be null at module level; every lookup goes through ?. so a missing procedure scope
        /// is simply skipped.
        /// </summary>
        private readonly VBAProcedureScope _procedureScope;
        /// <summary>
        /// May be null; lookups against it then yield nothing, and the 'Me' and Option Explicit
        /// checks are skipped.
        /// </summary>
        private readonly VBAModuleScope _moduleScope;
        /// <summary>
        /// May be null; cross-module and referenced-project searches are then skipped entirely.
        /// </summary>
        private readonly VBAProjectScope _projectScope;
        /// <summary>
        /// Sink for every reference and diagnostic this visitor produces; the only dependency the
        /// constructor requires.
        /// </summary>
        private readonly VBAModuleSemanticModel _moduleModel;
        /// <summary>
        /// Innermost With block on top. ResolveMembersCall and VisitBareCall peek at it for a
        /// leading '.', and fall back to the unknown type when it is empty.
        /// </summary>
        private readonly Stack<VBAWithBlockBinding> _withStack = new Stack<VBAWithBlockBinding>();

        /// <summary>
        /// Only the module model is checked for null; any of the three scopes may be absent.
        /// </summary>
        public VBAExpressionTypeVisitor(
            VBAProcedureScope procedureScope,
            VBAModuleScope moduleScope,
            VBAProjectScope projectScope,
            VBAModuleSemanticModel moduleModel)
        {
            _procedureScope = procedureScope;
            _moduleScope = moduleScope;
            _projectScope = projectScope;
            _moduleModel = moduleModel ?? throw new ArgumentNullException(nameof(moduleModel));
        }

        /// <summary>
        /// Must be paired with PopWith when the With block ends, or later leading-dot calls resolve
        /// against a stale binding.
        /// </summary>
        public void PushWith(VBAWithBlockBinding binding)
        {
            _withStack.Push(binding);
        }

        public VBAWithBlockBinding PopWith()
        {
            // An unbalanced pop returns null instead of throwing.
            return _withStack.Count > 0 ? _withStack.Pop() : null;
        }

        /// <summary>
        /// Evaluates the target of an assignment statement honouring the <c>ValueStmt</c> path: a bare
        /// <c>ambiguousIdentifier</c> (no <c>.</c>, no <c>(</c>) is a variable target, not the value of
        /// any similarly named method. Only records targets whose symbol is actually a bound variable.
        /// </summary>
        public VBAType VisitAssignmentTarget(VBAParser.ImplicitCallStmt_InStmtContext context)
        {
            // A null context yields the unknown type with no references or diagnostics.
            if (context == null)
            {
                return VBAUnknownType.Instance;
            }

            // Taken only for the bare form: 'x = 1' qualifies, while 'x(1) = 2' (has a
            // parenthesis) and 'a.b = 2' (member chain) do not.
            if (context.iCS_S_MembersCall() == null &&
                context.iCS_S_VariableOrProcedureCall() is VBAParser.ICS_S_VariableOrProcedureCallContext bare &&
                bare.LPAREN().Length == 0)
            {
                string name = bare.ambiguousIdentifier()?.GetText();
                // Procedure scope is searched first, so a local shadows a module-level name of the
                // same spelling.
                VBABoundSymbol symbol = _procedureScope?.FindLocal(name) ?? _moduleScope?.FindLocal(name);
                if (symbol != null)
                {
                    // Only this fast path records a Write reference; forms handled by the fallback
                    // below are resolved through the normal read paths and are recorded as Read.
                    RecordReference(symbol, context, VBAReferenceKind.Write);
                    return Record(context, symbol.DeclaredType);
                }
            }

            // Fallback for subscripted or member targets, and for bare names that are not bound in
            // the procedure or module scope.
            return Visit(context) ?? VBAUnknownType.Instance;
        }

        /// <summary>
        /// Handles a logical call-statement site: either a bare call (<c>isMemberCall == false</c>,
        /// e.g. <c>DoSomething 1, 2</c>) or a member call (<c>isMemberCall == true</c>, e.g.
        /// <c>.DoSomething 1, Widget.Value</c> inside a With block).
        /// </summary>
        public void VisitBareCall(
            VBAParser.ImplicitCallStmt_InStmtContext qualifier,
            bool isMemberCall,
            string name,
            VBAParser.ArgsCallContext argsCall,
            ParserRuleContext node)
        {
            // Arguments are visited before any early return, so their expressions are typed and
            // diagnosed even when the call name is empty.
            List<VBAParser.ArgCallContext> argCalls = VisitArgCalls(argsCall);
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            VBAType qualifierType = null;
            if (qualifier != null)
            {
                // An explicit qualifier such as 'Widget' in 'Widget.DoSomething 1' is resolved
                // through the normal implicit-call path.
                qualifierType = Visit(qualifier);
            }
            else if (isMemberCall)
            {
                // A leading-dot call takes its qualifier from the innermost With block; with no
                // block open, the qualifier is the unknown type.
                qualifierType = _withStack.Count > 0 ? _withStack.Peek().ResolvedType : VBAUnknownType.Instance;
            }

            // Member calls on a late-bound, unverifiable or null qualifier are not checked; their
            // arguments have already been visited above.
            if (isMemberCall && (qualifierType?.IsLateBoundOrUnverifiable ?? true))
            {
                return;
            }

            // For a non-member call with no qualifier, qualifierType stays null, which makes
            // ResolveCallableScope search unqualified procedures.
            VBAProcedureScope callee = ResolveCallableScope(name, qualifierType);
            if (callee != null)
            {
                // Only calls that bind to a known procedure scope get count and ByRef checks;
                // built-in and host functions are not checked here.
                CheckCallSite(callee, ToCallSiteArguments(argCalls), node);
            }
        }

        public override VBAType VisitVsLiteral(VBAParser.VsLiteralContext context)
        {
            // The literal's token kind alone decides the type; see TypeOfLiteral.
            return Record(context, TypeOfLiteral(context.literal()));
        }

        public override VBAType VisitVsICS(VBAParser.VsICSContext context)
        {
            return Record(context, Visit(context.implicitCallStmt_InStmt()));
        }

        public override VBAType VisitImplicitCallStmt_InStmt(VBAParser.ImplicitCallStmt_InStmtContext context)
        {
            return Record(context, ResolveImplicitCall(context));
        }

        /// <summary>
        /// A parenthesised expression with exactly one operand takes that operand's type; any other
        /// operand count still visits each child but yields the unknown type.
        /// </summary>
        public override VBAType VisitVsStruct(VBAParser.VsStructContext context)
        {
            VBAParser.ValueStmtContext[] operands = context.valueStmt();
            VBAType type = operands != null && operands.Length == 1
                ? Visit(operands[0])
                : VisitChildrenAsUnknown(context);
            return Record(context, type ?? VBAUnknownType.Instance);
        }

        public override VBAType VisitVsNew(VBAParser.VsNewContext context)
        {
            // The operand is read as trimmed source text and is not visited, so nothing inside it
            // records references or diagnostics. For example, 'New Collection' gives "Collection".
            string name = context.valueStmt()?.GetText()?.Trim() ?? string.Empty;

            // Strip arguments such as 'New foo(bar)'.
            int parenIndex = name.IndexOf('(');
            // For 'New Foo(1)' the text is cut at the first '(' so that only "Foo" is resolved.
            if (parenIndex >= 0)
            {
                name = name.Substring(0, parenIndex);
            }

            // Resolution uses both the project and the module scope, so module-local types can be
            // found as well.
            VBAType type = VBATypeResolver.Resolve(name, _projectScope, _moduleScope);
            if (type.IsUnknown)
            {
                // The unknown type is still returned after the error, so callers continue with an
                // unverifiable value.
                AddDiagnostic(
                    VBADiagnosticCode.SA0003_UndefinedType,
                    VBADiagnosticSeverity.Error,
                    "Type '" + name + "' could not be resolved.",
                    context);
            }

            return Record(context, type);
        }

        public override VBAType VisitVsTypeOf(VBAParser.VsTypeOfContext context)
        {
            VBAParser.ValueStmtContext operand = context.typeOfStmt()?.valueStmt();
            if (operand != null)
            {
                // The operand is visited only for its references and diagnostics; the result is
                // Boolean whatever the operand's type.
                Visit(operand);
            }
            return Record(context, VBAPrimitiveType.Boolean);
        }

        public override VBAType VisitVsMid(VBAParser.VsMidContext context)
        {
            VBAParser.ArgsCallContext argsCall = context.midStmt()?.argsCall();
            // Argument expressions are visited for their side effects; the result is String
            // regardless of the arguments.
            VisitArgCalls(argsCall);
            return Record(context, VBAPrimitiveType.String);
        }

        public override VBAType VisitVsAddressOf(VBAParser.VsAddressOfContext context)
        {
            if (context.valueStmt() != null)
            {
                Visit(context.valueStmt());
            }
            // The result is Long whatever the operand is.
            return Record(context, VBAPrimitiveType.Long);
        }

        public override VBAType VisitVsAssign(VBAParser.VsAssignContext context)
        {
            // In a named argument 'Name:=value' the name is a parameter's, not an expression, so
            // only the value is visited.
            VBAType rhs = context.valueStmt() != null ? Visit(context.valueStmt()) : VBAUnknownType.Instance;
            return Record(context, rhs ?? VBAUnknownType.Instance);
        }

        /// <summary>
        /// Both operands are still visited, so references and diagnostics inside them are recorded.
        /// </summary>
        public override VBAType VisitVsPow(VBAParser.VsPowContext context)
        {
            // Exponentiation always produces a Double in VBA, independent of the operands.
            VisitBinaryOperands(context.valueStmt());
            return Record(context, VBAPrimitiveType.Double);
        }

        public override VBAType VisitVsNegation(VBAParser.VsNegationContext context)
        {
            // Unary minus keeps the operand's type without promotion, so -x for an Integer x stays
            // Integer; a missing operand gives the unknown type.
            return Record(context, VisitUnaryNumeric(context.valueStmt()));
        }

        public override VBAType VisitVsPlus(VBAParser.VsPlusContext context)
        {
            return Record(context, VisitUnaryNumeric(context.valueStmt()));
        }

        public override VBAType VisitVsDivMult(VBAParser.VsDivMultContext context)
        {
            // Operands are promoted first, and the operator then adjusts the result. '*' keeps the
            // promoted type, and '/' on a numeric type always gives Double. '\' keeps integral
            // types, but a promoted type whose NumericRank exceeds LongLong's becomes Long.
            VBAType type = PromoteNumeric(VisitBinaryOperands(context.valueStmt()));
            // '/' gives a Double; '\' gives a whole number, a Long for non-integral operands.
            if (type is VBAPrimitiveType primitive && primitive.IsNumeric && context.MULT() == null)
            {
                type = context.DIV() != null ? VBAPrimitiveType.Double
                    : primitive.NumericRank > VBAPrimitiveType.LongLong.NumericRank ? VBAPrimitiveType.Long : type;
            }
            return Record(context, type);
        }

        public override VBAType VisitVsMod(VBAParser.VsModContext context)
        {
            // Unlike the '\' branch above, this branch does not test IsNumeric; only the rank
            // comparison against LongLong decides whether the result becomes Long.
            VBAType type = PromoteNumeric(VisitBinaryOperands(context.valueStmt()));
            // Mod rounds its operands to whole numbers, as '\' does, so non-integral operands give a Long.
            return Record(context, type is VBAPrimitiveType primitive && primitive.NumericRank > VBAPrimitiveType.LongLong.NumericRank
                ? VBAPrimitiveType.Long : type);
        }

        public override VBAType VisitVsAddMinus(VBAParser.VsAddMinusContext context)
        {
            // Works through PromoteNumeric, so String + String falls to Variant because neither
            // operand is numeric.
            return Record(context, PromoteNumeric(VisitBinaryOperands(context.valueStmt())));
        }

        public override VBAType VisitVsAmp(VBAParser.VsAmpContext context)
        {
            // Concatenation gives String for any operand types; operands are visited only for
            // their side effects.
            VisitBinaryOperands(context.valueStmt());
            return Record(context, VBAPrimitiveType.String);
        }

        public override VBAType VisitVsRelational(VBAParser.VsRelationalContext context)
        {
            // Every comparison operator shares this context and yields Boolean.
            VisitBinaryOperands(context.valueStmt());
            return Record(context, VBAPrimitiveType.Boolean);
        }

        public override VBAType VisitVsNot(VBAParser.VsNotContext context)
        {
            // The result is Boolean regardless of the operand's numeric type.
            if (context.valueStmt() != null)
            {
                Visit(context.valueStmt());
            }
            return Record(context, VBAPrimitiveType.Boolean);
        }

        public override VBAType VisitVsAnd(VBAParser.VsAndContext context) => LogicalBinary(context, context.valueStmt());

        public override VBAType VisitVsOr(VBAParser.VsOrContext context) => LogicalBinary(context, context.valueStmt());

        public override VBAType VisitVsXor(VBAParser.VsXorContext context) => LogicalBinary(context, context.valueStmt());

        public override VBAType VisitVsEqv(VBAParser.VsEqvContext context) => LogicalBinary(context, context.valueStmt());

        public override VBAType VisitVsImp(VBAParser.VsImpContext context) => LogicalBinary(context, context.valueStmt());

        /// <summary>
        /// Shared by And, Or, Xor, Eqv and Imp: both operands are visited and the result is fixed
        /// to Boolean.
        /// </summary>
        private VBAType LogicalBinary(ParserRuleContext context, VBAParser.ValueStmtContext[] operands)
        {
            VisitBinaryOperands(operands);
            return Record(context, VBAPrimitiveType.Boolean);
        }

        /// <summary>
        /// Visits left before right, so references are recorded in source order. Missing operands
        /// and null visit results become the unknown type, so neither tuple member is ever null.
        /// </summary>
        private (VBAType Left, VBAType Right) VisitBinaryOperands(VBAParser.ValueStmtContext[] operands)
        {
            if (operands == null || operands.Length == 0)
            {
                return (VBAUnknownType.Instance, VBAUnknownType.Instance);
            }

            VBAType left = Visit(operands[0]) ?? VBAUnknownType.Instance;
            VBAType right = operands.Length > 1
                ? (Visit(operands[1]) ?? VBAUnknownType.Instance)
                : VBAUnknownType.Instance;

            return (left, right);
        }

        /// <summary>
        /// A missing operand and a null visit result both become the unknown type.
        /// </summary>
        private VBAType VisitUnaryNumeric(VBAParser.ValueStmtContext operand)
        {
            if (operand == null)
            {
                return VBAUnknownType.Instance;
            }
            return Visit(operand) ?? VBAUnknownType.Instance;
        }

        /// <summary>Visits all value-statement children and yields an unknown type.</summary>
        private VBAType VisitChildrenAsUnknown(IParseTree context)
        {
            // Only direct ValueStmt children are visited; tokens and other rule children are
            // skipped.
            for (int i = 0; i < context.ChildCount; i++)
            {
                if (context.GetChild(i) is VBAParser.ValueStmtContext child)
                {
                    Visit(child);
                }
            }
            return VBAUnknownType.Instance;
        }

        /// <summary>
        /// VBA arithmetic promotion. Late-bound or Variant operands yield Variant; otherwise the
        /// numeric type with the higher rank wins.
        /// </summary>
        private static VBAType PromoteNumeric((VBAType Left, VBAType Right) operands)
        {
            // The checks run in a fixed order: late-bound or unverifiable first, then Variant on
            // either side, then numeric rank. The first rule that matches decides the result.
            VBAType left = operands.Left;
            VBAType right = operands.Right;

            // Either side being unverifiable makes the whole result Variant, even when the other
            // side is a plain number.
            if (left.IsLateBoundOrUnverifiable || right.IsLateBoundOrUnverifiable)
            {
                return VBAPrimitiveType.Variant;
            }

            VBAPrimitiveType leftPrimitive = left as VBAPrimitiveType;
            VBAPrimitiveType rightPrimitive = right as VBAPrimitiveType;

            if (leftPrimitive != null && leftPrimitive.Equals(VBAPrimitiveType.Variant))
            {
                return VBAPrimitiveType.Variant;
            }
            if (rightPrimitive != null && rightPrimitive.Equals(VBAPrimitiveType.Variant))
            {
                return VBAPrimitiveType.Variant;
            }

            bool leftIsNumeric = leftPrimitive?.IsNumeric == true;
            bool rightIsNumeric = rightPrimitive?.IsNumeric == true;
            if (leftIsNumeric && rightIsNumeric)
            {
                // The higher NumericRank wins. With ranks 5 and 3 the left type is returned; with
                // equal ranks the right type is returned.
                return rightPrimitive.NumericRank < leftPrimitive.NumericRank ? left : right;
            }

            // Mixed non-numeric operands (e.g. '&' is handled separately); fall back to Variant.
            return VBAPrimitiveType.Variant;
        }

        private static VBAType TypeOfLiteral(VBAParser.LiteralContext context)
        {
            // A null literal and any token kind not matched below both give the unknown type.
            if (context == null)
            {
                return VBAUnknownType.Instance;
            }

            if (context.STRINGLITERAL() != null)
            {
                return VBAPrimitiveType.String;
            }
            if (context.DATELITERAL() != null)
            {
                return VBAPrimitiveType.Date;
            }
            if (context.TRUE() != null || context.FALSE() != null)
            {
                return VBAPrimitiveType.Boolean;
            }
            if (context.NOTHING() != null)
            {
                return VBAPrimitiveType.Object;
            }
            if (context.NULL_() != null)
            {
                return VBAPrimitiveType.Variant;
            }
            if (context.DOUBLELITERAL() != null)
            {
                return VBAPrimitiveType.Double;
            }
            if (context.HEXLITERAL() != null || context.OCTLITERAL() != null)
            {
                // Up to &HFFFF (&O177777) and with no '&' or '^' suffix, the literal is an Integer.
                string digits = "0" + context.GetText().Substring(2).TrimEnd('%').TrimStart('0');
                // "0FF" parses to 255, which is at most 0xFFFF, so it is an Integer. "&H10000"
                // becomes "010000", which is 65536, so it is a Long. A trailing '&' is not a hex
                // digit, so the All check fails and the result is Long. The seven-character cap
                // keeps the parsed value within Int32.
                return digits.Length <= 7 && digits.All(Uri.IsHexDigit)
                    && Convert.ToInt32(digits, context.HEXLITERAL() != null ? 16 : 8) <= 0xFFFF
                    ? VBAPrimitiveType.Integer
                    : VBAPrimitiveType.Long;
            }
            // The split between the two token kinds comes from the lexer; this method only maps
            // each kind to its type.
            if (context.INTEGERLITERAL() != null || context.SHORTLITERAL() != null)
            {
                // Up to 32767 the lexer gives a SHORTLITERAL, an Integer; a larger whole number is a Long.
                return context.SHORTLITERAL() != null ? VBAPrimitiveType.Integer : VBAPrimitiveType.Long;
            }

            return VBAUnknownType.Instance;
        }

        /// <summary>
        /// Tries the three implicit-call shapes in order: member chain, plain name, then
        /// procedure-or-array call. A context matching none of them gives Variant rather than the
        /// unknown type.
        /// </summary>
        private VBAType ResolveImplicitCall(VBAParser.ImplicitCallStmt_InStmtContext context)
        {
            if (context == null)
            {
                return VBAUnknownType.Instance;
            }

            if (context.iCS_S_MembersCall() is VBAParser.ICS_S_MembersCallContext membersCall)
            {
                return ResolveMembersCall(membersCall);
            }

            if (context.iCS_S_VariableOrProcedureCall() is VBAParser.ICS_S_VariableOrProcedureCallContext variableCall)
            {
                return ResolveVariableOrProcedureCall(variableCall, qualifierType: null);
            }

            if (context.iCS_S_ProcedureOrArrayCall() is VBAParser.ICS_S_ProcedureOrArrayCallContext procedureCall)
            {
                return ResolveProcedureOrArrayCall(procedureCall, qualifierType: null);
            }

            return VBAPrimitiveType.Variant;
        }

        /// <summary>
        /// Folds a dotted chain left to right, with each link resolved against the previous link's
        /// type. For 'a.b(1).c', 'a' is resolved unqualified, 'b(1)' as a member of a's type, and
        /// 'c' as a member of b's result.
        /// </summary>
        private VBAType ResolveMembersCall(VBAParser.ICS_S_MembersCallContext context)
        {
            VBAType current;
            VBAParser.ICS_S_VariableOrProcedureCallContext first = context.iCS_S_VariableOrProcedureCall();
            VBAParser.ICS_S_ProcedureOrArrayCallContext firstProcedure = context.iCS_S_ProcedureOrArrayCall();
            if (first != null)
            {
                current = ResolveVariableOrProcedureCall(first, qualifierType: null);
            }
            else if (firstProcedure != null)
            {
                current = ResolveProcedureOrArrayCall(firstProcedure, qualifierType: null);
            }
            else
            {
                // A chain with no head, as in '.Value' inside a With block, starts from the
                // innermost With binding's type.
                current = _withStack.Count > 0 ? _withStack.Peek().ResolvedType : VBAUnknownType.Instance;
            }

            foreach (VBAParser.ICS_S_MemberCallContext member in context.iCS_S_MemberCall())
            {
                VBAParser.ICS_S_VariableOrProcedureCallContext voc = member.iCS_S_VariableOrProcedureCall();
                VBAParser.ICS_S_ProcedureOrArrayCallContext proc = member.iCS_S_ProcedureOrArrayCall();
                if (voc != null)
                {
                    // The current type becomes the qualifier, so a failure early in the chain
                    // flows on into every later link.
                    current = ResolveVariableOrProcedureCall(voc, current);
                }
                else if (proc != null)
                {
                    current = ResolveProcedureOrArrayCall(proc, current);
                }
            }

            return current;
        }

        private VBAType ResolveVariableOrProcedureCall(
            VBAParser.ICS_S_VariableOrProcedureCallContext context,
            VBAType qualifierType)
        {
            // Both special cases below require one or more parenthesis groups, held in subscripts.
            string name = context.ambiguousIdentifier()?.GetText() ?? string.Empty;
            VBAParser.SubscriptsContext[] subscripts = context.subscripts();

            // The CreateObject/GetObject shortcut applies only when the call is unqualified, has
            // exactly one argument group, and the name is not a local or module-level variable,
            // constant or parameter that shadows the function.
            if (qualifierType == null && subscripts.Length == 1 && !NameResolvesToDataSymbol(name))
            {
                VBAType createObjectType = TryResolveCreateObjectOrGetObjectType(name, subscripts[0]);
                if (createObjectType != null)
                {
                    // TryResolveCreateObjectOrGetObjectType reads the arguments but does not visit
                    // them, so they are visited here.
                    VisitSubscriptExpressions(subscripts[0]);
                    return createObjectType;
                }
            }

            // A paren-call form '<name>(args)' whose name binds to a known callable scope resolves to
            // that scope, validating its return type and arguments; a user-defined procedure takes
            // precedence over a built-in function of the same name.
            if (subscripts.Length != 0 && !NameResolvesToDataSymbol(name))
            {
                VBAProcedureScope callee = ResolveCallableScope(name, qualifierType);
                if (callee != null)
                {
                    // Only the first parenthesis group supplies the call arguments; each subscript
                    // becomes one argument.
                    var args = ToCallSiteArguments(subscripts[0]);
                    foreach (CallSiteArgument arg in args)
                    {
                        // A subscript with no value gives a null Value, which is skipped here and
                        // later counts as a non-assignable ByRef argument in CheckCallSite.
                        if (arg.Value != null)
                        {
                            Visit(arg.Value);
                        }
                    }
                    for (int i = 1; i < subscripts.Length; i++)
                    {
                        VisitSubscriptExpressions(subscripts[i]); // Array-style indices around the call; not checked.
                    }

                    // Checked after the arguments are visited, so reference order follows the
                    // source.
                    CheckCallSite(callee, args, context);
                    VBAType result = callee.EffectiveReturnType;
                    // For 'F(1)(2)' where F returns an array, the second group indexes the result,
                    // giving the element type. Only one level is unwrapped however many extra
                    // groups follow.
                    if (subscripts.Length > 1 && result is VBAArrayType chainedArrayType)
                    {
                        result = chainedArrayType.ElementType;
                    }
                    return result;
                }
            }

            // Reached for data symbols, unknown callables, and names with no parentheses at all.
            VBAType resolved = qualifierType == null
                ? ResolveUnqualifiedName(name, context)
                : ResolveMember(qualifierType, name, context);

            // Every parenthesis group is visited here, whether it holds arguments or indices.
            foreach (VBAParser.SubscriptsContext subscript in subscripts)
            {
                VisitSubscriptExpressions(subscript);
            }

            // Subscripting an array-typed value yields its element type. A built-in function's
            // first parentheses hold its arguments, so only a second group subscripts its result.
            bool builtInCall = qualifierType == null && !NameResolvesToDataSymbol(name)
                && VBABuiltInFunctionCatalog.Instance.ContainsFunction(name);
            // For an array variable, 'arr(0)' has one '(' (more than 0), so it gives the element
            // type. For the built-in call 'Split(s)', 1 is not more than 1, so the array is kept;
            // 'Split(s)(0)' has 2 and gives the element type.
            if (context.LPAREN().Length > (builtInCall ? 1 : 0) && resolved is VBAArrayType arrayType)
            {
                return arrayType.ElementType;
            }

            return resolved;
        }

        /// <summary>
        /// Searches only the procedure and current module scopes, not other modules. An empty or
        /// null name is never a data symbol.
        /// </summary>
        private bool NameResolvesToDataSymbol(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            VBABoundSymbol symbol = _procedureScope?.FindLocal(name) ?? _moduleScope?.FindLocal(name);
            return symbol != null &&
                (symbol.Kind == VBASymbolType.Variable ||
                    symbol.Kind == VBASymbolType.Constant ||
                    symbol.Kind == VBASymbolType.Parameter);
        }

        /// <summary>
        /// Returns null to mean "not handled", letting the caller fall through to ordinary call
        /// resolution.
        /// </summary>
        private VBAType TryResolveCreateObjectOrGetObjectType(string name, VBAParser.SubscriptsContext subscripts)
        {
            // Both function names are matched case-insensitively, as VBA identifiers are.
            bool isCreateObject = name.Equals("CreateObject", StringComparison.OrdinalIgnoreCase);
            bool isGetObject = !isCreateObject && name.Equals("GetObject", StringComparison.OrdinalIgnoreCase);
            if (!isCreateObject && !isGetObject)
            {
                return null;
            }

            VBAParser.Subscript_Context[] arguments = subscripts.subscript_();
            if (arguments == null || arguments.Length == 0)
            {
                return null;
            }

            if (isGetObject && arguments.Length < 2)
            {
                return null;
            }

            // The ProgID is CreateObject's first argument and GetObject's second, so
            // CreateObject("Excel.Application", "Server") and GetObject("path",
            // "Excel.Application") both read "Excel.Application"; GetObject needs at least two
            // arguments because with one the class comes from the file, not a literal.
            string progId = ExtractStringLiteralValue(arguments[isCreateObject ? 0 : 1]);
            // A ProgID that is not a plain string literal, such as a variable or a concatenation,
            // gives null here and the call is resolved normally.
            if (string.IsNullOrEmpty(progId))
            {
                return null;
            }

            VBAType resolved = VBATypeResolver.Resolve(progId, _projectScope, _moduleScope);
            // A COM type that is not already late-bound is rebuilt from its catalog type with the
            // constructor's second argument set to true. Any other result, including unknown, is
            // returned unchanged.
            if (resolved is VBAComObjectType comObjectType && !comObjectType.IsLateBound)
            {
                return new VBAComObjectType(comObjectType.CatalogType, true);
            }
            return resolved;
        }

        private static string ExtractStringLiteralValue(VBAParser.Subscript_Context subscript)
        {
            // Reads only the last value of the subscript, and only when it is a bare
            // string-literal expression.
            VBAParser.ValueStmtContext[] operands = subscript?.valueStmt();
            if (operands == null || operands.Length == 0)
            {
                return null;
            }

            ITerminalNode stringLiteral = (operands[operands.Length - 1] as VBAParser.VsLiteralContext)?.literal()?.STRINGLITERAL();
            if (stringLiteral == null)
            {
                return null;
            }

            string quoted = stringLiteral.GetText();
            if (quoted.Length < 2)
            {
                return null;
            }

            // Strips the outer quotes and turns doubled quotes back into single ones, so the
            // literal "a""b" yields a"b.
            string raw = quoted.Substring(1, quoted.Length - 2).Replace("\"\"", "\"");
            // An empty or whitespace-only ProgID is treated as no ProgID.
            return string.IsNullOrWhiteSpace(raw) ? null : raw;
        }

        /// <summary>
        /// Finds the procedure a call binds to. Unqualified names are searched across the modules;
        /// qualified names are looked up only when the qualifier is a class type whose module can
        /// be found.
        /// </summary>
        private VBAProcedureScope ResolveCallableScope(string name, VBAType qualifierType)
        {
            if (qualifierType == null)
            {
                return ResolveUnqualifiedCallableScope(name);
            }

            // COM, enum, user-defined and other qualifier types never yield a callee, so their
            // calls get no count or ByRef checks.
            VBAModuleScope qualifierModule = qualifierType is VBAClassType classType
                ? FindClassModule(classType)
                : null;
            // Only a procedure visible to the calling module is a callee, as ResolveMember finds members.
            return qualifierModule != null && FindMemberInModule(qualifierModule, name, _moduleScope) != null
                ? qualifierModule.FindProcedure(name) : null;
        }

        internal void VisitSubscriptExpressions(VBAParser.SubscriptsContext subscripts)
        {
            // Every value in every subscript is visited, so 'a To b' style ranges contribute both
            // bounds.
            foreach (VBAParser.Subscript_Context subscript in subscripts.subscript_())
            {
                foreach (VBAParser.ValueStmtContext valueStmt in subscript.valueStmt())
                {
                    Visit(valueStmt);
                }
            }
        }

        private VBAType ResolveProcedureOrArrayCall(
            VBAParser.ICS_S_ProcedureOrArrayCallContext context,
            VBAType qualifierType)
        {
            string name = context.ambiguousIdentifier()?.GetText() ?? string.Empty;
            // Arguments are visited first, whether the name turns out to be a procedure, an array
            // or unresolved.
            List<VBAParser.ArgCallContext> argCalls = VisitArgCalls(context.argsCall());

            // A matching procedure takes precedence over other names.
            VBAProcedureScope callee = null;
            VBAType resolved;
            if (qualifierType == null)
            {
                // Procedures win over variables here, which differs from
                // ResolveVariableOrProcedureCall, where a data symbol blocks the callable path.
                VBAProcedureScope unqualifiedCallee = ResolveUnqualifiedCallableScope(name);
                if (unqualifiedCallee != null)
                {
                    callee = unqualifiedCallee;
                    resolved = unqualifiedCallee.EffectiveReturnType;
                }
                else
                {
                    resolved = ResolveUnqualifiedName(name, context);
                    // An unqualified name that is not a procedure but resolves to an array is
                    // indexed, so A(1) gives the element type; a built-in function's parentheses
                    // hold its arguments, so its array result is kept.
                    if (resolved is VBAArrayType arrayType && (NameResolvesToDataSymbol(name)
                        || !VBABuiltInFunctionCatalog.Instance.ContainsFunction(name)))
                    {
                        resolved = arrayType.ElementType;
                    }
                }
            }
            else
            {
                VBAProcedureScope memberCallee = ResolveCallableScope(name, qualifierType);
                if (memberCallee != null)
                {
                    callee = memberCallee;
                    resolved = memberCallee.EffectiveReturnType;
                }
                else
                {
                    // A member that is not a callable procedure but resolves to an array is always
                    // indexed; there is no built-in exception for qualified names.
                    resolved = ResolveMember(qualifierType, name, context);
                    if (resolved is VBAArrayType arrayType)
                    {
                        resolved = arrayType.ElementType;
                    }
                }
            }

            if (callee != null)
            {
                // Arguments are converted from the list gathered above, which may contain nulls
                // that ToCallSiteArguments drops.
                CheckCallSite(callee, ToCallSiteArguments(argCalls), context);
            }

            return resolved;
        }

        /// <summary>
        /// Search order: the current module at any visibility, then other modules of this project
        /// that are neither Private nor Local, then referenced projects that are Public only. The
        /// first match in each collection's enumeration order wins.
        /// </summary>
        private VBAProcedureScope ResolveUnqualifiedCallableScope(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            VBAProcedureScope local = _moduleScope?.FindProcedure(name);
            if (local != null)
            {
                return local;
            }

            if (_projectScope != null)
            {
                foreach (VBAModuleScope module in _projectScope.Modules.Values)
                {
                    if (ReferenceEquals(module, _moduleScope))
                    {
                        continue;
                    }
                    VBAProcedureScope candidate = module.FindProcedure(name);
                    if (candidate != null)
                    {
                        // Visibility is read from the module's bound symbol of the same name; a
                        // procedure with no such symbol is skipped.
                        VBABoundSymbol ownerSymbol = module.FindLocal(name);
                        if (ownerSymbol != null &&
                            ownerSymbol.Visibility != VBASymbolVisibility.Private &&
                            ownerSymbol.Visibility != VBASymbolVisibility.Local)
                        {
                            return candidate;
                        }
                    }
                }

                foreach (VBAProjectScope referenced in _projectScope.ReferencedProjects)
                {
                    foreach (VBAModuleScope module in referenced.Modules.Values)
                    {
                        VBAProcedureScope candidate = module.FindProcedure(name);
                        if (candidate != null)
                        {
                            VBABoundSymbol ownerSymbol = module.FindLocal(name);
                            // Only Public counts across projects, so Friend procedures in
                            // referenced projects are not callable from here.
                            if (ownerSymbol != null && ownerSymbol.Visibility == VBASymbolVisibility.Public)
                            {
                                return candidate;
                            }
                        }
                    }
                }
            }

            return null;
        }

        private static List<CallSiteArgument> ToCallSiteArguments(List<VBAParser.ArgCallContext> argCalls)
        {
            // The input list is never null because VisitArgCalls always returns a list; null
            // entries in it are skipped.
            var args = new List<CallSiteArgument>(argCalls.Count);
            foreach (VBAParser.ArgCallContext argCall in argCalls)
            {
                if (argCall != null)
                {
                    args.Add(new CallSiteArgument
                    {
                        Value = argCall.valueStmt(),
                        ExplicitByVal = argCall.BYVAL() != null,
                        ExplicitByRef = argCall.BYREF() != null,
                        Node = argCall,
                    });
                }
            }
            return args;
        }

        /// <summary>
        /// Used for the paren-call form. Each subscript is one argument whose value is its last
        /// expression, and no ByVal/ByRef markers are possible here.
        /// </summary>
        private static List<CallSiteArgument> ToCallSiteArguments(VBAParser.SubscriptsContext subscripts)
        {
            var args = new List<CallSiteArgument>();
            foreach (VBAParser.Subscript_Context subscript in subscripts.subscript_())
            {
                VBAParser.ValueStmtContext[] operands = subscript.valueStmt();
                args.Add(new CallSiteArgument
                {
                    Value = operands.Length > 0 ? operands[operands.Length - 1] : null,
                    Node = subscript,
                });
            }
            return args;
        }

        private void CheckCallSite(VBAProcedureScope callee, List<CallSiteArgument> args, ParserRuleContext callNode)
        {
            // Record a reference to the callee so that go-to-definition and rename work.
            VBABoundSymbol calleeSymbol = callee.Parent?.FindLocal(callee.Name);
            if (calleeSymbol != null)
            {
                RecordReference(calleeSymbol, callNode, VBAReferenceKind.Read);
            }

            // With parameters (a, Optional b, ParamArray c), required is 1 and the maximum is
            // unbounded. With (a, Optional b), required is 1 and the maximum is 2.
            int requiredArguments = callee.Parameters.Count(p => !p.IsOptional && !p.IsParamArray);
            bool hasParamArray = callee.Parameters.Any(p => p.IsParamArray);
            int maxArguments = hasParamArray ? int.MaxValue : callee.Parameters.Count;

            // Both bounds are checked against the raw argument count, which includes arguments
            // with no value.
            if (args.Count < requiredArguments || args.Count > maxArguments)
            {
                AddDiagnostic(
                    VBADiagnosticCode.SA0104_WrongArgumentCount,
                    VBADiagnosticSeverity.Error,
                    $"'{callee.Name}' expects {DescribeArgRange(requiredArguments, maxArguments)} argument(s), but {args.Count} were supplied.",
                    callNode);
            }

            // The loop stops at the ParamArray parameter, so its elements get no ByRef check.
            for (int index = 0; index < args.Count && index < callee.Parameters.Count && !callee.Parameters[index].IsParamArray; index++)
            {
                VBAParameterSymbol parameter = callee.Parameters[index];
                CallSiteArgument arg = args[index];

                // An explicit ByVal or ByRef written at the call site overrides the parameter's
                // declared passing mode.
                bool treatedAsByRef = parameter.PassingMode == ParameterPassingMode.ByRef;
                if (arg.ExplicitByVal)
                {
                    treatedAsByRef = false;
                }
                else if (arg.ExplicitByRef)
                {
                    treatedAsByRef = true;
                }

                if (treatedAsByRef)
                {
                    VBAParser.ValueStmtContext value = arg.Value;
                    // Only a plain implicit-call expression can be passed ByRef, and one in
                    // parentheses is passed ByVal on purpose; literals and operator expressions,
                    // as well as a missing argument, trigger the warning.
                    if (!(value is VBAParser.VsICSContext || value is VBAParser.VsStructContext))
                    {
                        AddDiagnostic(
                            VBADiagnosticCode.SA0201_ByRefArgumentNotAssignable,
                            VBADiagnosticSeverity.Warning,
                            $"Argument {index + 1} of '{callee.Name}' expects a variable (ByRef) but an expression was passed.",
                            arg.Node);
                    }
                    else
                    {
                        // For a plain variable passed ByRef, a Write reference marked as a ByRef
                        // argument is recorded, since the callee may change it.
                        RecordLvalueWrite(value, isByRefArgument: true);
                    }
                }
            }
        }

        /// <summary>
        /// Formats the expected count for the SA0104 message: (1, MaxValue) gives "at least 1", (1,
        /// 2) gives "1-2", and (2, 2) gives "2".
        /// </summary>
        private static string DescribeArgRange(int required, int max)
        {
            if (max == int.MaxValue)
            {
                return $"at least {required}";
            }
            return required != max ? $"{required}-{max}" : required.ToString();
        }

        private void RecordLvalueWrite(VBAParser.ValueStmtContext argValueStmt, bool isByRefArgument)
        {
            // Nothing is recorded when the value is not a simple name that binds in the procedure
            // or module scope.
            VBABoundSymbol symbol = TryResolveLvalueSymbol(argValueStmt);
            if (symbol != null)
            {
                RecordReference(symbol, argValueStmt, VBAReferenceKind.Write, isByRefArgument);
            }
        }

        private VBABoundSymbol TryResolveLvalueSymbol(IParseTree node)
        {
            // Member chains such as 'a.b' have no plain-name shape at this level and yield null,
            // as do parenthesised and operator expressions.
            VBAParser.ICS_S_VariableOrProcedureCallContext voc = (node as VBAParser.VsICSContext)
                ?.implicitCallStmt_InStmt()
                ?.iCS_S_VariableOrProcedureCall();
            if (voc == null)
            {
                return null;
            }

            string name = voc.ambiguousIdentifier()?.GetText();
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            // Same lookup order as assignment targets: procedure scope first, then module scope.
            return _procedureScope?.FindLocal(name) ?? _moduleScope?.FindLocal(name);
        }

        /// <summary>
        /// Visits each argument's value in order and returns the raw argument contexts. A null
        /// argsCall gives an empty list, never null.
        /// </summary>
        internal List<VBAParser.ArgCallContext> VisitArgCalls(VBAParser.ArgsCallContext argsCall)
        {
            var argCalls = new List<VBAParser.ArgCallContext>();
            if (argsCall == null)
            {
                return argCalls;
            }

            foreach (VBAParser.ArgCallContext argCall in argsCall.argCall())
            {
                // The entry is added before the null check, so the list may hold nulls;
                // ToCallSiteArguments filters them out.
                argCalls.Add(argCall);
                if (argCall?.valueStmt() != null)
                {
                    Visit(argCall.valueStmt());
                }
            }

            return argCalls;
        }

        /// <summary>
        /// Resolution order runs from procedure locals and module locals, through own enum members
        /// and host globals, to other modules, referenced projects, module names and enum type
        /// names. After those come the built-in, host, constant and enum catalogs and library
        /// names, and Variant is the last resort. References are recorded only for symbols found in
        /// this project's scopes.
        /// </summary>
        private VBAType ResolveUnqualifiedName(string name, IParseTree node)
        {
            if (string.IsNullOrEmpty(name))
            {
                return VBAUnknownType.Instance;
            }

            // 'Me' refers to the containing class instance and has no variable entry.
            if (name.Equals("Me", StringComparison.OrdinalIgnoreCase) && _moduleScope?.AsType != null)
            {
                return _moduleScope.AsType;
            }

            VBABoundSymbol procedureSymbol = _procedureScope?.FindLocal(name);
            if (procedureSymbol != null)
            {
                RecordReference(procedureSymbol, node, VBAReferenceKind.Read);
                return procedureSymbol.EffectiveType;
            }

            VBABoundSymbol moduleSymbol = _moduleScope?.FindLocal(name);
            if (moduleSymbol != null)
            {
                RecordReference(moduleSymbol, node, VBAReferenceKind.Read);
                return moduleSymbol.EffectiveType;
            }

            // Enum member accessed without its type qualifier.
            VBAType ownEnumMember = FindEnumMemberTypeInModule(_moduleScope, name);
            if (ownEnumMember != null)
            {
                return ownEnumMember;
            }

            // Global instances of a host object model, e.g. 'ActiveDocument' or 'ActiveSheet'.
            VBAObjectType hostInstanceType = VBAObjectMemberCatalog.Instance.GetGlobalInstanceType(name);
            if (hostInstanceType != null)
            {
                // The catalog's object type is wrapped in a fresh COM type on each lookup.
                return new VBAComObjectType(hostInstanceType);
            }

            if (_projectScope != null)
            {
                foreach (VBAModuleScope module in _projectScope.Modules.Values)
                {
                    if (ReferenceEquals(module, _moduleScope))
                    {
                        continue;
                    }

                    VBABoundSymbol candidate = module.FindLocal(name);
                    if (candidate != null && candidate.Visibility != VBASymbolVisibility.Private &&
                        candidate.Visibility != VBASymbolVisibility.Local)
                    {
                        RecordReference(candidate, node, VBAReferenceKind.Read);
                        return candidate.EffectiveType;
                    }

                    VBAType otherModuleEnumMember = FindEnumMemberTypeInModule(module, name);
                    // An enum member from another module is visible unless its enum type is
                    // Private in that module.
                    if (otherModuleEnumMember != null &&
                        module.GetTypeVisibility(otherModuleEnumMember.Name) != VBASymbolVisibility.Private)
                    {
                        return otherModuleEnumMember;
                    }
                }

                foreach (VBAProjectScope referenced in _projectScope.ReferencedProjects)
                {
                    foreach (VBAModuleScope module in referenced.Modules.Values)
                    {
                        VBABoundSymbol candidate = module.FindLocal(name);
                        // Public symbols in referenced projects are returned without recording a
                        // reference.
                        if (candidate != null && candidate.Visibility == VBASymbolVisibility.Public)
                        {
                            return candidate.EffectiveType;
                        }

                        VBAType referencedEnumMember = FindEnumMemberTypeInModule(module, name);
                        // Any enum member found in a referenced project's module is returned as
                        // its enum type.
                        if (referencedEnumMember != null)
                        {
                            return referencedEnumMember;
                        }
                    }
                }
            }

            // Module names are tried after all symbols, so a variable named like a module resolves
            // to the variable.
            VBAType moduleQualifierType = TryResolveModuleQualifier(name);
            if (moduleQualifierType != null)
            {
                return moduleQualifierType;
            }

            // An Enum's name qualifies its members, e.g. 'StockLevel.slFull'.
            if (_projectScope?.FindType(name, _moduleScope) is VBAEnumType enumType)
            {
                return enumType;
            }

            if (VBABuiltInFunctionCatalog.Instance.ContainsFunction(name))
            {
                VBABuiltInFunction builtIn = VBABuiltInFunctionCatalog.Instance.GetFunction(name);
                return VBATypeResolver.Resolve(builtIn?.ReturnType);
            }

            if (VBAHostFunctionCatalog.Instance.ContainsFunction(name))
            {
                VBAHostFunction hostFunction = VBAHostFunctionCatalog.Instance.GetFunction(name);
                return VBATypeResolver.Resolve(hostFunction?.ReturnType);
            }

            if (VBAConstantsCatalog.Instance.ContainsConstant(name))
            {
                VBAConstant constant = VBAConstantsCatalog.Instance.GetConstant(name);
                return VBATypeResolver.Resolve(constant?.Type);
            }

            // Catalog enum members are typed as Long, not as an enum type.
            if (VBAEnumsCatalog.Instance.GetEnumMember(name) != null)
            {
                return VBAPrimitiveType.Long;
            }

            VBALibraryType libraryType = VBALibraryType.FromName(name);
            if (libraryType != null)
            {
                return libraryType;
            }

            // With 'Option Explicit' active, an unresolved bare identifier is an error in real VBA
            // itself (no late-binding fallback exists for plain identifiers).
            if (_moduleScope != null && _moduleScope.HasOptionExplicit)
            {
                AddDiagnostic(
                    VBADiagnosticCode.SA0001_UndeclaredVariable,
                    VBADiagnosticSeverity.Error,
                    $"Variable '{name}' is not declared.",
                    node);
            }

            return VBAPrimitiveType.Variant;
        }

        private VBAType TryResolveModuleQualifier(string name)
        {
            // With no project scope, or an empty name, nothing can be a module qualifier.
            if (_projectScope == null || string.IsNullOrEmpty(name))
            {
                return null;
            }

            // Module-as-member-qualifier: 'Module1.DoWork' resolves to the class type of module 'Module1'.
            VBAModuleScope ownModule = _projectScope.FindModule(name);
            if (ownModule != null)
            {
                // A module without its own type gets a class type built from its name, project
                // name and module type.
                return ownModule.AsType ?? new VBAClassType(ownModule.Name, _projectScope.Name, ownModule.ModuleType, null);
            }

            foreach (VBAProjectScope referenced in _projectScope.ReferencedProjects)
            {
                VBAModuleScope module = referenced.FindModule(name);
                if (module != null)
                {
                    return module.AsType ?? new VBAClassType(module.Name, referenced.Name, module.ModuleType, null);
                }
            }

            return null;
        }

        /// <summary>The module of a class type, in the referenced project the type names or else in this project.</summary>
        private VBAModuleScope FindClassModule(VBAClassType classType)
        {
            // A referenced project whose name matches the class's ProjectName, compared
            // case-insensitively, is preferred; otherwise the current project is searched. The
            // result is null when no module of that name exists.
            VBAProjectScope project = _projectScope?.ReferencedProjects.FirstOrDefault(p =>
                p.Name.Equals(classType.ProjectName, StringComparison.OrdinalIgnoreCase)) ?? _projectScope;
            return project?.FindModule(classType.ModuleName);
        }

        /// <summary>
        /// Returns the first enum in the module's Enums.Values order that has the member, so the
        /// enum type stands for the member.
        /// </summary>
        private static VBAType FindEnumMemberTypeInModule(VBAModuleScope moduleScope, string memberName)
        {
            if (moduleScope == null)
            {
                return null;
            }

            foreach (VBAEnumType enumType in moduleScope.Enums.Values)
            {
                if (enumType.GetMember(memberName) != null)
                {
                    return enumType;
                }
            }

            return null;
        }

        /// <summary>
        /// Dispatch order: library, then late-bound or unverifiable, then class, COM, enum,
        /// user-defined type, and finally any other type. Each branch returns, so only the first
        /// matching kind applies.
        /// </summary>
        private VBAType ResolveMember(VBAType qualifierType, string memberName, IParseTree node)
        {
            if (qualifierType == null || string.IsNullOrEmpty(memberName))
            {
                return VBAUnknownType.Instance;
            }

            if (qualifierType is VBALibraryType library)
            {
                return ResolveLibraryMember(library, memberName);
            }

            if (qualifierType.IsLateBoundOrUnverifiable)
            {
                // Only late-bound COM objects produce the informational SA0302; other unverifiable
                // qualifiers return the unknown type with no diagnostic.
                if (qualifierType is VBAComObjectType lateBoundComObject && lateBoundComObject.IsLateBound)
                {
                    AddDiagnostic(
                        VBADiagnosticCode.SA0302_LateBoundMemberAccess,
                        VBADiagnosticSeverity.Info,
                        $"Cannot statically verify '{memberName}' on late-bound object '{lateBoundComObject.Name}'.",
                        node);
                }
                return VBAUnknownType.Instance;
            }

            if (qualifierType is VBAClassType classType)
            {
                VBAModuleScope owningModule = FindClassModule(classType);
                // Members are filtered by visibility from the calling module, so a Private member
                // of another class reads as missing.
                VBABoundSymbol symbol = owningModule != null
                    ? FindMemberInModule(owningModule, memberName, _moduleScope)
                    : null;
                if (symbol != null)
                {
                    RecordReference(symbol, node, VBAReferenceKind.Read);
                    return symbol.EffectiveType;
                }

                // Form and report code-behind modules expose the properties of Access.Form and
                // Access.Report in addition to their own members.
                if (classType.ModuleKind == VBAModuleType.FormModule ||
                    classType.ModuleKind == VBAModuleType.ReportModule)
                {
                    // Access.Form is tried before Access.Report for both form and report modules.
                    VBAObjectMember formMember = VBAObjectMemberCatalog.Instance.GetMember("Access.Form", memberName)
                        ?? VBAObjectMemberCatalog.Instance.GetMember("Access.Report", memberName);
                    if (formMember != null)
                    {
                        return VBATypeResolver.Resolve(formMember.ReturnType);
                    }
                }

                // A document or form module's host object (a worksheet, a UserForm) has members
                // no catalog lists, so other members are unverifiable, as on a Variant.
                if (classType.ModuleKind == VBAModuleType.DocumentModule ||
                    classType.ModuleKind == VBAModuleType.FormModule)
                {
                    return VBAUnknownType.Instance;
                }

                // Standard and class modules report SA0102 for a member that is missing or not
                // visible.
                AddDiagnostic(
                    VBADiagnosticCode.SA0102_InvalidMemberAccess,
                    VBADiagnosticSeverity.Error,
                    $"'{memberName}' is not a member of '{qualifierType.Name}'.",
                    node);
                return VBAUnknownType.Instance;
            }

            if (qualifierType is VBAComObjectType comObjectType)
            {
                VBAObjectMember member = comObjectType.GetMember(memberName);
                if (member != null)
                {
                    return VBATypeResolver.Resolve(member.ReturnType);
                }

                AddDiagnostic(
                    VBADiagnosticCode.SA0102_InvalidMemberAccess,
                    VBADiagnosticSeverity.Error,
                    $"'{memberName}' is not a member of '{qualifierType.Name}'.",
                    node);
                return VBAUnknownType.Instance;
            }

            if (qualifierType is VBAEnumType enumType)
            {
                if (enumType.GetMember(memberName) != null)
                {
                    // A valid 'Enum.Member' is typed as Long.
                    return VBAPrimitiveType.Long;
                }

                AddDiagnostic(
                    VBADiagnosticCode.SA0102_InvalidMemberAccess,
                    VBADiagnosticSeverity.Error,
                    $"'{memberName}' is not a member of enum '{qualifierType.Name}'.",
                    node);
                return VBAUnknownType.Instance;
            }

            if (qualifierType is VBAUserDefinedType userType)
            {
                VBAUserDefinedTypeField field = userType.GetField(memberName);
                if (field != null)
                {
                    return field.Type;
                }

                AddDiagnostic(
                    VBADiagnosticCode.SA0102_InvalidMemberAccess,
                    VBADiagnosticSeverity.Error,
                    $"'{memberName}' is not a field of '{qualifierType.Name}'.",
                    node);
                return VBAUnknownType.Instance;
            }

            // Reached by any other qualifier type that is not late-bound or unverifiable.
            AddDiagnostic(
                VBADiagnosticCode.SA0102_InvalidMemberAccess,
                VBADiagnosticSeverity.Error,
                $"'{qualifierType.Name}' has no member '{memberName}'.",
                node);
            return VBAUnknownType.Instance;
        }

        /// <summary>
        /// Members of the VBA library are looked up as built-in functions, then constants whose
        /// origin is VBA, then enum members. Other libraries match host functions and constants
        /// whose OriginHost flags share a bit with the library's host.
        /// </summary>
        private static VBAType ResolveLibraryMember(VBALibraryType library, string memberName)
        {
            // The 'VBA' library exposes the core built-in functions, constants and enums.
            if (library.Host == VBAHostApplication.VBA)
            {
                if (VBABuiltInFunctionCatalog.Instance.ContainsFunction(memberName))
                {
                    VBABuiltInFunction builtIn = VBABuiltInFunctionCatalog.Instance.GetFunction(memberName);
                    return VBATypeResolver.Resolve(builtIn?.ReturnType);
                }
                VBAConstant vbaConstant = VBAConstantsCatalog.Instance.GetConstant(memberName);
                if (vbaConstant != null && vbaConstant.OriginHost == VBAHostApplication.VBA)
                {
                    return VBATypeResolver.Resolve(vbaConstant.Type);
                }
                if (VBAEnumsCatalog.Instance.GetEnumMember(memberName) != null)
                {
                    return VBAPrimitiveType.Long;
                }
                // Unmatched VBA-library members give Variant with no diagnostic.
                return VBAPrimitiveType.Variant;
            }

            VBAHostFunction hostFunction = VBAHostFunctionCatalog.Instance.GetFunction(memberName);
            // OriginHost is tested as a bit set, so an entry shared by several hosts matches any
            // of them.
            if (hostFunction != null && (hostFunction.OriginHost & library.Host) != 0)
            {
                return VBATypeResolver.Resolve(hostFunction.ReturnType);
            }

            VBAConstant constant = VBAConstantsCatalog.Instance.GetConstant(memberName);
            if (constant != null && (constant.OriginHost & library.Host) != 0)
            {
                return VBATypeResolver.Resolve(constant.Type);
            }

            return VBAPrimitiveType.Variant;
        }

        /// <summary>
        /// Finds a <paramref name="requestingModule"/>-visible symbol by name in <paramref name="owningModule"/>.
        /// Private members are only visible to the module itself; Friend members also to other modules of the
        /// same project; Public members to anything.
        /// </summary>
        private static VBABoundSymbol FindMemberInModule(
            VBAModuleScope owningModule,
            string memberName,
            VBAModuleScope requestingModule)
        {
            VBABoundSymbol symbol = owningModule.FindLocal(memberName);
            if (symbol == null)
            {
                return null;
            }

            // A module always sees its own members, whatever their visibility.
            if (ReferenceEquals(owningModule, requestingModule))
            {
                return symbol;
            }

            if (symbol.Visibility == VBASymbolVisibility.Public)
            {
                return symbol;
            }

            // Projects are matched by their names, case-insensitively. A null requesting module or
            // a missing parent means "not the same project", leaving only Public visible.
            bool sameProject = requestingModule?.Parent != null && owningModule.Parent != null &&
                string.Equals(owningModule.Parent.Name, requestingModule.Parent.Name, StringComparison.OrdinalIgnoreCase);
            if (symbol.Visibility == VBASymbolVisibility.Friend && sameProject)
            {
                return symbol;
            }

            return null;
        }

        /// <summary>
        /// The node is not used; this only turns a null type into the unknown type, so every
        /// visitor result is non-null.
        /// </summary>
        private VBAType Record(IParseTree node, VBAType type)
        {
            return type ?? VBAUnknownType.Instance;
        }

        /// <summary>
        /// Every reference is stamped with the start position of the node, and null symbols or
        /// nodes are ignored.
        /// </summary>
        private void RecordReference(VBABoundSymbol symbol, IParseTree node, VBAReferenceKind kind,
            bool isByRefArgument = false)
        {
            if (symbol == null || node == null)
            {
                return;
            }

            _moduleModel.References.Add(new VBASymbolReference(
                symbol,
                GetLine(node),
                GetColumn(node),
                kind,
                isByRefArgument));
        }

        /// <summary>
        /// Each diagnostic carries the current procedure's name, which is null when visiting at
        /// module level.
        /// </summary>
        private void AddDiagnostic(VBADiagnosticCode code, VBADiagnosticSeverity severity, string message, IParseTree node)
        {
            _moduleModel.Diagnostics.Add(new VBADiagnostic(
                code,
                severity,
                message,
                GetLine(node),
                GetColumn(node),
                _procedureScope?.Name));
        }

        /// <summary>
        /// ANTLR token lines are 1-based; non-rule nodes, such as terminals, report 0.
        /// </summary>
        private static int GetLine(IParseTree node) => (node as ParserRuleContext)?.Start?.Line ?? 0;

        /// <summary>
        /// ANTLR token columns are 0-based; non-rule nodes report 0.
        /// </summary>
        private static int GetColumn(IParseTree node) => (node as ParserRuleContext)?.Start?.Column ?? 0;

        /// <summary>
        /// Mutable holder that lets CheckCallSite treat both argument forms, argument lists and
        /// paren subscripts, the same way.
        /// </summary>
        private sealed class CallSiteArgument
        {
            /// <summary>
            /// Null for a missing argument, which CheckCallSite treats as non-assignable when the
            /// parameter is ByRef.
            /// </summary>
            public VBAParser.ValueStmtContext Value;
            /// <summary>
            /// Set only for argument-list calls; subscript-form arguments leave both flags false.
            /// </summary>
            public bool ExplicitByVal;
            public bool ExplicitByRef;
            /// <summary>
            /// The argument's own node, used to position the ByRef diagnostic.
            /// </summary>
            public ParserRuleContext Node;
        }
    }
}
