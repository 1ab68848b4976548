/*
 * Walks an ANTLR parse tree of a VBA module as a listener and collects declared symbols, With
 * blocks and Option settings. Enter handlers for Sub, Function, Property, Declare and Event set a
 * shared scope name, and the parameter, variable and constant handlers stamp that name on the
 * symbols they add. The Exit handlers set the scope back to "Module". Set statements narrow
 * variable types: a New type or a literal CreateObject/GetObject ProgId applies at once, while
 * alias and member-chain assignments are queued. ResolvePendingLateBoundAssignments drains that
 * queue after the walk, using the finished symbol list and an object member catalog.
 */
using System;
using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using LanneVel.Core.Generated;

namespace LanneVel.Core
{
    /// <summary>
    /// Its result lists only grow, because no member clears Symbols or WithBlocks, and all
    /// per-statement state lives in the private fields below.
    /// </summary>
    public class VBASymbolListener : VBABaseListener
    {
        /// <summary>
        /// Every recorded declaration is kept in walk order. Lookups that take the first match,
        /// such as List.Find in EnterSetStmt and the first module-scope candidate in
        /// FindLateBoundSource, depend on this order.
        /// </summary>
        public List<VBASymbolInfo> Symbols { get; private set; } = new List<VBASymbolInfo>();
        public List<VBAWithBlockInfo> WithBlocks { get; private set; } = new List<VBAWithBlockInfo>();
        /// <summary>
        /// Filled by the Option handlers; any setting that no Option statement touches keeps the
        /// default of VBAModuleOptionsInfo.
        /// </summary>
        public VBAModuleOptionsInfo ModuleOptions { get; } = new VBAModuleOptionsInfo();
        /// <summary>
        /// Holds the name of the Sub, Function, Property, Declare or Event being walked, or
        /// "Module" outside them. It is a single value, not a stack, so each Exit handler sets it
        /// straight back to "Module".
        /// </summary>
        private string currentScope = "Module";
        /// <summary>
        /// Non-empty only between EnterEnumerationStmt and ExitEnumerationStmt; enum members are
        /// recorded only while it is set.
        /// </summary>
        private string _currentEnumName = string.Empty;
        /// <summary>
        /// Modifiers of the variable statement being walked, filled on statement entry and copied
        /// into each declared name; cleared on both entry and exit.
        /// </summary>
        private List<string> _currentVariableModifiers = new List<string>();
        /// <summary>
        /// Visibility of the Const statement being walked, used the same way as the variable
        /// modifiers.
        /// </summary>
        private List<string> _currentConstModifiers = new List<string>();
        /// <summary>
        /// Open With blocks with the innermost on top; its count gives the nesting depth of a newly
        /// opened block.
        /// </summary>
        private readonly Stack<VBAWithBlockInfo> _withStack = new Stack<VBAWithBlockInfo>();
        /// <summary>
        /// The Sub, Function or Property whose body is being walked. Exit handlers write its
        /// EndLine and null it, and EnterSetStmt uses it to spot "Set" to a function's own name.
        /// Declare and Event statements do not set it.
        /// </summary>
        private VBASymbolInfo _currentCallableSymbol;
        /// <summary>
        /// Set assignments whose type depends on another symbol; ResolvePendingLateBoundAssignments
        /// drains and clears this queue.
        /// </summary>
        private readonly List<PendingLateBoundAssignment> _pendingLateBoundAssignments = new List<PendingLateBoundAssignment>();

        /// <summary>
        /// Records the Sub at module scope and makes its name the current scope before its
        /// parameters are entered, so EnterArg stamps them with it. Position comes from the
        /// identifier token rather than a leading visibility keyword; without an identifier the
        /// name is "Unknown" and the statement start is used.
        /// </summary>
        public override void EnterSubStmt([NotNull] Generated.VBAParser.SubStmtContext context)
        {
            var id = context.ambiguousIdentifier();
            var name = id?.GetText() ?? "Unknown";
            currentScope = name;
            var token = id?.Start ?? context.Start;
            var sym = new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Sub,
                Line = token.Line,
                Column = token.Column,
                Scope = "Module",
                Modifiers = GetVisibilityModifiers(context.visibility())
            };
            // A fresh list is built because GetVisibilityModifiers may return the shared
            // EmptyModifiers list, which must stay empty.
            if (context.STATIC() != null) sym.Modifiers = new List<string>(sym.Modifiers) { "Static" };
            Symbols.Add(sym);
            _currentCallableSymbol = sym;
        }

        /// <summary>
        /// Closes the symbol opened by EnterSubStmt: the statement's last line becomes EndLine, and
        /// the scope returns to module level.
        /// </summary>
        public override void ExitSubStmt([NotNull] Generated.VBAParser.SubStmtContext context)
        {
            if (_currentCallableSymbol != null)
            {
                _currentCallableSymbol.EndLine = context.Stop.Line;
                _currentCallableSymbol = null;
            }
            currentScope = "Module";
        }

        public override void EnterOptionExplicitStmt([NotNull] Generated.VBAParser.OptionExplicitStmtContext context)
        {
            ModuleOptions.HasOptionExplicit = true;
        }

        /// <summary>
        /// Sets the compare mode from whichever keyword is present; if none of the three appears,
        /// the previous mode stays.
        /// </summary>
        public override void EnterOptionCompareStmt([NotNull] Generated.VBAParser.OptionCompareStmtContext context)
        {
            if (context.BINARY() != null) ModuleOptions.OptionCompare = VBAOptionCompareMode.Binary;
            else if (context.TEXT() != null) ModuleOptions.OptionCompare = VBAOptionCompareMode.Text;
            else if (context.DATABASE() != null) ModuleOptions.OptionCompare = VBAOptionCompareMode.Database;
        }

