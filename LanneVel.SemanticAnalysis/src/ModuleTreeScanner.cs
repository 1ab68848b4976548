/*
 * Walks a parsed module tree once and collects three kinds of declaration facts: whether Option
 * Explicit appears, the line ranges of each #If/#ElseIf/#Else construct, and the fields of each
 * Type block. Type fields depend on shared state: EnterTypeStmt sets _currentTypeName, each
 * element callback appends to that type's list, and ExitTypeStmt clears it.
 * AreInMutuallyExclusiveBranches reads the recorded branch groups, so it is meaningful only after
 * the walk has finished.
 */
using System.Collections.Generic;
using Antlr4.Runtime.Misc;
using LanneVel.Core.Generated;

namespace LanneVel.SemanticAnalysis;

/// <summary>
/// Lightweight pre-pass over a module tree: declaration-level facts the semantic
/// binding and analysis stages need.
/// </summary>
internal sealed class VBAModuleTreeScanner : VBABaseListener
{
    /// <summary>
    /// One entry per conditional-compilation construct, holding its branches in source order as
    /// inclusive line ranges; only constructs with at least two branches are kept.
    /// </summary>
    private readonly List<List<(int Start, int End)>> _conditionalCompilationBranchGroups = new();
    /// <summary>
    /// Name of the Type block being walked; null before the first Type and empty after one ends, so
    /// element callbacks outside a Type are ignored.
    /// </summary>
    private string _currentTypeName;

    /// <summary>
    /// Case-insensitive by type name; a second Type block with the same name reuses the first list,
    /// so its fields are appended after the earlier ones.
    /// </summary>
    public Dictionary<string, List<RawTypeField>> TypeFields { get; } = new(System.StringComparer.OrdinalIgnoreCase);

    public bool HasOptionExplicit { get; private set; }

    public override void EnterOptionExplicitStmt([NotNull] VBAParser.OptionExplicitStmtContext context)
    {
        HasOptionExplicit = true;
    }

    public override void EnterMacroIfThenElseStmt([NotNull] VBAParser.MacroIfThenElseStmtContext context)
    {
        List<(int Start, int End)> branches = new();
        VBAParser.MacroIfBlockStmtContext ifBlock = context.macroIfBlockStmt();
        if (ifBlock != null)
        {
            branches.Add((ifBlock.Start.Line, ifBlock.Stop.Line));
        }
        foreach (VBAParser.MacroElseIfBlockStmtContext elseIf in context.macroElseIfBlockStmt())
        {
            branches.Add((elseIf.Start.Line, elseIf.Stop.Line));
        }
        VBAParser.MacroElseBlockStmtContext elseBlock = context.macroElseBlockStmt();
        if (elseBlock != null)
        {
            branches.Add((elseBlock.Start.Line, elseBlock.Stop.Line));
        }

        // A lone #If with no #ElseIf or #Else has no other branch to exclude, so it is dropped.
        if (branches.Count > 1)
        {
            _conditionalCompilationBranchGroups.Add(branches);
        }
    }

    public bool AreInMutuallyExclusiveBranches(int line1, int line2)
    {
        foreach (List<(int Start, int End)> branches in _conditionalCompilationBranchGroups)
        {
            int index1 = IndexOfBranchContaining(branches, line1);
            if (index1 < 0)
            {
                continue;
            }
            int index2 = IndexOfBranchContaining(branches, line2);
            if (index2 >= 0 && index2 != index1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the index of the first branch whose inclusive range contains the line, or -1 when
    /// none does.
    /// </summary>
    private static int IndexOfBranchContaining(List<(int Start, int End)> branches, int line)
    {
        for (int i = 0; i < branches.Count; i++)
        {
            if (line >= branches[i].Start && line <= branches[i].End)
            {
                return i;
            }
        }
        return -1;
    }

    public override void EnterTypeStmt([NotNull] VBAParser.TypeStmtContext context)
    {
        // A missing identifier yields an empty name, so no list is created and the elements of
        // that block are skipped.
        _currentTypeName = context.ambiguousIdentifier()?.GetText() ?? string.Empty;
        if (!string.IsNullOrEmpty(_currentTypeName) && !TypeFields.ContainsKey(_currentTypeName))
        {
            TypeFields[_currentTypeName] = new List<RawTypeField>();
        }
    }

    public override void ExitTypeStmt([NotNull] VBAParser.TypeStmtContext context)
    {
        _currentTypeName = string.Empty;
    }

    public override void EnterTypeStmt_Element([NotNull] VBAParser.TypeStmt_ElementContext context)
    {
        if (string.IsNullOrEmpty(_currentTypeName) || !TypeFields.TryGetValue(_currentTypeName, out List<RawTypeField> fields))
        {
            return;
        }

        // Defaults are used when the identifier or the As clause is missing; a field with no As
        // clause is recorded as "Variant".
        string fieldName = context.ambiguousIdentifier()?.GetText() ?? "Unknown";
        string typeText = context.asTypeClause()?.type_()?.GetText() ?? "Variant";
        // Array bounds belong to the element rule rather than asTypeClause,
        // so array fields are marked here.
        if (context.LPAREN() != null && !typeText.EndsWith("()", System.StringComparison.Ordinal))
        {
            // Example: "x(1 To 3) As Long" gives "Long()"; text that already ends in "()" is left
            // alone, so it never becomes "Long()()".
            typeText += "()";
        }
        fields.Add(new RawTypeField(fieldName, typeText));
    }
}

/// <summary>Textual type information for one Type-block field, resolved after all types are defined.</summary>
internal readonly struct RawTypeField
{
    public RawTypeField(string name, string typeText)
    {
        Name = name;
        TypeText = typeText;
    }

    public string Name { get; }

    public string TypeText { get; }
}
