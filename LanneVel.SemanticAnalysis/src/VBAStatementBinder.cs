/*
 * Binds the statements of one parsed code module as an ANTLR tree listener. On each procedure
 * header it finds that procedure's scope and copies the procedure's variables and constants into
 * it from the collector's flat symbol table. It then creates an expression visitor for that scope,
 * which the statement handlers use to visit their expressions. The binder itself adds write
 * references for loop counters, infers concrete types from Set assignments, records With blocks
 * and adds conversion diagnostics to the module model. Statements outside a procedure whose scope
 * was found are skipped, because the visitor is then null.
 */
using System;
using System.Linq;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using LanneVel.Core;
using LanneVel.Core.Generated;
using VBAParser = LanneVel.Core.Generated.VBAParser;

namespace LanneVel.SemanticAnalysis
{
    internal sealed class VBAStatementBinder : VBABaseListener
    {
        private readonly VBACodeModule _module;
        private readonly VBAModuleScope _moduleScope;
        /// <summary>
        /// Unlike the other three arguments this one is not null-checked; it is passed as given to
        /// type resolution and to each expression visitor.
        /// </summary>
        private readonly VBAProjectScope _projectScope;
        private readonly VBAModuleSemanticModel _moduleModel;

        // Procedure-scoped visitor re-created on each procedure header, so that
        // expressions inside a procedure bind to its locals.
        private VBAProcedureScope _currentProcedure;
        /// <summary>
        /// Null outside a procedure whose scope was found, and every statement handler returns
        /// early in that case; it is set together with _currentProcedure and cleared together with
        /// it.
        /// </summary>
        private VBAExpressionTypeVisitor _currentVisitor;
        /// <summary>
        /// Counts the nesting of With statements around the current point, including those the
        /// binder skips, because EnterWithStmt increments it before its guard; each binding records
        /// the value as its depth.
        /// </summary>
        private int _withDepth;

        public VBAStatementBinder(VBACodeModule module,
                                  VBAModuleScope moduleScope,
                                  VBAProjectScope projectScope,
                                  VBAModuleSemanticModel moduleModel)
        {
            _module = module ?? throw new ArgumentNullException(nameof(module));
            _moduleScope = moduleScope ?? throw new ArgumentNullException(nameof(moduleScope));
            _projectScope = projectScope;
            _moduleModel = moduleModel ?? throw new ArgumentNullException(nameof(moduleModel));
        }

        /// <summary>
        /// Fires before any procedure header, so every inferred type in the module, including
        /// procedure return types, is reset before Set statements can infer it again.
        /// </summary>
        public override void EnterStartRule(VBAParser.StartRuleContext context)
        {
            // A reused scope is walked again; the types its earlier walk inferred are cleared
            // first, for the whole module, so that this walk infers them anew.
            foreach (VBABoundSymbol symbol in _moduleScope.Symbols.Values)
                symbol.InferredType = null;
            foreach (VBAProcedureScope procedure in _moduleScope.Procedures.Values)
            {
                procedure.InferredReturnType = null;
                foreach (VBABoundSymbol symbol in procedure.Symbols.Values)
                    symbol.InferredType = null;
            }
        }

        #region Procedure header handling

        /// <summary>
        /// The header's start line is passed so that the matching source symbol can be told apart
        /// from others with the same name.
        /// </summary>
        public override void EnterSubStmt(VBAParser.SubStmtContext context)
        {
            EnterProcedure(context.ambiguousIdentifier()?.GetText(), ProcedureKind.Sub, context.Start.Line);
        }

        public override void ExitSubStmt(VBAParser.SubStmtContext context) => ExitProcedure();

        public override void EnterFunctionStmt(VBAParser.FunctionStmtContext context)
        {
            EnterProcedure(context.ambiguousIdentifier()?.GetText(), ProcedureKind.Function, context.Start.Line);
        }

        public override void ExitFunctionStmt(VBAParser.FunctionStmtContext context) => ExitProcedure();

