/*
 * Builds the semantic symbol tables for one parsed VBA project in several ordered passes over a
 * snapshot of its modules. The first pass creates each module scope, records Option Explicit,
 * gives class-like modules a class type and registers user-defined types. Later passes add enum
 * types with computed member values, fill each class's Implements list, resolve UDT field types,
 * and finally declare module-level variables and constants, procedures and parameters. Each pass
 * finishes for all modules before the next starts, so a name resolved in a later pass can come
 * from any module regardless of file order. Tree scanners made in the first pass are kept by
 * module name and consulted again for field texts and duplicate checks, while modules named in the
 * reuse dictionary keep their existing scope and are skipped by every later pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Antlr4.Runtime.Tree;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Declaration binder: from a parsed <see cref="VBAProject"/> and a <see cref="VBAGlobalScope"/>,
    /// builds the project type environment and the per-module / per-procedure symbol tables —
    /// declared types resolved via <see cref="VBATypeResolver"/>, effective visibility via
    /// <see cref="VBAVisibilityResolver"/>, and <c>Option Explicit</c> recorded on
    /// <see cref="VBAModuleScope.HasOptionExplicit"/>.
    /// </summary>
    public static class VBADeclarationBinder
    {
        /// <summary>
        /// Binds every module of <paramref name="project"/> into its own module scope.
        ///
        /// <paramref name="reusableModules"/>: modules whose already-bound <see cref="VBAModuleScope"/>
        /// is reused in place instead of rebuilt.
        /// </summary>
        public static VBAProjectSemanticModel BindProject(VBAProject project, VBAGlobalScope globalScope)
        {
            // Passes no reusable modules, so every module is scanned and bound afresh.
            return BindProject(project, globalScope, null);
        }

        public static VBAProjectSemanticModel BindProject(VBAProject project, VBAGlobalScope globalScope,
            IReadOnlyDictionary<string, VBAModuleScope> reusableModules)
        {
            // Both arguments are required; the global scope is mutated in place by the
            // project-scope lookup below.
            if (project == null)
            {
                throw new ArgumentNullException(nameof(project));
            }
            if (globalScope == null)
            {
                throw new ArgumentNullException(nameof(globalScope));
            }

            // A null dictionary means nothing is reused; the key match uses that dictionary's own
            // comparer, not the case-insensitive one of the scanners dictionary.
            bool IsReusable(string moduleName) =>
                reusableModules != null && reusableModules.ContainsKey(moduleName);

            // GetOrAddProject returns an existing project scope for a name already seen, so
            // binding the same project again writes into that scope, while the semantic model is
            // new on every call.
            var projectScope = globalScope.GetOrAddProject(project.Name);
            var projectModel = new VBAProjectSemanticModel(projectScope);

            List<VBACodeModule> modules;
            // Copies the module list under a lock on the list itself, so all passes iterate one
            // fixed list even if the project's list changes under that lock meanwhile.
            lock (project.Modules)
            {
                modules = new List<VBACodeModule>(project.Modules);
            }

            // Pass 1: register module/type declarations (all modules, in file order) before
            // any procedure body is resolved — VB6 resolves module-level names regardless of source order.
            var scanners = new Dictionary<string, VBAModuleTreeScanner>(StringComparer.OrdinalIgnoreCase);
            var classImplementations = new Dictionary<string, List<VBAClassType>>(StringComparer.OrdinalIgnoreCase);
            foreach (var module in modules)
            {
                if (IsReusable(module.Name))
                {
                    // Reused verbatim from the already-bound scope, with the diagnostics its
                    // declaration binding gave.
                    var reusable = reusableModules[module.Name];
                    // The reused scope replaces whatever the project scope held under this name;
                    // no scanner is created for it, which is why every later pass skips reused
                    // modules before indexing scanners.
                    projectScope.Modules[module.Name] = reusable;
                    projectModel.Modules[module.Name] = new VBAModuleSemanticModel(reusable);
                    continue;
                }

                var moduleScope = projectScope.GetOrAddModule(module.Name, module.ModuleType);
                var moduleModel = new VBAModuleSemanticModel(moduleScope);
                projectModel.Modules[module.Name] = moduleModel;

                // Walks the parse tree once; the scanner is reused for UDT field texts in Pass 1b
                // and for the duplicate checks in both passes.
                var scanner = ScanModuleTree(module);
                scanners[module.Name] = scanner;
                moduleScope.HasOptionExplicit = scanner.HasOptionExplicit;

                if (IsClassLikeModule(module.ModuleType))
                {
                    // The class type keeps this same list object, so interfaces added to it in the
                    // Implements pass appear on the type without rebuilding it; until then the
                    // list is empty.
                    var implements = new List<VBAClassType>();
                    classImplementations[module.Name] = implements;
                    moduleScope.AsType = new VBAClassType(module.Name, project.Name, module.ModuleType, implements);
                }

                // Holds the line of each UDT name's first declaration in this run, the anchor
                // every later same-named declaration is compared against.
                var typesInThisModule = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                foreach (var symbol in module.Symbols)
                {
                    if (symbol.SymbolType == VBASymbolType.Type)
                    {
                        // The name can already be present when GetOrAddModule returned a scope
                        // holding types from earlier; with no first line recorded in this run,
                        // such a declaration is always reported.
                        if (moduleScope.Types.ContainsKey(symbol.Name))
                        {
                            // A second Type with the same name is only a real SA0002 duplicate if it
                            // could actually execute alongside the first one: see
                            // VBAModuleTreeScanner.AreInMutuallyExclusiveBranches.
                            if (!typesInThisModule.TryGetValue(symbol.Name, out var firstLine)
                                || !scanner.AreInMutuallyExclusiveBranches(firstLine, symbol.Line))
                            {
                                moduleModel.Diagnostics.Add(DuplicateDeclaration(symbol));
                            }
                        }
                        else
                        {
                            typesInThisModule[symbol.Name] = symbol.Line;
                            moduleScope.AddType(symbol.Name,
                                new VBAUserDefinedType(symbol.Name, module.Name, project.Name));
                            moduleScope.SetTypeVisibility(symbol.Name, VBAVisibilityResolver.Resolve(symbol));
                        }
                    }
                    else if (symbol.SymbolType == VBASymbolType.Enum)
                    {
                        // Only the visibility is set here; the enum type itself is built in the
                        // next loop, once its members are collected.
                        moduleScope.SetTypeVisibility(symbol.Name, VBAVisibilityResolver.Resolve(symbol));
                    }
                }
            }

            // Enum members, in source order within each enum.
            //
            // Member values: an explicit numeric literal becomes the member's own value. A member with
            // no explicit value gets the previous member's value + 1, starting at 0. A member with a
            // non-literal initializer gets no value.
            foreach (var module in modules)
            {
                if (IsReusable(module.Name))
                {
                    continue;
                }
                var moduleScope = projectScope.FindModule(module.Name);
                foreach (var enumSymbol in module.Symbols.Where(s => s.SymbolType == VBASymbolType.Enum))
                {
                    // Members are matched to their enum through the parser's Scope text and sorted
                    // by line, then column, so two members on one line keep their left-to-right
                    // order.
                    var memberSymbols = module.Symbols
                        .Where(s => s.SymbolType == VBASymbolType.EnumMember && s.Scope.Equals(enumSymbol.Name, StringComparison.OrdinalIgnoreCase))
                        .OrderBy(s => s.Line)
                        .ThenBy(s => s.Column)
                        .ToList();

                    var members = new List<VBAEnumMemberInfo>();
                    // Example: members A, B = 5, C, D = X, E get 0, 5, 6, null and 8, because
                    // after a null value the counter still advances by one from the last number.
                    long nextValue = 0L;
                    foreach (var memberSymbol in memberSymbols)
                    {
                        long? value = EvaluateEnumMemberValue(memberSymbol.DefaultValue, nextValue);
                        members.Add(new VBAEnumMemberInfo(memberSymbol.Name, value));
                        nextValue = (value.HasValue ? value.Value : nextValue) + 1L;
                    }
                    moduleScope.AddEnum(enumSymbol.Name,
                        new VBAEnumType(enumSymbol.Name, module.Name, project.Name, members));
                }
            }

            // Now that every module's types are registered, resolve "Implements X" declarations
            // through the declaring module's type lookup — a class can implement another module's class.
            foreach (var module in modules)
            {
                if (IsReusable(module.Name)
                    || !classImplementations.TryGetValue(module.Name, out var implements))
                {
                    continue;
                }
                var moduleScope = projectScope.FindModule(module.Name);
                foreach (var implementsSymbol in module.Symbols.Where(s => s.SymbolType == VBASymbolType.Implements))
                {
                    // The lookup starts from the implementing module's scope; a name that resolves
                    // to nothing or to a non-class type is dropped without a diagnostic.
                    if (projectScope.FindType(implementsSymbol.Name, moduleScope) is VBAClassType iface)
                    {
                        implements.Add(iface);
                    }
                }
            }

            // Pass 1b: now that every module's UDTs are registered, resolve each declaring module's
            // raw field text against the already-complete type environment.
            foreach (var module in modules)
            {
                if (IsReusable(module.Name))
                {
                    continue;
                }
                var moduleScope = projectScope.FindModule(module.Name);
                // Every non-reused module has a scanner from Pass 1, so this index cannot miss
                // once reused modules are skipped.
                foreach (var kvp in scanners[module.Name].TypeFields)
                {
                    // Field lists whose type name was not registered as a UDT in this module are
                    // ignored.
                    if (!moduleScope.Types.TryGetValue(kvp.Key, out var declaredType))
                    {
                        continue;
                    }
                    var fields = kvp.Value
                        .Select(f => new VBAUserDefinedTypeField(
                            f.Name,
                            VBATypeResolver.Resolve(f.TypeText, projectScope, moduleScope)))
                        .ToList();
                    // Running after all modules' UDTs, classes and enums are registered lets a
                    // field's type text name a type from any module.
                    declaredType.SetFields(fields);
                }
            }

            // Pass 2: module-level variables/constants, then procedures (and their parameters),
            // per module.
            foreach (var module in modules)
            {
                if (IsReusable(module.Name))
                {
                    continue;
                }
                var moduleScope = projectScope.FindModule(module.Name);
                var moduleModel = projectModel.Modules[module.Name];
                // Module-level symbols are declared before procedures, so a procedure named like
                // an existing module-level symbol meets that symbol in the Property Let/Set check.
                BindModuleLevelSymbols(module, moduleScope, projectScope, moduleModel, scanners[module.Name]);
                BindProcedures(module, moduleScope, projectScope);
                // Stores a copy, so diagnostics added to the model later do not change the scope's
                // declaration list.
                moduleScope.DeclarationDiagnostics = moduleModel.Diagnostics.ToList();
            }

            return projectModel;
        }

        private static VBAModuleTreeScanner ScanModuleTree(VBACodeModule module)
        {
            var scanner = new VBAModuleTreeScanner();
            // A module without a parse tree still gets a scanner that walked nothing, keeping
            // later scanner lookups valid.
            var tree = module.ParseResult?.ParseTree;
            if (tree != null)
            {
                new ParseTreeWalker().Walk(scanner, tree);
            }
            return scanner;
        }

        private static bool IsClassLikeModule(VBAModuleType moduleType)
        {
            // Only these four kinds get a VBAClassType as their AsType and an Implements list;
            // standard modules get neither.
            return moduleType == VBAModuleType.ClassModule
                || moduleType == VBAModuleType.DocumentModule
                || moduleType == VBAModuleType.FormModule
                || moduleType == VBAModuleType.ReportModule;
        }

        // An explicit literal becomes the member's own value; no explicit value falls back to
        // "previous member's value + 1" (VBA's documented Enum semantics), supplied by the caller.
        // A non-literal initializer is not evaluated here and yields null.
        private static long? EvaluateEnumMemberValue(string defaultValueExpression, long fallbackNext)
        {
            // Null, empty or blank text means no initializer, so the caller's running counter
            // becomes the value.
            if (string.IsNullOrWhiteSpace(defaultValueExpression))
            {
                return fallbackNext;
            }

            // Example: " 7 " gives 7 after trimming and "-1" gives -1, but hex such as &H10 or an
            // expression such as 1 + 2 does not parse and yields null.
            return long.TryParse(defaultValueExpression.Trim(), out var explicitValue)
                ? (long?)explicitValue
                : null;
        }

        private static void BindModuleLevelSymbols(VBACodeModule module, VBAModuleScope moduleScope,
            VBAProjectScope projectScope, VBAModuleSemanticModel moduleModel, VBAModuleTreeScanner scanner)
        {
            // Same duplicate-declaration check as the UDT one in Pass 1 above.
            var firstModuleLevelDeclarationLine = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (var symbol in module.Symbols)
            {
                // Only module-scoped variables and constants are bound here; locals and other
                // symbol kinds are skipped.
                if ((symbol.SymbolType != VBASymbolType.Variable
                        && symbol.SymbolType != VBASymbolType.Constant)
                    || !string.Equals(symbol.Scope, "Module", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // The first declaration wins: a later one with the same name is never declared,
                // and gets SA0002 unless the scanner places the two in mutually exclusive
                // branches.
                if (firstModuleLevelDeclarationLine.TryGetValue(symbol.Name, out var firstLine))
                {
                    if (!scanner.AreInMutuallyExclusiveBranches(firstLine, symbol.Line))
                    {
                        moduleModel.Diagnostics.Add(DuplicateDeclaration(symbol));
                    }
                    continue;
                }
                firstModuleLevelDeclarationLine[symbol.Name] = symbol.Line;

                // The explicitly declared type text is preferred, falling back to the parser's
                // DataType when none was declared.
                var type = VBATypeResolver.Resolve(symbol.DeclaredDataType ?? symbol.DataType,
                    projectScope, moduleScope);
                var visibility = VBAVisibilityResolver.Resolve(symbol);
                moduleScope.Declare(new VBABoundSymbol(symbol.Name, symbol.SymbolType, type, visibility,
                    moduleScope, symbol));
            }
        }

        private static void BindProcedures(VBACodeModule module, VBAModuleScope moduleScope, VBAProjectScope projectScope)
        {
            foreach (var symbol in module.Symbols)
            {
                var kind = ClassifyProcedure(symbol);
                if (!kind.HasValue)
                {
                    continue;
                }

                // Only Functions and Property Gets have a value type; Subs and Property Let/Set
                // get the void type.
                var returnType = (kind.Value == ProcedureKind.Function || kind.Value == ProcedureKind.PropertyGet)
                    ? VBATypeResolver.Resolve(symbol.DeclaredDataType ?? symbol.DataType, projectScope, moduleScope)
                    : (VBAType)VBAVoidType.Instance;

                // A procedure already bound under the same name and kind is left alone.
                var existingProcedure = moduleScope.FindProcedure(symbol.Name, kind.Value);
                // Existence is checked before GetOrAddProcedure, because that call returns a scope
                // either way and cannot tell a new procedure from a second one.
                var isFirstBinding = existingProcedure == null;
                var procedureScope = moduleScope.GetOrAddProcedure(symbol.Name, kind.Value);
                // A second procedure of the same name and kind keeps the first one's return type,
                // static flag, source symbol and parameters, and adds no symbol.
                if (!isFirstBinding)
                {
                    continue;
                }
                procedureScope.ReturnType = returnType;
                // Modifiers may be null, which counts as not Static.
                procedureScope.IsStatic = symbol.Modifiers != null
                    && symbol.Modifiers.Any(m => m.Equals("Static", StringComparison.OrdinalIgnoreCase));
                procedureScope.SourceSymbol = symbol;

                // A Property Let/Set is registered as a referenceable symbol, typed by its value
                // parameter, only while no symbol of its name is; a later Get replaces it.
                var isLetOrSet = kind.Value == ProcedureKind.PropertyLet || kind.Value == ProcedureKind.PropertySet;
                if (!isLetOrSet || moduleScope.FindLocal(symbol.Name) == null)
                {
                    var visibility = VBAVisibilityResolver.Resolve(symbol);
                    moduleScope.Declare(new VBABoundSymbol(symbol.Name, symbol.SymbolType, isLetOrSet
                        ? VBATypeResolver.Resolve(symbol.DeclaredDataType ?? symbol.DataType, projectScope, moduleScope) : returnType,
                        visibility, moduleScope, symbol));
                }

                // Parameters are bound only on the first binding of a name and kind, so a
                // duplicate cannot append to the first procedure's list.
                BindParameters(module, symbol, procedureScope, projectScope, moduleScope);
            }
        }

        private static ProcedureKind? ClassifyProcedure(VBASymbolInfo symbol)
        {
            switch (symbol.SymbolType)
            {
                case VBASymbolType.Sub: return ProcedureKind.Sub;
                case VBASymbolType.Function: return ProcedureKind.Function;
                case VBASymbolType.Property:
                    // A Property whose kind text is neither Let nor Set, including null, is
                    // treated as a Get.
                    if (string.Equals(symbol.PropertyKind, "Let", StringComparison.OrdinalIgnoreCase))
                    {
                        return ProcedureKind.PropertyLet;
                    }
                    return string.Equals(symbol.PropertyKind, "Set", StringComparison.OrdinalIgnoreCase)
                        ? ProcedureKind.PropertySet
                        : ProcedureKind.PropertyGet;
                default: return null;
            }
        }

        private static void BindParameters(VBACodeModule module, VBASymbolInfo callable, VBAProcedureScope procedureScope,
            VBAProjectScope projectScope, VBAModuleScope moduleScope)
        {
            // Parameters belong to this callable when their Scope names it and their line lies
            // inside its span; an EndLine of zero or less leaves the span open-ended, so any later
            // line with that Scope counts.
            var parameterSymbols = module.Symbols
                .Where(s => s.SymbolType == VBASymbolType.Parameter
                    && s.Scope.Equals(callable.Name, StringComparison.OrdinalIgnoreCase)
                    && s.Line >= callable.Line
                    && (callable.EndLine <= 0 || s.Line <= callable.EndLine))
                .OrderBy(s => s.Line)
                .ThenBy(s => s.Column)
                .ToList();

            // Position is zero-based in source order, which argument matching by position relies
            // on.
            var position = 0;
            foreach (var parameterSymbol in parameterSymbols)
            {
                var type = VBATypeResolver.Resolve(parameterSymbol.DeclaredDataType ?? parameterSymbol.DataType,
                    projectScope, moduleScope);
                var modifiers = parameterSymbol.Modifiers ?? new List<string>();
                // ByRef is the default whenever ByVal is absent, matching VBA's passing rule.
                var passingMode = modifiers.Any(m => m.Equals("ByVal", StringComparison.OrdinalIgnoreCase))
                    ? ParameterPassingMode.ByVal
                    : ParameterPassingMode.ByRef;
                var isOptional = modifiers.Any(m => m.Equals("Optional", StringComparison.OrdinalIgnoreCase));
                var isParamArray = modifiers.Any(m => m.Equals("ParamArray", StringComparison.OrdinalIgnoreCase));

                var parameter = new VBAParameterSymbol(parameterSymbol.Name, type,
                    procedureScope, parameterSymbol, passingMode, isOptional, isParamArray,
                    parameterSymbol.DefaultValue, position);
                // Parameters are both listed in order and declared in the procedure scope; the
                // data-flow analyzer treats this list as already assigned.
                procedureScope.Parameters.Add(parameter);
                procedureScope.Declare(parameter);
                position++;
            }
        }

        private static VBADiagnostic DuplicateDeclaration(VBASymbolInfo symbol)
        {
            // Always an Error, placed at the later declaration's line and column, not the first
            // one's.
            return new VBADiagnostic(VBADiagnosticCode.SA0002_DuplicateDeclaration,
                VBADiagnosticSeverity.Error,
                $"'{symbol.Name}' is declared more than once.",
                symbol.Line, symbol.Column);
        }
    }
}