        public override void EnterOptionBaseStmt([NotNull] Generated.VBAParser.OptionBaseStmtContext context)
        {
            ModuleOptions.HasOptionBase = true;
            // The flag is set even when the literal is missing or does not parse as an int;
            // OptionBaseValue then keeps its prior value.
            var value = context.SHORTLITERAL()?.GetText();
            if (int.TryParse(value, out var parsed))
            {
                ModuleOptions.OptionBaseValue = parsed;
            }
        }

        public override void EnterOptionPrivateModuleStmt([NotNull] Generated.VBAParser.OptionPrivateModuleStmtContext context)
        {
            ModuleOptions.HasOptionPrivateModule = true;
        }

        /// <summary>
        /// Works like EnterSubStmt and adds a return type. The As clause text is used first, then a
        /// type-hint suffix mapped by TypeHintToTypeName, else "Variant"; e.g. "Function F$()"
        /// gives "String".
        /// </summary>
        public override void EnterFunctionStmt([NotNull] Generated.VBAParser.FunctionStmtContext context)
        {
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            currentScope = name;
            var token = context.ambiguousIdentifier()?.Start ?? context.Start;
            var dataType = context.asTypeClause()?.type_()?.GetText() ?? TypeHintToTypeName(context.typeHint()) ?? "Variant";
            var sym = new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Function,
                DataType = dataType,
                Line = token.Line,
                Column = token.Column,
                Scope = "Module",
                Modifiers = GetVisibilityModifiers(context.visibility())
            };
            if (context.STATIC() != null) sym.Modifiers = new List<string>(sym.Modifiers) { "Static" };
            Symbols.Add(sym);
            _currentCallableSymbol = sym;
        }

        /// <summary>
        /// Uses the same closing steps as ExitSubStmt for the Function opened by EnterFunctionStmt.
        /// </summary>
        public override void ExitFunctionStmt([NotNull] Generated.VBAParser.FunctionStmtContext context)
        {
            if (_currentCallableSymbol != null)
            {
                _currentCallableSymbol.EndLine = context.Stop.Line;
                _currentCallableSymbol = null;
            }
            currentScope = "Module";
        }

        /// <summary>
        /// Records one name of a variable statement with the current scope and its own copy of the
        /// modifiers EnterVariableStmt collected, so each name in "Dim a, b" gets a separate list.
        /// Line and column come from the start of this sub-statement.
        /// </summary>
        public override void EnterVariableSubStmt([NotNull] Generated.VBAParser.VariableSubStmtContext context)
        {
            var id = context.ambiguousIdentifier();
            var name = id?.GetText() ?? "Unknown";
            var dataType = context.asTypeClause()?.type_()?.GetText() ?? TypeHintToTypeName(context.typeHint()) ?? "Variant";
            // Fixed-size array declaration: Dim A(10) As String
            if (context.LPAREN() != null && !dataType.EndsWith("()"))
            {
                // Bounds are appended to the element type: "Dim A() As String" gives "String()".
                // The EndsWith check keeps a type text that already ends in "()" from getting a
                // second pair.
                var sub = context.subscripts()?.GetText() ?? string.Empty;
                dataType = dataType + "(" + sub + ")";
            }
            var sym = new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Variable,
                DataType = dataType,
                Line = context.Start.Line,
                Column = context.Start.Column,
                Scope = currentScope,
                Modifiers = new List<string>(_currentVariableModifiers)
            };
            Symbols.Add(sym);
        }

        /// <summary>
        /// Collects modifiers before the VariableSubStmt children are entered. It takes the
        /// visibility keyword text, or "Static" when there is no visibility, plus "WithEvents" when
        /// present; e.g. "Private WithEvents x As Y" gives ["Private", "WithEvents"].
        /// </summary>
        public override void EnterVariableStmt([NotNull] Generated.VBAParser.VariableStmtContext context)
        {
            _currentVariableModifiers.Clear();
            if (context.visibility() != null)
            {
                var actual = context.visibility().GetText();
                if (!string.IsNullOrEmpty(actual)) _currentVariableModifiers.Add(actual);
            }
            else if (context.STATIC() != null)
            {
                _currentVariableModifiers.Add("Static");
            }

            if (context.WITHEVENTS() != null)
            {
                _currentVariableModifiers.Add("WithEvents");
            }
        }

        public override void ExitVariableStmt([NotNull] Generated.VBAParser.VariableStmtContext context)
        {
            // Clearing on exit keeps a later statement from inheriting these modifiers.
            _currentVariableModifiers.Clear();
        }

        /// <summary>
        /// Records one constant of a Const statement; the value expression text becomes
        /// DefaultValue, e.g. "Const N As Long = 5" gives DataType "Long" and DefaultValue "5".
        /// </summary>
        public override void EnterConstSubStmt([NotNull] Generated.VBAParser.ConstSubStmtContext context)
        {
            var id = context.ambiguousIdentifier();
            var name = id?.GetText() ?? "Unknown";
            var dataType = context.asTypeClause()?.type_()?.GetText() ?? TypeHintToTypeName(context.typeHint()) ?? "Variant";
            var defaultValue = context.valueStmt()?.GetText()?.Trim() ?? string.Empty;
            Symbols.Add(new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Constant,
                DataType = dataType,
                Line = context.Start.Line,
                Column = context.Start.Column,
                Scope = currentScope,
                Modifiers = new List<string>(_currentConstModifiers),
                DefaultValue = defaultValue
            });
        }

        /// <summary>
        /// Only a visibility keyword is collected for constants; the list is cleared on entry and
        /// exit like the variable modifiers.
        /// </summary>
        public override void EnterConstStmt([NotNull] Generated.VBAParser.ConstStmtContext context)
        {
            _currentConstModifiers.Clear();
            if (context.visibility() != null)
            {
                var actual = context.visibility().GetText();
                if (!string.IsNullOrEmpty(actual)) _currentConstModifiers.Add(actual);
            }
        }

        public override void ExitConstStmt([NotNull] Generated.VBAParser.ConstStmtContext context)
        {
            _currentConstModifiers.Clear();
        }

        /// <summary>
        /// Records a parameter under the current scope, which the enclosing callable's Enter
        /// handler has already set. An array parameter gets "()" without bounds, e.g. "ByRef a() As
        /// Long" gives "Long()". ByVal wins over ByRef here, and with neither keyword no passing
        /// modifier is added.
        /// </summary>
        public override void EnterArg([NotNull] Generated.VBAParser.ArgContext context)
        {
            var paramId = context.ambiguousIdentifier();
            var name = paramId?.GetText() ?? "Unknown";
            var token = paramId?.Start ?? context.Start;
            var dataType = context.asTypeClause()?.type_()?.GetText() ?? TypeHintToTypeName(context.typeHint()) ?? "Variant";
            if (context.LPAREN() != null && !dataType.EndsWith("()"))
            {
                dataType = dataType + "()";
            }
            var modifiers = new List<string>();
            if (context.OPTIONAL() != null) modifiers.Add("Optional");
            if (context.BYVAL() != null) modifiers.Add("ByVal");
            else if (context.BYREF() != null) modifiers.Add("ByRef");
            if (context.PARAMARRAY() != null) modifiers.Add("ParamArray");
            // Holds the text of the "= value" default of an Optional parameter, or empty when
            // there is none.
            var defaultValue = context.argDefaultValue()?.valueStmt()?.GetText()?.Trim() ?? string.Empty;
            Symbols.Add(new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Parameter,
                DataType = dataType,
                Line = token.Line,
                Column = token.Column,
                Scope = currentScope,
                Modifiers = modifiers,
                DefaultValue = defaultValue
            });
        }

        /// <summary>
        /// For a Property Get, DataType is the As clause text or empty, with no type-hint or
        /// Variant fallback as Functions have. Line is the statement's first line, while Column is
        /// the identifier's column.
        /// </summary>
        public override void EnterPropertyGetStmt([NotNull] Generated.VBAParser.PropertyGetStmtContext context)
        {
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            currentScope = name;
            var sym = new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Property,
                DataType = context.asTypeClause()?.type_()?.GetText() ?? string.Empty,
                Line = context.Start.Line,
                Column = (context.ambiguousIdentifier()?.Start ?? context.Start).Column,
                Scope = "Module",
                Modifiers = GetVisibilityModifiers(context.visibility())
            };
            if (context.STATIC() != null) sym.Modifiers = new List<string>(sym.Modifiers) { "Static" };
            // PropertyKind tells Get, Let and Set apart, since all three share SymbolType Property
            // and the same name; IsValueReturning reads it.
            sym.PropertyKind = "Get";
            Symbols.Add(sym);
            _currentCallableSymbol = sym;
        }

        public override void ExitPropertyGetStmt([NotNull] Generated.VBAParser.PropertyGetStmtContext context)
        {
            if (_currentCallableSymbol != null)
            {
                _currentCallableSymbol.EndLine = context.Stop.Line;
                _currentCallableSymbol = null;
            }
            currentScope = "Module";
        }

        /// <summary>
        /// Let and Set take their DataType from the value parameter, the last argument, via
        /// GetPropertyValueParameterType; e.g. "Property Let Item(i As Long, v As String)" gives
        /// "String".
        /// </summary>
        public override void EnterPropertyLetStmt([NotNull] Generated.VBAParser.PropertyLetStmtContext context)
        {
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            currentScope = name;
            var sym = new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Property,
                DataType = GetPropertyValueParameterType(context.argList()),
                Line = context.Start.Line,
                Column = (context.ambiguousIdentifier()?.Start ?? context.Start).Column,
                Scope = "Module",
                Modifiers = GetVisibilityModifiers(context.visibility())
            };
            if (context.STATIC() != null) sym.Modifiers = new List<string>(sym.Modifiers) { "Static" };
            sym.PropertyKind = "Let";
            Symbols.Add(sym);
            _currentCallableSymbol = sym;
        }

        public override void ExitPropertyLetStmt([NotNull] Generated.VBAParser.PropertyLetStmtContext context)
        {
            if (_currentCallableSymbol != null)
            {
                _currentCallableSymbol.EndLine = context.Stop.Line;
                _currentCallableSymbol = null;
            }
            currentScope = "Module";
        }

        /// <summary>
        /// Works the same as the Let form, with PropertyKind "Set".
        /// </summary>
        public override void EnterPropertySetStmt([NotNull] Generated.VBAParser.PropertySetStmtContext context)
        {
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            currentScope = name;
            var sym = new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Property,
                DataType = GetPropertyValueParameterType(context.argList()),
                Line = context.Start.Line,
                Column = (context.ambiguousIdentifier()?.Start ?? context.Start).Column,
                Scope = "Module",
                Modifiers = GetVisibilityModifiers(context.visibility())
            };
            if (context.STATIC() != null) sym.Modifiers = new List<string>(sym.Modifiers) { "Static" };
            sym.PropertyKind = "Set";
            Symbols.Add(sym);
            _currentCallableSymbol = sym;
        }

        public override void ExitPropertySetStmt([NotNull] Generated.VBAParser.PropertySetStmtContext context)
        {
            if (_currentCallableSymbol != null)
            {
                _currentCallableSymbol.EndLine = context.Stop.Line;
                _currentCallableSymbol = null;
            }
            currentScope = "Module";
        }

        /// <summary>
        /// Records a user-defined Type at module scope, then each element as a Variable whose Scope
        /// is the Type's name, which keeps members apart from procedure locals. Elements without an
        /// As clause become "Variant"; type hints are not read here.
        /// </summary>
        public override void EnterTypeStmt([NotNull] Generated.VBAParser.TypeStmtContext context)
        {
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            Symbols.Add(new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Type,
                Line = context.Start.Line,
                Column = context.Start.Column,
                Scope = "Module",
                Modifiers = GetVisibilityModifiers(context.visibility())
            });

            foreach (var element in context.typeStmt_Element())
            {
                var memberName = element.ambiguousIdentifier()?.GetText() ?? "Unknown";
                var dataType = element.asTypeClause()?.type_()?.GetText() ?? "Variant";
                // Fixed-size array member: "Name(10) As String"
                if (element.LPAREN() != null && !dataType.EndsWith("()"))
                {
                    var sub = element.subscripts()?.GetText() ?? string.Empty;
                    dataType = dataType + "(" + sub + ")";
                }
                Symbols.Add(new VBASymbolInfo
                {
                    Name = memberName,
                    SymbolType = VBASymbolType.Variable,
                    DataType = dataType,
                    Line = element.Start.Line,
                    Column = element.Start.Column,
                    Scope = name
                });
            }
        }

        // ---- Variable Type Inference Engine ---------------------------------
        // Enhances variable DataType tracking by analyzing assignment patterns.

        public override void EnterSetStmt([NotNull] Generated.VBAParser.SetStmtContext context)
        {
            // Only "Set x = rhs" with both sides present is handled.
            var leftSide = context.implicitCallStmt_InStmt();
            var rightSide = context.valueStmt();
            if (leftSide == null || rightSide == null) return;

            var varName = leftSide.GetText()?.Trim();
            // Member targets ("a.b") and bang targets ("a!b") are ignored; only plain names
            // receive types.
            if (string.IsNullOrEmpty(varName) || varName.Contains(".") || varName.Contains("!")) return;

            // Direct CreateObject("...") / GetObject(..., "...") / New forms
            // resolve to a type immediately.
            var rhsTypeName = TryResolveDirectTypeName(rightSide);

            // When no direct type is found, the RHS is tried first as a bare name, then as a
            // member chain. chainMemberPath stays null for a bare alias, and
            // PendingLateBoundAssignment turns that into an empty path.
            string chainRootName = null;
            IReadOnlyList<string> chainMemberPath = null;
            if (rhsTypeName == null)
            {
                // Pure alias ("Set a = b") or member chain ("Set s = sel.Worksheet"):
                // resolved once every symbol is known (see
                // ResolvePendingLateBoundAssignments).
                chainRootName = TryGetChainSourceName(rightSide);
                if (chainRootName == null &&
                    TryGetMemberAccessChain(rightSide, out var memberRootName, out var memberPath))
                {
                    chainRootName = memberRootName;
                    chainMemberPath = memberPath;
                }
            }

            // Inside a Function or Property Get body, "Set <OwnName>" returns
            // the object, so the callable's own type is narrowed instead of
            // creating a local variable.
            if (_currentCallableSymbol != null && IsValueReturning(_currentCallableSymbol)
                && varName.Equals(_currentCallableSymbol.Name, StringComparison.OrdinalIgnoreCase))
            {
                if (rhsTypeName != null)
                {
                    NarrowDataType(_currentCallableSymbol, rhsTypeName);
                }
                else if (chainRootName != null)
                {
                    // The function's own type waits for its source; e.g. "Set F = b" inside
                    // Function F resolves once b has a type.
                    _pendingLateBoundAssignments.Add(
                        new PendingLateBoundAssignment(
                            _currentCallableSymbol, currentScope, chainRootName, chainMemberPath));
                }
                return;
            }

            // Existing variable or parameter: a resolvable RHS replaces an
            // unknown type, a declared concrete type stays.
            // The procedure's own declaration comes first, then a module-level one.
            VBASymbolInfo FindVariable(string scope) => Symbols.Find(s =>
                s.Name.Equals(varName, StringComparison.OrdinalIgnoreCase) &&
                (s.SymbolType == VBASymbolType.Variable ||
                 s.SymbolType == VBASymbolType.Parameter) &&
                s.Scope.Equals(scope, StringComparison.OrdinalIgnoreCase));
            // E.g. in Sub S, a "Dim x" inside S wins over a module-level "Dim x". Within each
            // scope, the first match in Symbols order is used.
            VBASymbolInfo target = FindVariable(currentScope) ?? FindVariable("Module");

            if (target != null)
            {
                // NarrowDataType leaves a concrete declared type alone and replaces only Variant,
                // Object or an empty type.
                if (rhsTypeName != null)
                {
                    NarrowDataType(target, rhsTypeName);
                }
                else if (chainRootName != null)
                {
                    _pendingLateBoundAssignments.Add(
                        new PendingLateBoundAssignment(target, currentScope, chainRootName, chainMemberPath));
                }
                return;
            }

            // No symbol yet: synthesise one, typed now for a resolvable RHS
            // or narrowed later through the pending alias chain.
            if (rhsTypeName != null)
            {
                // DeclaredDataType "Variant" records that the name had no declaration, since an
                // undeclared VBA name is a Variant.
                Symbols.Add(new VBASymbolInfo
                {
                    Name = varName,
                    SymbolType = VBASymbolType.Variable,
                    DataType = rhsTypeName,
                    DeclaredDataType = "Variant",
                    Line = context.Start.Line,
                    Column = context.Start.Column,
                    Scope = currentScope
                });
            }
            else if (chainRootName != null)
            {
                // Starts as Variant so the pending entry has a target to narrow; if resolution
                // finds nothing, it stays Variant.
                var synthesized = new VBASymbolInfo
                {
                    Name = varName,
                    SymbolType = VBASymbolType.Variable,
                    DataType = "Variant",
                    DeclaredDataType = "Variant",
                    Line = context.Start.Line,
                    Column = context.Start.Column,
                    Scope = currentScope
                };
                Symbols.Add(synthesized);
                _pendingLateBoundAssignments.Add(
                    new PendingLateBoundAssignment(synthesized, currentScope, chainRootName, chainMemberPath));
            }
        }

        /// <summary>
        /// Returns a type name known from the RHS alone: the class after New, or a literal ProgId
        /// from CreateObject/GetObject. It returns null for everything else, which sends
        /// EnterSetStmt to the alias and chain paths.
        /// </summary>
        private static string TryResolveDirectTypeName(Generated.VBAParser.ValueStmtContext rhs)
        {
            // "Set x = New Type"
            if (rhs is Generated.VBAParser.VsNewContext vsNew)
            {
                var typeText = vsNew.valueStmt()?.GetText()?.Trim();
                if (string.IsNullOrEmpty(typeText)) return null;

                // Cut off any arguments: "New Collection(1, 2)" -> "Collection".
                var parenIdx = typeText.IndexOf('(');
                if (parenIdx >= 0) typeText = typeText.Substring(0, parenIdx);
                // A text starting with "(" leaves nothing and yields null.
                return string.IsNullOrEmpty(typeText) ? null : typeText;
            }

            // "Set obj = CreateObject("...")" / "Set obj = GetObject(Path, "ProgId")":
            // only a string literal ProgId is resolved here.
            var icsrhs = (rhs as Generated.VBAParser.VsICSContext)?.implicitCallStmt_InStmt();
            // Only the plain call form of the RHS is passed on; other value kinds give no static
            // type here.
            if (icsrhs == null) return null;
            return TryExtractCreateObjectOrGetObjectProgId(icsrhs);
        }

        /// <summary>
        /// Extracts the ProgId from CreateObject("ProgId"[, Server]) or
        /// GetObject(Path, "ProgId"): the class argument, which must be a
        /// string literal. Returns null for any other form, non-literal
        /// arguments or an empty result.
        /// </summary>
        private static string TryExtractCreateObjectOrGetObjectProgId(
            Generated.VBAParser.ImplicitCallStmt_InStmtContext ics)
        {
            var varOrProc = ics.iCS_S_VariableOrProcedureCall();
            if (varOrProc == null) return null;

            var calleeName = varOrProc.ambiguousIdentifier()?.GetText();
            if (string.IsNullOrEmpty(calleeName)) return null;

            // Callee names compare without regard to case, as VBA does; GetObject is tested only
            // when the name is not CreateObject.
            bool isCreateObject = calleeName.Equals("CreateObject", StringComparison.OrdinalIgnoreCase);
            bool isGetObject = !isCreateObject && calleeName.Equals("GetObject", StringComparison.OrdinalIgnoreCase);
            if (!isCreateObject && !isGetObject) return null;

            // Exactly one argument list.
            var subscripts = varOrProc.subscripts();
            // Exactly one parenthesised group is required, so a call with no group or with a
            // second group returns null.
            if (subscripts == null || subscripts.Length != 1) return null;

            var args = subscripts[0].subscript_();
            // GetObject needs its second argument as well: GetObject("file.ext", "Lib.Class")
            // yields "Lib.Class", while GetObject("file.ext") yields null.
            if (args == null || args.Length == 0) return null;
            // GetObject(Path) carries no ProgId.
            if (isGetObject && args.Length < 2) return null;

            // CreateObject takes the class first, GetObject second; it must be a string literal.
            return ExtractStringLiteralValue(args[isCreateObject ? 0 : 1]);
        }

        /// <summary>
        /// Turns one argument into its string value. A subscript can hold several value statements
        /// and only the last is checked, so anything other than a literal there gives null.
        /// </summary>
        private static string ExtractStringLiteralValue(Generated.VBAParser.Subscript_Context subscript)
        {
            var valueStmts = subscript?.valueStmt();
            if (valueStmts == null || valueStmts.Length == 0) return null;

            // Only a plain string literal qualifies.
            var vsLiteral = valueStmts[valueStmts.Length - 1] as Generated.VBAParser.VsLiteralContext;
            var stringLit = vsLiteral?.literal()?.STRINGLITERAL();
            if (stringLit == null) return null;

            var text = stringLit.GetText();
            // A token shorter than two characters cannot hold both quotes.
            if (text.Length < 2) return null;

            // Strip the surrounding quotes; VBA quote-escaping ("") becomes a
            // literal double quote.
            var inner = text.Substring(1, text.Length - 2).Replace("\"\"", "\"");
            // E.g. the literal "Lib.Class" gives Lib.Class, and a literal holding only spaces
            // gives null.
            return string.IsNullOrWhiteSpace(inner) ? null : inner;
        }

        /// <summary>
        /// Returns the source name of a pure alias assignment
        /// ("Set a = b"), or null when the RHS is anything else.
        /// </summary>
        private static string TryGetChainSourceName(Generated.VBAParser.ValueStmtContext rhs)
        {
            var ics = (rhs as Generated.VBAParser.VsICSContext)?.implicitCallStmt_InStmt();
            if (ics == null) return null;

            var varOrProc = ics.iCS_S_VariableOrProcedureCall();
            // A bare name with no parentheses, as in "Set a = b", yields "b"; a form with
            // parentheses falls through.
            if (varOrProc != null && varOrProc.LPAREN().Length == 0)
            {
                return varOrProc.ambiguousIdentifier()?.GetText();
            }

            // The procedure-or-array form is accepted only when it carries no arguments.
            var procOrArray = ics.iCS_S_ProcedureOrArrayCall();
            if (procOrArray != null && procOrArray.argsCall() == null)
            {
                return procOrArray.ambiguousIdentifier()?.GetText();
            }

            return null;
        }

        /// <summary>
        /// Returns the root name plus the chain of member steps of a
        /// qualified RHS, e.g. "Set w = wb.Sheets("Sheet1")" ->
        /// root = "wb", path = ["Sheets()"]; a step with arguments carries a
        /// "()" marker. Dictionary (bang) access makes the chain unresolvable.
        /// </summary>
        private static bool TryGetMemberAccessChain(Generated.VBAParser.ValueStmtContext rhs,
            out string rootName, out IReadOnlyList<string> memberPath)
        {
            // Both outputs are nulled first, so every false return leaves them null.
            rootName = null;
            memberPath = null;

            var rhsIcs = (rhs as Generated.VBAParser.VsICSContext)?.implicitCallStmt_InStmt();
            var membersCall = rhsIcs?.iCS_S_MembersCall();
            // Only a members-call RHS, a root followed by member steps, qualifies; a bare name was
            // already handled by TryGetChainSourceName.
            if (membersCall == null) return false;

            // A bang/dictionary access on the chain is not resolvable.
            if (membersCall.dictionaryCallStmt() != null) return false;

            var memberRoot = membersCall.iCS_S_VariableOrProcedureCall();
            var memberRootCall = membersCall.iCS_S_ProcedureOrArrayCall();
            if (memberRoot?.dictionaryCallStmt() != null
                || memberRootCall?.dictionaryCallStmt() != null)
            {
                return false;
            }
            // The root is either a plain name ("wb") or a call or array form ("wbs(1)"). Only its
            // identifier is kept, so any arguments on the root are dropped.
            var rootIdentifier = memberRoot?.ambiguousIdentifier()?.GetText()
                                 ?? memberRootCall?.ambiguousIdentifier()?.GetText();
            if (string.IsNullOrEmpty(rootIdentifier)) return false;

            var path = new List<string>();
            foreach (var step in membersCall.iCS_S_MemberCall())
            {
                // The first non-blank character of a step must be '.', otherwise the whole chain
                // is rejected.
                var stepText = step.GetText()?.TrimStart();
                // A bang step ("!Field") is a dictionary access, not a member.
                if (string.IsNullOrEmpty(stepText) || stepText[0] != '.') return false;

                var stepCall = step.iCS_S_VariableOrProcedureCall();
                var stepProcCall = step.iCS_S_ProcedureOrArrayCall();
                if (stepCall?.dictionaryCallStmt() != null ||
                    stepProcCall?.dictionaryCallStmt() != null)
                {
                    return false;
                }

                var memberName = stepCall?.ambiguousIdentifier()?.GetText()
                                 ?? stepProcCall?.ambiguousIdentifier()?.GetText();
                if (string.IsNullOrEmpty(memberName)) return false;

                // Procedure call or array access: "()" marks the step.
                var hasArguments = stepProcCall != null
                                   || (stepCall != null && stepCall.LPAREN().Length > 0);
                // E.g. "wb.Sheets("S").Range" gives root "wb" and path ["Sheets()", "Range"].
                path.Add(hasArguments ? memberName + "()" : memberName);
            }

            // A members call without any member steps is not treated as a chain.
            if (path.Count == 0) return false;

            rootName = rootIdentifier;
            memberPath = path;
            return true;
        }

        /// <summary>
        /// Only Functions and Property Gets return a value through their own name. In Subs and
        /// Property Let/Set, "Set Name = ..." is handled as an ordinary variable.
        /// </summary>
        private static bool IsValueReturning(VBASymbolInfo symbol) =>
            symbol.SymbolType == VBASymbolType.Function ||
            (symbol.SymbolType == VBASymbolType.Property &&
             string.Equals(symbol.PropertyKind, "Get", StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Applies a resolved "Set x = ..." assignment type. A concrete type
        /// already present wins; unknown types (Variant/Object/empty) are
        /// replaced while the original declared type is preserved via
        /// DeclaredDataType.
        /// </summary>
        private static void NarrowDataType(VBASymbolInfo target, string typeName)
        {
            if (!string.IsNullOrEmpty(target.DataType)
                && !target.DataType.Equals("Variant", StringComparison.OrdinalIgnoreCase)
                && !target.DataType.Equals("Object", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // DeclaredDataType is filled only if still null, so a synthesised symbol keeps its
            // "Variant" and no later call overwrites it; an empty DataType, as on a Property Get
            // without As, is recorded as "Variant". E.g. "Dim x As Object" then "Set x = New
            // Collection" gives DeclaredDataType "Object" and DataType "Collection".
            if (target.DeclaredDataType == null)
            {
                target.DeclaredDataType = string.IsNullOrEmpty(target.DataType)
                    ? "Variant"
                    : target.DataType;
            }

            target.DataType = typeName;
        }

        /// <summary>
        /// Resolves the alias assignments recorded during the walk once all
        /// symbols are known; called once after parsing. The queue is drained
        /// until no further progress is made, so "Set c = b" resolves even
        /// when "b" only receives its type further down.
        /// </summary>
        public void ResolvePendingLateBoundAssignments()
        {
            // maxRounds caps the passes at one more than the queue length, since each productive
            // pass removes at least one entry.
            if (_pendingLateBoundAssignments.Count == 0) return;

            var maxRounds = _pendingLateBoundAssignments.Count + 1;
            var progressed = true;
            while (progressed && maxRounds-- > 0)
            {
                progressed = false;
                // The loop walks backwards so RemoveAt(i) does not shift entries not yet visited
                // in this pass.
                for (var i = _pendingLateBoundAssignments.Count - 1; i >= 0; i--)
                {
                    var pending = _pendingLateBoundAssignments[i];
                    // E.g. with queue [b from a, c from b] and a typed Collection: pass one visits
                    // c first, finds b still Variant and skips it, then narrows b. Pass two
                    // narrows c, and pass three finds nothing and ends the loop.
                    var sourceSymbol = FindLateBoundSource(pending);
                    var sourceType = sourceSymbol?.DataType;

                    // No local source: fall back to a known global instance
                    // of the object model.
                    if (sourceType == null &&
                        pending.MemberPath.Count > 0 &&
                        VBAObjectMemberCatalog.Instance.GetGlobalInstanceType(pending.SourceName) != null)
                    {
                        // Only chains use this fallback: "Set a = X.Member" is typed through a
                        // global instance X the catalog knows, but a bare "Set a = X" is not.
                        sourceType = VBAObjectMemberCatalog.Instance
                            .GetGlobalInstanceType(pending.SourceName).Name;
                    }

                    if (sourceType != null)
                    {
                        // An empty path means a pure alias and copies the source type; otherwise
                        // the catalog resolves the member steps starting from the source type.
                        var resolvedType = pending.MemberPath.Count == 0
                            ? sourceType
                            : VBAObjectMemberCatalog.Instance
                                .ResolveMemberChainReturnType(sourceType, pending.MemberPath);
                        // A chain the catalog cannot resolve still counts as handled: the entry is
                        // removed, and the target keeps its current type.
                        if (resolvedType != null) NarrowDataType(pending.Target, resolvedType);
                        _pendingLateBoundAssignments.RemoveAt(i);
                        progressed = true;
                    }
                }
            }

            // Anything left stays unresolved.
            _pendingLateBoundAssignments.Clear();
        }

        /// <summary>
        /// Picks the symbol that supplies the type for one pending entry: a typed Variable,
        /// Parameter or Function with the source name. It prefers the Set's own scope over module
        /// scope and never picks the target.
        /// </summary>
        private VBASymbolInfo FindLateBoundSource(PendingLateBoundAssignment pending)
        {
            VBASymbolInfo moduleFallback = null;
            var localWaiting = false;
            foreach (var candidate in Symbols)
            {
                // Skipping the target keeps "Set x = x" from resolving to its own symbol.
                if (ReferenceEquals(candidate, pending.Target)) continue;
                if (!candidate.Name.Equals(pending.SourceName, StringComparison.OrdinalIgnoreCase)) continue;
                if (candidate.SymbolType != VBASymbolType.Variable &&
                    candidate.SymbolType != VBASymbolType.Parameter &&
                    candidate.SymbolType != VBASymbolType.Function) continue;
                var isLocal = candidate.Scope.Equals(pending.Scope, StringComparison.OrdinalIgnoreCase);
                // An untyped candidate is skipped, not returned, so it can still be chosen in a
                // later round once it has been narrowed; until then a local one hides the module
                // fallback.
                if (string.IsNullOrEmpty(candidate.DataType) ||
                    candidate.DataType.Equals("Variant", StringComparison.OrdinalIgnoreCase) ||
                    candidate.DataType.Equals("Object", StringComparison.OrdinalIgnoreCase))
                {
                    localWaiting |= isLocal;
                    continue;
                }

                // VBA scoping: the source of an alias assignment is either a
                // declaration in the Sub/Function where the Set stands or a
                // module-level declaration (such as a function's own name).
                if (isLocal)
                {
                    return candidate;
                }
                if (moduleFallback == null &&
                    candidate.Scope.Equals("Module", StringComparison.OrdinalIgnoreCase))
                {
                    moduleFallback = candidate;
                }
            }
            // E.g. with a Variant local b and a module-level "b As Range", null is returned and
            // the entry waits; if b is never typed, the entry is dropped at the end.
            return localWaiting ? null : moduleFallback;
        }

        /// <summary>
        /// Get-only record of one deferred Set: the symbol to narrow, the scope where the Set
        /// stands, the RHS root name and its member path.
        /// </summary>
        private sealed class PendingLateBoundAssignment
        {
            private static readonly string[] EmptyPath = Array.Empty<string>();

            public PendingLateBoundAssignment(VBASymbolInfo target, string scope, string sourceName,
                IReadOnlyList<string> memberPath = null)
            {
                Target = target;
                Scope = scope;
                SourceName = sourceName;
                // A null path becomes the shared empty array, so MemberPath.Count can be read
                // without a null check.
                MemberPath = memberPath ?? EmptyPath;
            }

            /// <summary>
            /// The symbol whose DataType is narrowed: a variable, a parameter, or the enclosing
            /// Function or Property Get.
            /// </summary>
            public VBASymbolInfo Target { get; }

            /// <summary>The procedure where the Set stands, whose declarations come first.</summary>
            public string Scope { get; }

            /// <summary>Chain root of the RHS (e.g. "wb" in "wb.Sheets(&quot;Sheet1&quot;)").</summary>
            public string SourceName { get; }

            /// <summary>
            /// Member steps following the root, e.g. "Sheets()" - empty for a
            /// pure alias assignment ("Set a = b").
            /// </summary>
            public IReadOnlyList<string> MemberPath { get; }
        }

        /// <summary>
        /// Opens a With block record. Depth counts the enclosing open blocks plus one, so an
        /// outermost block has 1 and a block nested in it has 2. The block is added to WithBlocks
        /// on entry, and ExitWithStmt fills its EndLine.
        /// </summary>
        public override void EnterWithStmt([NotNull] Generated.VBAParser.WithStmtContext context)
        {
            var withBlock = new VBAWithBlockInfo
            {
                StartLine = context.Start.Line,
                Depth = _withStack.Count + 1,
            };
            Generated.VBAParser.ImplicitCallStmt_InStmtContext ics = context.implicitCallStmt_InStmt();
            if (ics != null)
            {
                // Expression keeps the raw text of the With target. ResolvedTypeName stays null
                // unless the target is a CreateObject/GetObject call with a literal ProgId.
                withBlock.Expression = ics.GetText()?.Trim() ?? string.Empty;
                // Static ProgId of "With CreateObject(...)" / "With GetObject(..., "ProgId")".
                withBlock.ResolvedTypeName = TryExtractCreateObjectOrGetObjectProgId(ics);
            }
            else
            {
                // Without a call expression, the statement is taken as the "With New Type" form:
                // Expression holds the type text, and IsNew is set.
                withBlock.Expression = context.type_()?.GetText()?.Trim() ?? string.Empty;
                withBlock.IsNew = true;
            }
            _withStack.Push(withBlock);
            WithBlocks.Add(withBlock);
        }

        public override void ExitWithStmt([NotNull] Generated.VBAParser.WithStmtContext context)
        {
            // An exit with no open block is ignored, and a missing Stop token gives EndLine 0.
            if (_withStack.Count == 0) return;
            _withStack.Pop().EndLine = context.Stop?.Line ?? 0;
        }

        /// <summary>
        /// Records an external procedure declaration as a module-scope Function or Sub with a
        /// "Declare" modifier and an EndLine set at once. The scope is set to its name so its
        /// parameters attach to it. A Declare Function without an As clause gets "Long", and a
        /// Declare Sub gets an empty type.
        /// </summary>
        public override void EnterDeclareStmt([NotNull] Generated.VBAParser.DeclareStmtContext context)
        {
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            currentScope = name;
            var token = context.ambiguousIdentifier()?.Start ?? context.Start;
            bool isFunction = context.FUNCTION() != null;
            var dataType = isFunction ? (context.asTypeClause()?.type_()?.GetText() ?? "Long") : string.Empty;
            // The list is copied before "Declare" is added, so the shared EmptyModifiers list is
            // never changed.
            var modifiers = new List<string>(GetVisibilityModifiers(context.visibility())) { "Declare" };
            if (context.PTRSAFE() != null) modifiers.Add("PtrSafe");
            // The library and alias tokens are kept as raw text with their quotes, so
            // Documentation reads like Lib "lib" Alias "Name"; the alias is the second string
            // literal.
            var libOrigin = context.STRINGLITERAL(0)?.GetText() ?? string.Empty;
            var aliasName = string.Empty;
            if (context.ALIAS() != null)
            {
                aliasName = context.STRINGLITERAL(1)?.GetText() ?? string.Empty;
            }
            Symbols.Add(new VBASymbolInfo
            {
                Name = name,
                SymbolType = isFunction ? VBASymbolType.Function : VBASymbolType.Sub,
                DataType = dataType,
                Line = token.Line,
                Column = token.Column,
                EndLine = context.Stop?.Line ?? token.Line,
                Scope = "Module",
                Modifiers = modifiers,
                Documentation = $"Lib {libOrigin}" + (context.ALIAS() != null ? $" Alias {aliasName}" : string.Empty)
            });
        }

        public override void ExitDeclareStmt([NotNull] Generated.VBAParser.DeclareStmtContext context)
        {
            currentScope = "Module";
        }

        /// <summary>
        /// Events are recorded at module scope; setting the scope to the event name attaches its
        /// parameters to it until ExitEventStmt.
        /// </summary>
        public override void EnterEventStmt([NotNull] Generated.VBAParser.EventStmtContext context)
        {
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            currentScope = name;
            Symbols.Add(new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Event,
                Line = context.Start.Line,
                Column = context.Start.Column,
                Scope = "Module",
                Modifiers = GetVisibilityModifiers(context.visibility())
            });
        }

        public override void ExitEventStmt([NotNull] Generated.VBAParser.EventStmtContext context)
        {
            currentScope = "Module";
        }

        /// <summary>
        /// Records the implemented interface name as an Implements symbol, with no visibility or
        /// type.
        /// </summary>
        public override void EnterImplementsStmt([NotNull] Generated.VBAParser.ImplementsStmtContext context)
        {
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            Symbols.Add(new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Implements,
                Line = context.Start.Line,
                Column = context.Start.Column,
                Scope = "Module"
            });
        }

        /// <summary>
        /// Records the Enum and opens the window in which EnterEnumerationStmt_Constant records its
        /// members.
        /// </summary>
        public override void EnterEnumerationStmt([NotNull] Generated.VBAParser.EnumerationStmtContext context)
        {
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            _currentEnumName = name;
            Symbols.Add(new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.Enum,
                Line = context.Start.Line,
                Column = context.Start.Column,
                Scope = "Module",
                Modifiers = GetVisibilityModifiers(context.visibility())
            });
        }

        public override void ExitEnumerationStmt([NotNull] Generated.VBAParser.EnumerationStmtContext context)
        {
            _currentEnumName = string.Empty;
        }

        public override void EnterEnumerationStmt_Constant([NotNull] Generated.VBAParser.EnumerationStmt_ConstantContext context)
        {
            // Members seen while no Enum is open are ignored.
            if (string.IsNullOrEmpty(_currentEnumName)) return;
            var name = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
            var defaultValue = context.valueStmt()?.GetText()?.Trim() ?? string.Empty;
            // Each member's DataType and Scope are the Enum name; e.g. "Red = 1" in Enum Color
            // gives DataType "Color" and DefaultValue "1". A member without "= value" gets an
            // empty DefaultValue.
            Symbols.Add(new VBASymbolInfo
            {
                Name = name,
                SymbolType = VBASymbolType.EnumMember,
                DataType = _currentEnumName,
                Line = context.Start.Line,
                Column = context.Start.Column,
                Scope = _currentEnumName,
                DefaultValue = defaultValue
            });
        }

        /// <summary>
        /// Returns the type of the last argument, which for Let and Set is the assigned value. It
        /// checks the As clause, then the type hint, then falls back to "Variant"; with no
        /// arguments it returns empty.
        /// </summary>
        private static string GetPropertyValueParameterType(Generated.VBAParser.ArgListContext argList)
        {
            var args = argList?.arg();
            if (args == null || args.Length == 0) return string.Empty;
            var lastArg = args[args.Length - 1];
            return lastArg.asTypeClause()?.type_()?.GetText() ?? TypeHintToTypeName(lastArg.typeHint()) ?? "Variant";
        }

        /// <summary>
        /// Maps a VBA type-declaration suffix to its type name. It returns null for no hint or an
        /// unlisted one, so callers can fall back with ??.
        /// </summary>
        private static string TypeHintToTypeName(Generated.VBAParser.TypeHintContext typeHint)
        {
            switch (typeHint?.GetText())
            {
                case "$": return "String";
                case "%": return "Integer";
                case "&": return "Long";
                case "#": return "Double";
                case "!": return "Single";
                case "@": return "Currency";
                default: return null;
            }
        }

        /// <summary>
        /// Shared empty result of GetVisibilityModifiers; callers that add modifiers copy it first.
        /// </summary>
        private static readonly List<string> EmptyModifiers = new List<string>();

        private List<string> GetVisibilityModifiers(Generated.VBAParser.VisibilityContext visibility)
        {
            // Returns the keyword text as written (e.g. "Public") in a new list, or the shared
            // empty list when the keyword is absent or blank.
            if (visibility == null) return EmptyModifiers;

            var actualVisibility = visibility.GetText();
            if (!string.IsNullOrEmpty(actualVisibility))
            {
                return new List<string> { actualVisibility };
            }

            return EmptyModifiers;
        }
    }
}