        public override void EnterPropertyGetStmt(VBAParser.PropertyGetStmtContext context)
        {
            EnterProcedure(context.ambiguousIdentifier()?.GetText(), ProcedureKind.PropertyGet, context.Start.Line);
        }

        public override void ExitPropertyGetStmt(VBAParser.PropertyGetStmtContext context) => ExitProcedure();

        public override void EnterPropertyLetStmt(VBAParser.PropertyLetStmtContext context)
        {
            EnterProcedure(context.ambiguousIdentifier()?.GetText(), ProcedureKind.PropertyLet, context.Start.Line);
        }

        public override void ExitPropertyLetStmt(VBAParser.PropertyLetStmtContext context) => ExitProcedure();

        public override void EnterPropertySetStmt(VBAParser.PropertySetStmtContext context)
        {
            EnterProcedure(context.ambiguousIdentifier()?.GetText(), ProcedureKind.PropertySet, context.Start.Line);
        }

        public override void ExitPropertySetStmt(VBAParser.PropertySetStmtContext context) => ExitProcedure();

        /// <summary>
        /// Both fields are cleared first, so an unnamed or unresolved procedure leaves the visitor
        /// null and every statement in its body is skipped.
        /// </summary>
        private void EnterProcedure(string name, ProcedureKind kind, int startLine)
        {
            _currentProcedure = null;
            _currentVisitor = null;

            if (string.IsNullOrEmpty(name))
                return;

            // The kind is part of the lookup, because a Property Get, Let and Set may share one
            // name.
            VBAProcedureScope procedureScope = _moduleScope.FindProcedure(name, kind);
            if (procedureScope == null)
                return;

            var sourceProcedure = _module.Symbols?.FirstOrDefault(s =>
                ClassifyProcedureKind(s) == kind &&
                s.Name.Equals(name, StringComparison.OrdinalIgnoreCase) &&
                s.Line == startLine);

            // An end line of 0, used when no source symbol matched, means no upper bound in
            // BindProcedureLocalSymbols.
            int endLine = sourceProcedure?.EndLine ?? 0;

            // Locals are declared before the visitor is created, so expressions in the body
            // already resolve to them.
            BindProcedureLocalSymbols(procedureScope, name, startLine, endLine);
            // A reused scope is walked again; its With blocks are bound anew, not added twice.
            procedureScope.WithBlocks.Clear();

            _currentProcedure = procedureScope;
            _currentVisitor = new VBAExpressionTypeVisitor(procedureScope, _moduleScope, _projectScope, _moduleModel);
        }

        /// <summary>
        /// Statements after the procedure ends, until the next header, are skipped.
        /// </summary>
        private void ExitProcedure()
        {
            _currentProcedure = null;
            _currentVisitor = null;
        }

        /// <summary>
        /// Any Property whose PropertyKind is neither "Let" nor "Set", including a null one, counts
        /// as a Get; other symbol types give null and so never equal a requested kind.
        /// </summary>
        private static ProcedureKind? ClassifyProcedureKind(VBASymbolInfo symbol)
        {
            switch (symbol.SymbolType)
            {
                case VBASymbolType.Sub: return ProcedureKind.Sub;
                case VBASymbolType.Function: return ProcedureKind.Function;
                case VBASymbolType.Property:
                    if (string.Equals(symbol.PropertyKind, "Let", StringComparison.OrdinalIgnoreCase))
                        return ProcedureKind.PropertyLet;
                    if (string.Equals(symbol.PropertyKind, "Set", StringComparison.OrdinalIgnoreCase))
                        return ProcedureKind.PropertySet;
                    return ProcedureKind.PropertyGet;
                default: return null;
            }
        }

        /// <summary>
        /// Copies declared variables and constants attributed to the given procedure
        /// out of the flat collector symbol table into the procedure scope.
        /// </summary>
        private void BindProcedureLocalSymbols(VBAProcedureScope procedureScope, string procedureName, int startLine, int endLine)
        {
            // Only variables and constants are bound here, and only those whose Scope names this
            // procedure and whose line falls within its range.
            foreach (VBASymbolInfo symbol in _module.Symbols)
            {
                if (symbol.SymbolType != VBASymbolType.Variable && symbol.SymbolType != VBASymbolType.Constant)
                    continue;

                bool inProcedure = symbol.Scope.Equals(procedureName, StringComparison.OrdinalIgnoreCase) &&
                                   symbol.Line >= startLine && (endLine <= 0 || symbol.Line <= endLine);
                if (!inProcedure)
                    continue;

                // A name already declared is not declared again, so a scope walked a second time
                // keeps its existing symbols and a duplicate name keeps the first.
                if (procedureScope.FindLocal(symbol.Name) != null)
                    continue;

                // The declared data type, when present, is preferred over DataType.
                VBAType declaredType = VBATypeResolver.Resolve(symbol.DeclaredDataType ?? symbol.DataType, _projectScope, _moduleScope);
                VBASymbolVisibility visibility = VBAVisibilityResolver.Resolve(symbol);
                procedureScope.Declare(new VBABoundSymbol(symbol.Name, symbol.SymbolType, declaredType, visibility, procedureScope, symbol));
            }
        }

        #endregion

        #region Implicit procedure call statements

        /// <summary>
        /// The bare forms pass no receiver and false; the member forms pass the receiver expression
        /// and true.
        /// </summary>
        public override void EnterICS_B_ProcedureCall(VBAParser.ICS_B_ProcedureCallContext context)
        {
            if (_currentVisitor == null)
                return;

            _currentVisitor.VisitBareCall(null, false, context.certainIdentifier()?.GetText(), context.argsCall(), context.certainIdentifier());
        }

        public override void EnterICS_B_MemberProcedureCall(VBAParser.ICS_B_MemberProcedureCallContext context)
        {
            if (_currentVisitor == null)
                return;

            _currentVisitor.VisitBareCall(context.implicitCallStmt_InStmt(), true, context.ambiguousIdentifier()?.GetText(), context.argsCall(), context.ambiguousIdentifier());
        }

        public override void EnterECS_ProcedureCall(VBAParser.ECS_ProcedureCallContext context)
        {
            if (_currentVisitor == null)
                return;

            _currentVisitor.VisitBareCall(null, false, context.ambiguousIdentifier()?.GetText(), context.argsCall(), context.ambiguousIdentifier());
        }

        public override void EnterECS_MemberProcedureCall(VBAParser.ECS_MemberProcedureCallContext context)
        {
            if (_currentVisitor == null)
                return;

            _currentVisitor.VisitBareCall(context.implicitCallStmt_InStmt(), true, context.ambiguousIdentifier()?.GetText(), context.argsCall(), context.ambiguousIdentifier());
        }

        #endregion

        #region Assignment statements

        /// <summary>
        /// Visits the right-hand side, then the assignment target, then checks that the value
        /// converts to the target's type.
        /// </summary>
        public override void EnterLetStmt(VBAParser.LetStmtContext context)
        {
            if (_currentVisitor == null)
                return;

            // A missing right-hand side is treated as Unknown, which makes the conversion check a
            // no-op or late-bound case. It is visited before the target, so its reads are recorded
            // before the target's write, in the order VBA runs them.
            VBAType valueType = context.valueStmt() != null ? _currentVisitor.Visit(context.valueStmt()) : VBAUnknownType.Instance;
            VBAType targetType = _currentVisitor.VisitAssignmentTarget(context.implicitCallStmt_InStmt());

            CheckImplicitConversion(valueType, targetType, context);
        }

        /// <summary>
        /// Unlike a Let statement, the target is visited here before the right-hand side.
        /// </summary>
        public override void EnterSetStmt(VBAParser.SetStmtContext context)
        {
            if (_currentVisitor == null)
                return;

            VBAType targetType = _currentVisitor.VisitAssignmentTarget(context.implicitCallStmt_InStmt());
            VBAType valueType = context.valueStmt() != null ? _currentVisitor.Visit(context.valueStmt()) : VBAUnknownType.Instance;

            // `Set x = Expr` binds Object- or Variant-typed declarations; infer the
            // concrete type from the right-hand side here.
            ApplyInferredType(context.implicitCallStmt_InStmt(), valueType);
            CheckImplicitConversion(valueType, targetType, context);
        }

        /// <summary>
        /// Infers a concrete type for a plain name assigned by Set, only when the name is declared
        /// Object or Variant and nothing was inferred for it earlier in this walk, so the first Set
        /// in source order wins. For example, after Set ws = Sheets(1) an Object-typed ws takes the
        /// type the visitor gave Sheets(1).
        /// </summary>
        private void ApplyInferredType(VBAParser.ImplicitCallStmt_InStmtContext lhsContext, VBAType rhsType)
        {
            if (lhsContext == null || rhsType == null || rhsType.IsUnknown)
                return;
            // An Object or Variant value would add nothing beyond the declared type.
            if (rhsType.Equals(VBAPrimitiveType.Object) || rhsType.Equals(VBAPrimitiveType.Variant))
                return;

            VBAParser.ICS_S_VariableOrProcedureCallContext lhsSimple = lhsContext.iCS_S_VariableOrProcedureCall();
            // A target with parentheses, such as an indexed element, is not a plain name and is
            // left alone.
            if (lhsSimple == null || lhsSimple.LPAREN().Length != 0)
                return;

            string name = lhsSimple.ambiguousIdentifier()?.GetText();
            if (string.IsNullOrEmpty(name))
                return;

            // Inside a Function or Property Get, assigning to the procedure's own name sets its
            // return value, so it updates the inferred return type instead of a symbol.
            if (_currentProcedure != null &&
                (_currentProcedure.ProcKind == ProcedureKind.Function || _currentProcedure.ProcKind == ProcedureKind.PropertyGet) &&
                name.Equals(_currentProcedure.Name, StringComparison.OrdinalIgnoreCase))
            {
                // Only an Object or Variant return type is refined, and only by the first such
                // assignment.
                if ((_currentProcedure.ReturnType.Equals(VBAPrimitiveType.Object) ||
                     _currentProcedure.ReturnType.Equals(VBAPrimitiveType.Variant)) &&
                    _currentProcedure.InferredReturnType == null)
                {
                    _currentProcedure.InferredReturnType = rhsType;
                }
                // It returns even when nothing was inferred, so the procedure's name is never
                // matched against a symbol.
                return;
            }

            // Procedure locals shadow module-level symbols of the same name.
            VBABoundSymbol target = _currentProcedure?.FindLocal(name) ?? _moduleScope.FindLocal(name);
            if (target is null || target.InferredType != null)
                return;

            if (target.DeclaredType.Equals(VBAPrimitiveType.Object) || target.DeclaredType.Equals(VBAPrimitiveType.Variant))
            {
                target.InferredType = rhsType;
            }
        }

        /// <summary>
        /// Maps the coercion class to a diagnostic: an illegal conversion is an SA0101 error,
        /// numeric narrowing an SA0301 warning, and string–numeric or Variant conversion SA0301
        /// info. Late-bound and other cases add nothing, as does a null type on either side.
        /// </summary>
        private void CheckImplicitConversion(VBAType fromType, VBAType toType, ParserRuleContext context)
        {
            if (fromType == null || toType == null)
                return;

            switch (VBATypeCoercion.Classify(fromType, toType))
            {
                case CoercionKind.Illegal:
                    AddDiagnostic(VBADiagnosticCode.SA0101_TypeMismatch, VBADiagnosticSeverity.Error,
                        $"Cannot assign a value of type '{fromType.Name}' to '{toType.Name}'.", context);
                    break;
                case CoercionKind.NarrowingNumeric:
                    AddDiagnostic(VBADiagnosticCode.SA0301_ImplicitConversion, VBADiagnosticSeverity.Warning,
                        $"Implicit narrowing conversion from '{fromType.Name}' to '{toType.Name}'.", context);
                    break;
                case CoercionKind.StringNumericConversion:
                case CoercionKind.VariantConversion:
                    AddDiagnostic(VBADiagnosticCode.SA0301_ImplicitConversion, VBADiagnosticSeverity.Info,
                        $"Implicit conversion from '{fromType.Name}' to '{toType.Name}'.", context);
                    break;
                case CoercionKind.LateBoundUnverifiable:
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks a constant's initial value against its declared type; because the visitor is null
        /// outside procedures, only constants inside a bound procedure are checked.
        /// </summary>
        public override void EnterConstSubStmt(VBAParser.ConstSubStmtContext context)
        {
            if (_currentVisitor == null || context.valueStmt() == null)
                return;

            VBAType valueType = _currentVisitor.Visit(context.valueStmt());
            string name = context.ambiguousIdentifier()?.GetText();
            VBABoundSymbol target = _currentProcedure?.FindLocal(name) ?? _moduleScope.FindLocal(name);

            if (target != null)
                CheckImplicitConversion(valueType, target.DeclaredType, context);
        }

        #endregion

        #region With blocks

        /// <summary>
        /// Counting the depth before the guard keeps it paired with ExitWithStmt, which decrements
        /// for every With.
        /// </summary>
        public override void EnterWithStmt(VBAParser.WithStmtContext context)
        {
            _withDepth++;

            if (_currentVisitor == null || _currentProcedure == null)
                return;

            VBAType anchorType;
            // The block's anchor is its expression's type when it has one; otherwise it is the
            // named type, resolved like a declaration.
            if (context.implicitCallStmt_InStmt() != null)
            {
                anchorType = _currentVisitor.Visit(context.implicitCallStmt_InStmt());
            }
            else
            {
                anchorType = VBATypeResolver.Resolve(context.type_()?.GetText(), _projectScope, _moduleScope);
            }

            // The source With block is matched by start line alone, so two With statements on one
            // line both get the first match, and a missing one gives null.
            VBAWithBlockInfo sourceInfo = _module.WithBlocks?.FirstOrDefault(w => w.StartLine == context.Start.Line);
            // The depth counts every enclosing With; a With nested inside another gets depth 2.
            var binding = new VBAWithBlockBinding(sourceInfo, anchorType, _withDepth);
            _currentProcedure.WithBlocks.Add(binding);
            // Expressions inside the block are visited with this binding pushed, and ExitWithStmt
            // pops it.
            _currentVisitor.PushWith(binding);
        }

        public override void ExitWithStmt(VBAParser.WithStmtContext context)
        {
            // The depth is clamped at zero; the pop is skipped when no visitor exists, matching
            // EnterWithStmt, which pushes only when both fields are set.
            _withDepth = _withDepth > 0 ? _withDepth - 1 : 0;
            _currentVisitor?.PopWith();
        }

        #endregion

        #region For / For Each

        /// <summary>
        /// The counter is the first identifier of the statement and is recorded after its bound
        /// expressions.
        /// </summary>
        public override void EnterForNextStmt(VBAParser.ForNextStmtContext context)
        {
            if (_currentVisitor == null)
                return;

            // Visit the From/To/Step value expressions.
            foreach (VBAParser.ValueStmtContext vc in context.valueStmt())
                _currentVisitor.Visit(vc);

            // Record the loop counter variable as a write reference.
            RecordLoopVariableWrite(context.ambiguousIdentifier(0));
        }

        /// <summary>
        /// The collection expression is visited before the loop variable is recorded as written.
        /// </summary>
        public override void EnterForEachStmt(VBAParser.ForEachStmtContext context)
        {
            if (_currentVisitor == null)
                return;

            if (context.valueStmt() != null)
                _currentVisitor.Visit(context.valueStmt());

            RecordLoopVariableWrite(context.ambiguousIdentifier(0));
        }

        /// <summary>
        /// Records a non-ByRef write at the identifier's start position; a name found neither in
        /// the procedure nor in the module records nothing. FindOccurrences later adds one to the
        /// stored column.
        /// </summary>
        private void RecordLoopVariableWrite(VBAParser.AmbiguousIdentifierContext identifierContext)
        {
            string name = identifierContext?.GetText();
            if (string.IsNullOrEmpty(name))
                return;

            VBABoundSymbol symbol = _currentProcedure?.FindLocal(name) ?? _moduleScope.FindLocal(name);
            if (symbol != null)
            {
                _moduleModel.References.Add(new VBASymbolReference(
                    symbol, identifierContext.Start.Line, identifierContext.Start.Column, VBAReferenceKind.Write, false));
            }
        }

        #endregion

        #region Control flow conditions

        public override void EnterIfBlockStmt(VBAParser.IfBlockStmtContext context)
        {
            VisitCondition(context.ifConditionStmt());
        }

        public override void EnterIfElseIfBlockStmt(VBAParser.IfElseIfBlockStmtContext context)
        {
            VisitCondition(context.ifConditionStmt());
        }

        public override void EnterInlineIfThenElse(VBAParser.InlineIfThenElseContext context)
        {
            VisitCondition(context.ifConditionStmt());
        }

        /// <summary>
        /// Only the condition's expression is visited, for its references; its type is not checked.
        /// </summary>
        private void VisitCondition(VBAParser.IfConditionStmtContext condition)
        {
            if (_currentVisitor == null || condition?.valueStmt() == null)
                return;

            _currentVisitor.Visit(condition.valueStmt());
        }

        /// <summary>
        /// A Do or Loop without a While or Until condition has no expression and is skipped.
        /// </summary>
        public override void EnterDoLoopStmt(VBAParser.DoLoopStmtContext context)
        {
            if (_currentVisitor == null || context.valueStmt() == null)
                return;

            _currentVisitor.Visit(context.valueStmt());
        }

        public override void EnterWhileWendStmt(VBAParser.WhileWendStmtContext context)
        {
            if (_currentVisitor == null || context.valueStmt() == null)
                return;

            _currentVisitor.Visit(context.valueStmt());
        }

        public override void EnterSelectCaseStmt(VBAParser.SelectCaseStmtContext context)
        {
            if (_currentVisitor == null || context.valueStmt() == null)
                return;

            _currentVisitor.Visit(context.valueStmt());
        }

        /// <summary>
        /// Each Case form visits only its own expressions; a To range visits both of its bounds.
        /// </summary>
        public override void EnterCaseCondIs(VBAParser.CaseCondIsContext context)
        {
            if (_currentVisitor == null || context.valueStmt() == null)
                return;

            _currentVisitor.Visit(context.valueStmt());
        }

        public override void EnterCaseCondTo(VBAParser.CaseCondToContext context)
        {
            if (_currentVisitor == null)
                return;

            foreach (VBAParser.ValueStmtContext vc in context.valueStmt())
                _currentVisitor.Visit(vc);
        }

        public override void EnterCaseCondValue(VBAParser.CaseCondValueContext context)
        {
            if (_currentVisitor == null || context.valueStmt() == null)
                return;

            _currentVisitor.Visit(context.valueStmt());
        }

        #endregion

        #region ReDim / Raise statements

        /// <summary>
        /// The subscripts are visited only for the references and calls inside them, and no type is
        /// checked.
        /// </summary>
        public override void EnterRedimSubStmt(VBAParser.RedimSubStmtContext context)
        {
            if (_currentVisitor == null || context.subscripts() == null)
                return;

            // ReDim isn't a valueStmt, so walk its subscripts for nested procedure calls
            // and references.
            _currentVisitor.VisitSubscriptExpressions(context.subscripts());
        }

        /// <summary>
        /// The event's arguments are visited for their references.
        /// </summary>
        public override void EnterRaiseEventStmt(VBAParser.RaiseEventStmtContext context)
        {
            if (_currentVisitor == null)
                return;

            _currentVisitor.VisitArgCalls(context.argsCall());
        }

        #endregion

        /// <summary>
        /// Each diagnostic is placed at the statement's start token and tagged with the current
        /// procedure's name, which is null outside a procedure.
        /// </summary>
        private void AddDiagnostic(VBADiagnosticCode code, VBADiagnosticSeverity severity, string message, ParserRuleContext context)
        {
            _moduleModel.Diagnostics.Add(new VBADiagnostic(
                code,
                severity,
                message,
                context.Start.Line,
                context.Start.Column,
                _currentProcedure?.Name));
        }
    }
}
