namespace LanneVel.Core.Generated {
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.13.1")]
[System.Diagnostics.DebuggerNonUserCode]
[System.CLSCompliant(false)]
public class VBABaseListener : IVBAListener {
	public virtual void EnterStartRule([NotNull] VBAParser.StartRuleContext context) { }

	public virtual void ExitStartRule([NotNull] VBAParser.StartRuleContext context) { }

	public virtual void EnterModule([NotNull] VBAParser.ModuleContext context) { }

	public virtual void ExitModule([NotNull] VBAParser.ModuleContext context) { }

	public virtual void EnterModuleHeader([NotNull] VBAParser.ModuleHeaderContext context) { }

	public virtual void ExitModuleHeader([NotNull] VBAParser.ModuleHeaderContext context) { }

	public virtual void EnterModuleConfig([NotNull] VBAParser.ModuleConfigContext context) { }

	public virtual void ExitModuleConfig([NotNull] VBAParser.ModuleConfigContext context) { }

	public virtual void EnterModuleConfigElement([NotNull] VBAParser.ModuleConfigElementContext context) { }

	public virtual void ExitModuleConfigElement([NotNull] VBAParser.ModuleConfigElementContext context) { }

	public virtual void EnterModuleAttributes([NotNull] VBAParser.ModuleAttributesContext context) { }

	public virtual void ExitModuleAttributes([NotNull] VBAParser.ModuleAttributesContext context) { }

	public virtual void EnterModuleDeclarations([NotNull] VBAParser.ModuleDeclarationsContext context) { }

	public virtual void ExitModuleDeclarations([NotNull] VBAParser.ModuleDeclarationsContext context) { }

	public virtual void EnterOptionBaseStmt([NotNull] VBAParser.OptionBaseStmtContext context) { }

	public virtual void ExitOptionBaseStmt([NotNull] VBAParser.OptionBaseStmtContext context) { }

	public virtual void EnterOptionCompareStmt([NotNull] VBAParser.OptionCompareStmtContext context) { }

	public virtual void ExitOptionCompareStmt([NotNull] VBAParser.OptionCompareStmtContext context) { }

	public virtual void EnterOptionExplicitStmt([NotNull] VBAParser.OptionExplicitStmtContext context) { }

	public virtual void ExitOptionExplicitStmt([NotNull] VBAParser.OptionExplicitStmtContext context) { }

	public virtual void EnterOptionPrivateModuleStmt([NotNull] VBAParser.OptionPrivateModuleStmtContext context) { }

	public virtual void ExitOptionPrivateModuleStmt([NotNull] VBAParser.OptionPrivateModuleStmtContext context) { }

	public virtual void EnterModuleDeclarationsElement([NotNull] VBAParser.ModuleDeclarationsElementContext context) { }

	public virtual void ExitModuleDeclarationsElement([NotNull] VBAParser.ModuleDeclarationsElementContext context) { }

	public virtual void EnterMacroStmt([NotNull] VBAParser.MacroStmtContext context) { }

	public virtual void ExitMacroStmt([NotNull] VBAParser.MacroStmtContext context) { }

	public virtual void EnterModuleBody([NotNull] VBAParser.ModuleBodyContext context) { }

	public virtual void ExitModuleBody([NotNull] VBAParser.ModuleBodyContext context) { }

	public virtual void EnterModuleBodyElement([NotNull] VBAParser.ModuleBodyElementContext context) { }

	public virtual void ExitModuleBodyElement([NotNull] VBAParser.ModuleBodyElementContext context) { }

	public virtual void EnterAttributeStmt([NotNull] VBAParser.AttributeStmtContext context) { }

	public virtual void ExitAttributeStmt([NotNull] VBAParser.AttributeStmtContext context) { }

	public virtual void EnterBlock([NotNull] VBAParser.BlockContext context) { }

	public virtual void ExitBlock([NotNull] VBAParser.BlockContext context) { }

	public virtual void EnterBlockStmtSeparator([NotNull] VBAParser.BlockStmtSeparatorContext context) { }

	public virtual void ExitBlockStmtSeparator([NotNull] VBAParser.BlockStmtSeparatorContext context) { }

	public virtual void EnterBlockStmt([NotNull] VBAParser.BlockStmtContext context) { }

	public virtual void ExitBlockStmt([NotNull] VBAParser.BlockStmtContext context) { }

	public virtual void EnterAppactivateStmt([NotNull] VBAParser.AppactivateStmtContext context) { }

	public virtual void ExitAppactivateStmt([NotNull] VBAParser.AppactivateStmtContext context) { }

	public virtual void EnterBeepStmt([NotNull] VBAParser.BeepStmtContext context) { }

	public virtual void ExitBeepStmt([NotNull] VBAParser.BeepStmtContext context) { }

	public virtual void EnterChdirStmt([NotNull] VBAParser.ChdirStmtContext context) { }

	public virtual void ExitChdirStmt([NotNull] VBAParser.ChdirStmtContext context) { }

	public virtual void EnterChdriveStmt([NotNull] VBAParser.ChdriveStmtContext context) { }

	public virtual void ExitChdriveStmt([NotNull] VBAParser.ChdriveStmtContext context) { }

	public virtual void EnterCloseStmt([NotNull] VBAParser.CloseStmtContext context) { }

	public virtual void ExitCloseStmt([NotNull] VBAParser.CloseStmtContext context) { }

	public virtual void EnterConstStmt([NotNull] VBAParser.ConstStmtContext context) { }

	public virtual void ExitConstStmt([NotNull] VBAParser.ConstStmtContext context) { }

	public virtual void EnterConstSubStmt([NotNull] VBAParser.ConstSubStmtContext context) { }

	public virtual void ExitConstSubStmt([NotNull] VBAParser.ConstSubStmtContext context) { }

	public virtual void EnterDateStmt([NotNull] VBAParser.DateStmtContext context) { }

	public virtual void ExitDateStmt([NotNull] VBAParser.DateStmtContext context) { }

	public virtual void EnterDeclareStmt([NotNull] VBAParser.DeclareStmtContext context) { }

	public virtual void ExitDeclareStmt([NotNull] VBAParser.DeclareStmtContext context) { }

	public virtual void EnterDeftypeStmt([NotNull] VBAParser.DeftypeStmtContext context) { }

	public virtual void ExitDeftypeStmt([NotNull] VBAParser.DeftypeStmtContext context) { }

	public virtual void EnterDeleteSettingStmt([NotNull] VBAParser.DeleteSettingStmtContext context) { }

	public virtual void ExitDeleteSettingStmt([NotNull] VBAParser.DeleteSettingStmtContext context) { }

	public virtual void EnterDoLoopStmt([NotNull] VBAParser.DoLoopStmtContext context) { }

	public virtual void ExitDoLoopStmt([NotNull] VBAParser.DoLoopStmtContext context) { }

	public virtual void EnterEndStmt([NotNull] VBAParser.EndStmtContext context) { }

	public virtual void ExitEndStmt([NotNull] VBAParser.EndStmtContext context) { }

	public virtual void EnterEnumerationStmt([NotNull] VBAParser.EnumerationStmtContext context) { }

	public virtual void ExitEnumerationStmt([NotNull] VBAParser.EnumerationStmtContext context) { }

	public virtual void EnterEnumerationStmt_Constant([NotNull] VBAParser.EnumerationStmt_ConstantContext context) { }

	public virtual void ExitEnumerationStmt_Constant([NotNull] VBAParser.EnumerationStmt_ConstantContext context) { }

	public virtual void EnterEraseStmt([NotNull] VBAParser.EraseStmtContext context) { }

	public virtual void ExitEraseStmt([NotNull] VBAParser.EraseStmtContext context) { }

	public virtual void EnterErrorStmt([NotNull] VBAParser.ErrorStmtContext context) { }

	public virtual void ExitErrorStmt([NotNull] VBAParser.ErrorStmtContext context) { }

	public virtual void EnterEventStmt([NotNull] VBAParser.EventStmtContext context) { }

	public virtual void ExitEventStmt([NotNull] VBAParser.EventStmtContext context) { }

	public virtual void EnterExitStmt([NotNull] VBAParser.ExitStmtContext context) { }

	public virtual void ExitExitStmt([NotNull] VBAParser.ExitStmtContext context) { }

	public virtual void EnterFilecopyStmt([NotNull] VBAParser.FilecopyStmtContext context) { }

	public virtual void ExitFilecopyStmt([NotNull] VBAParser.FilecopyStmtContext context) { }

	public virtual void EnterForEachStmt([NotNull] VBAParser.ForEachStmtContext context) { }

	public virtual void ExitForEachStmt([NotNull] VBAParser.ForEachStmtContext context) { }

	public virtual void EnterForNextStmt([NotNull] VBAParser.ForNextStmtContext context) { }

	public virtual void ExitForNextStmt([NotNull] VBAParser.ForNextStmtContext context) { }

	public virtual void EnterFunctionStmt([NotNull] VBAParser.FunctionStmtContext context) { }

	public virtual void ExitFunctionStmt([NotNull] VBAParser.FunctionStmtContext context) { }

	public virtual void EnterGetStmt([NotNull] VBAParser.GetStmtContext context) { }

	public virtual void ExitGetStmt([NotNull] VBAParser.GetStmtContext context) { }

	public virtual void EnterGoSubStmt([NotNull] VBAParser.GoSubStmtContext context) { }

	public virtual void ExitGoSubStmt([NotNull] VBAParser.GoSubStmtContext context) { }

	public virtual void EnterGoToStmt([NotNull] VBAParser.GoToStmtContext context) { }

	public virtual void ExitGoToStmt([NotNull] VBAParser.GoToStmtContext context) { }

	public virtual void EnterInlineIfThenElse([NotNull] VBAParser.InlineIfThenElseContext context) { }

	public virtual void ExitInlineIfThenElse([NotNull] VBAParser.InlineIfThenElseContext context) { }

	public virtual void EnterBlockIfThenElse([NotNull] VBAParser.BlockIfThenElseContext context) { }

	public virtual void ExitBlockIfThenElse([NotNull] VBAParser.BlockIfThenElseContext context) { }

	public virtual void EnterIfBlockStmt([NotNull] VBAParser.IfBlockStmtContext context) { }

	public virtual void ExitIfBlockStmt([NotNull] VBAParser.IfBlockStmtContext context) { }

	public virtual void EnterIfConditionStmt([NotNull] VBAParser.IfConditionStmtContext context) { }

	public virtual void ExitIfConditionStmt([NotNull] VBAParser.IfConditionStmtContext context) { }

	public virtual void EnterIfElseIfBlockStmt([NotNull] VBAParser.IfElseIfBlockStmtContext context) { }

	public virtual void ExitIfElseIfBlockStmt([NotNull] VBAParser.IfElseIfBlockStmtContext context) { }

	public virtual void EnterIfElseBlockStmt([NotNull] VBAParser.IfElseBlockStmtContext context) { }

	public virtual void ExitIfElseBlockStmt([NotNull] VBAParser.IfElseBlockStmtContext context) { }

	public virtual void EnterImplementsStmt([NotNull] VBAParser.ImplementsStmtContext context) { }

	public virtual void ExitImplementsStmt([NotNull] VBAParser.ImplementsStmtContext context) { }

	public virtual void EnterInputStmt([NotNull] VBAParser.InputStmtContext context) { }

	public virtual void ExitInputStmt([NotNull] VBAParser.InputStmtContext context) { }

	public virtual void EnterKillStmt([NotNull] VBAParser.KillStmtContext context) { }

	public virtual void ExitKillStmt([NotNull] VBAParser.KillStmtContext context) { }

	public virtual void EnterLetStmt([NotNull] VBAParser.LetStmtContext context) { }

	public virtual void ExitLetStmt([NotNull] VBAParser.LetStmtContext context) { }

	public virtual void EnterLineInputStmt([NotNull] VBAParser.LineInputStmtContext context) { }

	public virtual void ExitLineInputStmt([NotNull] VBAParser.LineInputStmtContext context) { }

	public virtual void EnterLineNumber([NotNull] VBAParser.LineNumberContext context) { }

	public virtual void ExitLineNumber([NotNull] VBAParser.LineNumberContext context) { }

	public virtual void EnterLoadStmt([NotNull] VBAParser.LoadStmtContext context) { }

	public virtual void ExitLoadStmt([NotNull] VBAParser.LoadStmtContext context) { }

	public virtual void EnterLockStmt([NotNull] VBAParser.LockStmtContext context) { }

	public virtual void ExitLockStmt([NotNull] VBAParser.LockStmtContext context) { }

	public virtual void EnterLsetStmt([NotNull] VBAParser.LsetStmtContext context) { }

	public virtual void ExitLsetStmt([NotNull] VBAParser.LsetStmtContext context) { }

	public virtual void EnterMacroConstStmt([NotNull] VBAParser.MacroConstStmtContext context) { }

	public virtual void ExitMacroConstStmt([NotNull] VBAParser.MacroConstStmtContext context) { }

	public virtual void EnterMacroIfThenElseStmt([NotNull] VBAParser.MacroIfThenElseStmtContext context) { }

	public virtual void ExitMacroIfThenElseStmt([NotNull] VBAParser.MacroIfThenElseStmtContext context) { }

	public virtual void EnterMacroIfBlockStmt([NotNull] VBAParser.MacroIfBlockStmtContext context) { }

	public virtual void ExitMacroIfBlockStmt([NotNull] VBAParser.MacroIfBlockStmtContext context) { }

	public virtual void EnterMacroElseIfBlockStmt([NotNull] VBAParser.MacroElseIfBlockStmtContext context) { }

	public virtual void ExitMacroElseIfBlockStmt([NotNull] VBAParser.MacroElseIfBlockStmtContext context) { }

	public virtual void EnterMacroElseBlockStmt([NotNull] VBAParser.MacroElseBlockStmtContext context) { }

	public virtual void ExitMacroElseBlockStmt([NotNull] VBAParser.MacroElseBlockStmtContext context) { }

	public virtual void EnterMidStmt([NotNull] VBAParser.MidStmtContext context) { }

	public virtual void ExitMidStmt([NotNull] VBAParser.MidStmtContext context) { }

	public virtual void EnterMkdirStmt([NotNull] VBAParser.MkdirStmtContext context) { }

	public virtual void ExitMkdirStmt([NotNull] VBAParser.MkdirStmtContext context) { }

	public virtual void EnterNameStmt([NotNull] VBAParser.NameStmtContext context) { }

	public virtual void ExitNameStmt([NotNull] VBAParser.NameStmtContext context) { }

	public virtual void EnterOnErrorStmt([NotNull] VBAParser.OnErrorStmtContext context) { }

	public virtual void ExitOnErrorStmt([NotNull] VBAParser.OnErrorStmtContext context) { }

	public virtual void EnterOnGoToStmt([NotNull] VBAParser.OnGoToStmtContext context) { }

	public virtual void ExitOnGoToStmt([NotNull] VBAParser.OnGoToStmtContext context) { }

	public virtual void EnterOnGoSubStmt([NotNull] VBAParser.OnGoSubStmtContext context) { }

	public virtual void ExitOnGoSubStmt([NotNull] VBAParser.OnGoSubStmtContext context) { }

	public virtual void EnterOpenStmt([NotNull] VBAParser.OpenStmtContext context) { }

	public virtual void ExitOpenStmt([NotNull] VBAParser.OpenStmtContext context) { }

	public virtual void EnterOutputList([NotNull] VBAParser.OutputListContext context) { }

	public virtual void ExitOutputList([NotNull] VBAParser.OutputListContext context) { }

	public virtual void EnterOutputList_Expression([NotNull] VBAParser.OutputList_ExpressionContext context) { }

	public virtual void ExitOutputList_Expression([NotNull] VBAParser.OutputList_ExpressionContext context) { }

	public virtual void EnterPrintStmt([NotNull] VBAParser.PrintStmtContext context) { }

	public virtual void ExitPrintStmt([NotNull] VBAParser.PrintStmtContext context) { }

	public virtual void EnterPropertyGetStmt([NotNull] VBAParser.PropertyGetStmtContext context) { }

	public virtual void ExitPropertyGetStmt([NotNull] VBAParser.PropertyGetStmtContext context) { }

	public virtual void EnterPropertySetStmt([NotNull] VBAParser.PropertySetStmtContext context) { }

	public virtual void ExitPropertySetStmt([NotNull] VBAParser.PropertySetStmtContext context) { }

	public virtual void EnterPropertyLetStmt([NotNull] VBAParser.PropertyLetStmtContext context) { }

	public virtual void ExitPropertyLetStmt([NotNull] VBAParser.PropertyLetStmtContext context) { }

	public virtual void EnterPutStmt([NotNull] VBAParser.PutStmtContext context) { }

	public virtual void ExitPutStmt([NotNull] VBAParser.PutStmtContext context) { }

	public virtual void EnterRaiseEventStmt([NotNull] VBAParser.RaiseEventStmtContext context) { }

	public virtual void ExitRaiseEventStmt([NotNull] VBAParser.RaiseEventStmtContext context) { }

	public virtual void EnterRandomizeStmt([NotNull] VBAParser.RandomizeStmtContext context) { }

	public virtual void ExitRandomizeStmt([NotNull] VBAParser.RandomizeStmtContext context) { }

	public virtual void EnterRedimStmt([NotNull] VBAParser.RedimStmtContext context) { }

	public virtual void ExitRedimStmt([NotNull] VBAParser.RedimStmtContext context) { }

	public virtual void EnterRedimSubStmt([NotNull] VBAParser.RedimSubStmtContext context) { }

	public virtual void ExitRedimSubStmt([NotNull] VBAParser.RedimSubStmtContext context) { }

	public virtual void EnterResetStmt([NotNull] VBAParser.ResetStmtContext context) { }

	public virtual void ExitResetStmt([NotNull] VBAParser.ResetStmtContext context) { }

	public virtual void EnterResumeStmt([NotNull] VBAParser.ResumeStmtContext context) { }

	public virtual void ExitResumeStmt([NotNull] VBAParser.ResumeStmtContext context) { }

	public virtual void EnterReturnStmt([NotNull] VBAParser.ReturnStmtContext context) { }

	public virtual void ExitReturnStmt([NotNull] VBAParser.ReturnStmtContext context) { }

	public virtual void EnterRmdirStmt([NotNull] VBAParser.RmdirStmtContext context) { }

	public virtual void ExitRmdirStmt([NotNull] VBAParser.RmdirStmtContext context) { }

	public virtual void EnterRsetStmt([NotNull] VBAParser.RsetStmtContext context) { }

	public virtual void ExitRsetStmt([NotNull] VBAParser.RsetStmtContext context) { }

	public virtual void EnterSavepictureStmt([NotNull] VBAParser.SavepictureStmtContext context) { }

	public virtual void ExitSavepictureStmt([NotNull] VBAParser.SavepictureStmtContext context) { }

	public virtual void EnterSaveSettingStmt([NotNull] VBAParser.SaveSettingStmtContext context) { }

	public virtual void ExitSaveSettingStmt([NotNull] VBAParser.SaveSettingStmtContext context) { }

	public virtual void EnterSeekStmt([NotNull] VBAParser.SeekStmtContext context) { }

	public virtual void ExitSeekStmt([NotNull] VBAParser.SeekStmtContext context) { }

	public virtual void EnterSelectCaseStmt([NotNull] VBAParser.SelectCaseStmtContext context) { }

	public virtual void ExitSelectCaseStmt([NotNull] VBAParser.SelectCaseStmtContext context) { }

	public virtual void EnterCaseCondIs([NotNull] VBAParser.CaseCondIsContext context) { }

	public virtual void ExitCaseCondIs([NotNull] VBAParser.CaseCondIsContext context) { }

	public virtual void EnterCaseCondTo([NotNull] VBAParser.CaseCondToContext context) { }

	public virtual void ExitCaseCondTo([NotNull] VBAParser.CaseCondToContext context) { }

	public virtual void EnterCaseCondValue([NotNull] VBAParser.CaseCondValueContext context) { }

	public virtual void ExitCaseCondValue([NotNull] VBAParser.CaseCondValueContext context) { }

	public virtual void EnterSC_Case([NotNull] VBAParser.SC_CaseContext context) { }

	public virtual void ExitSC_Case([NotNull] VBAParser.SC_CaseContext context) { }

	public virtual void EnterCaseCondElse([NotNull] VBAParser.CaseCondElseContext context) { }

	public virtual void ExitCaseCondElse([NotNull] VBAParser.CaseCondElseContext context) { }

	public virtual void EnterCaseCondSelection([NotNull] VBAParser.CaseCondSelectionContext context) { }

	public virtual void ExitCaseCondSelection([NotNull] VBAParser.CaseCondSelectionContext context) { }

	public virtual void EnterSendkeysStmt([NotNull] VBAParser.SendkeysStmtContext context) { }

	public virtual void ExitSendkeysStmt([NotNull] VBAParser.SendkeysStmtContext context) { }

	public virtual void EnterSetattrStmt([NotNull] VBAParser.SetattrStmtContext context) { }

	public virtual void ExitSetattrStmt([NotNull] VBAParser.SetattrStmtContext context) { }

	public virtual void EnterSetStmt([NotNull] VBAParser.SetStmtContext context) { }

	public virtual void ExitSetStmt([NotNull] VBAParser.SetStmtContext context) { }

	public virtual void EnterStopStmt([NotNull] VBAParser.StopStmtContext context) { }

	public virtual void ExitStopStmt([NotNull] VBAParser.StopStmtContext context) { }

	public virtual void EnterSubStmt([NotNull] VBAParser.SubStmtContext context) { }

	public virtual void ExitSubStmt([NotNull] VBAParser.SubStmtContext context) { }

	public virtual void EnterTimeStmt([NotNull] VBAParser.TimeStmtContext context) { }

	public virtual void ExitTimeStmt([NotNull] VBAParser.TimeStmtContext context) { }

	public virtual void EnterTypeStmt([NotNull] VBAParser.TypeStmtContext context) { }

	public virtual void ExitTypeStmt([NotNull] VBAParser.TypeStmtContext context) { }

	public virtual void EnterTypeStmt_Element([NotNull] VBAParser.TypeStmt_ElementContext context) { }

	public virtual void ExitTypeStmt_Element([NotNull] VBAParser.TypeStmt_ElementContext context) { }

	public virtual void EnterTypeOfStmt([NotNull] VBAParser.TypeOfStmtContext context) { }

	public virtual void ExitTypeOfStmt([NotNull] VBAParser.TypeOfStmtContext context) { }

	public virtual void EnterUnloadStmt([NotNull] VBAParser.UnloadStmtContext context) { }

	public virtual void ExitUnloadStmt([NotNull] VBAParser.UnloadStmtContext context) { }

	public virtual void EnterUnlockStmt([NotNull] VBAParser.UnlockStmtContext context) { }

	public virtual void ExitUnlockStmt([NotNull] VBAParser.UnlockStmtContext context) { }

	public virtual void EnterVsAssign([NotNull] VBAParser.VsAssignContext context) { }

	public virtual void ExitVsAssign([NotNull] VBAParser.VsAssignContext context) { }

	public virtual void EnterVsPlus([NotNull] VBAParser.VsPlusContext context) { }

	public virtual void ExitVsPlus([NotNull] VBAParser.VsPlusContext context) { }

	public virtual void EnterVsNot([NotNull] VBAParser.VsNotContext context) { }

	public virtual void ExitVsNot([NotNull] VBAParser.VsNotContext context) { }

	public virtual void EnterVsStruct([NotNull] VBAParser.VsStructContext context) { }

	public virtual void ExitVsStruct([NotNull] VBAParser.VsStructContext context) { }

	public virtual void EnterVsTypeOf([NotNull] VBAParser.VsTypeOfContext context) { }

	public virtual void ExitVsTypeOf([NotNull] VBAParser.VsTypeOfContext context) { }

	public virtual void EnterVsICS([NotNull] VBAParser.VsICSContext context) { }

	public virtual void ExitVsICS([NotNull] VBAParser.VsICSContext context) { }

	public virtual void EnterVsRelational([NotNull] VBAParser.VsRelationalContext context) { }

	public virtual void ExitVsRelational([NotNull] VBAParser.VsRelationalContext context) { }

	public virtual void EnterVsAddMinus([NotNull] VBAParser.VsAddMinusContext context) { }

	public virtual void ExitVsAddMinus([NotNull] VBAParser.VsAddMinusContext context) { }

	public virtual void EnterVsXor([NotNull] VBAParser.VsXorContext context) { }

	public virtual void ExitVsXor([NotNull] VBAParser.VsXorContext context) { }

	public virtual void EnterVsDivMult([NotNull] VBAParser.VsDivMultContext context) { }

	public virtual void ExitVsDivMult([NotNull] VBAParser.VsDivMultContext context) { }

	public virtual void EnterVsAnd([NotNull] VBAParser.VsAndContext context) { }

	public virtual void ExitVsAnd([NotNull] VBAParser.VsAndContext context) { }

	public virtual void EnterVsPow([NotNull] VBAParser.VsPowContext context) { }

	public virtual void ExitVsPow([NotNull] VBAParser.VsPowContext context) { }

	public virtual void EnterVsMod([NotNull] VBAParser.VsModContext context) { }

	public virtual void ExitVsMod([NotNull] VBAParser.VsModContext context) { }

	public virtual void EnterVsAmp([NotNull] VBAParser.VsAmpContext context) { }

	public virtual void ExitVsAmp([NotNull] VBAParser.VsAmpContext context) { }

	public virtual void EnterVsAddressOf([NotNull] VBAParser.VsAddressOfContext context) { }

	public virtual void ExitVsAddressOf([NotNull] VBAParser.VsAddressOfContext context) { }

	public virtual void EnterVsNew([NotNull] VBAParser.VsNewContext context) { }

	public virtual void ExitVsNew([NotNull] VBAParser.VsNewContext context) { }

	public virtual void EnterVsOr([NotNull] VBAParser.VsOrContext context) { }

	public virtual void ExitVsOr([NotNull] VBAParser.VsOrContext context) { }

	public virtual void EnterVsLiteral([NotNull] VBAParser.VsLiteralContext context) { }

	public virtual void ExitVsLiteral([NotNull] VBAParser.VsLiteralContext context) { }

	public virtual void EnterVsEqv([NotNull] VBAParser.VsEqvContext context) { }

	public virtual void ExitVsEqv([NotNull] VBAParser.VsEqvContext context) { }

	public virtual void EnterVsNegation([NotNull] VBAParser.VsNegationContext context) { }

	public virtual void ExitVsNegation([NotNull] VBAParser.VsNegationContext context) { }

	public virtual void EnterVsImp([NotNull] VBAParser.VsImpContext context) { }

	public virtual void ExitVsImp([NotNull] VBAParser.VsImpContext context) { }

	public virtual void EnterVsMid([NotNull] VBAParser.VsMidContext context) { }

	public virtual void ExitVsMid([NotNull] VBAParser.VsMidContext context) { }

	public virtual void EnterVariableStmt([NotNull] VBAParser.VariableStmtContext context) { }

	public virtual void ExitVariableStmt([NotNull] VBAParser.VariableStmtContext context) { }

	public virtual void EnterVariableListStmt([NotNull] VBAParser.VariableListStmtContext context) { }

	public virtual void ExitVariableListStmt([NotNull] VBAParser.VariableListStmtContext context) { }

	public virtual void EnterVariableSubStmt([NotNull] VBAParser.VariableSubStmtContext context) { }

	public virtual void ExitVariableSubStmt([NotNull] VBAParser.VariableSubStmtContext context) { }

	public virtual void EnterWhileWendStmt([NotNull] VBAParser.WhileWendStmtContext context) { }

	public virtual void ExitWhileWendStmt([NotNull] VBAParser.WhileWendStmtContext context) { }

	public virtual void EnterWidthStmt([NotNull] VBAParser.WidthStmtContext context) { }

	public virtual void ExitWidthStmt([NotNull] VBAParser.WidthStmtContext context) { }

	public virtual void EnterWithStmt([NotNull] VBAParser.WithStmtContext context) { }

	public virtual void ExitWithStmt([NotNull] VBAParser.WithStmtContext context) { }

	public virtual void EnterWriteStmt([NotNull] VBAParser.WriteStmtContext context) { }

	public virtual void ExitWriteStmt([NotNull] VBAParser.WriteStmtContext context) { }

	public virtual void EnterFileNumber([NotNull] VBAParser.FileNumberContext context) { }

	public virtual void ExitFileNumber([NotNull] VBAParser.FileNumberContext context) { }

	public virtual void EnterExplicitCallStmt([NotNull] VBAParser.ExplicitCallStmtContext context) { }

	public virtual void ExitExplicitCallStmt([NotNull] VBAParser.ExplicitCallStmtContext context) { }

	public virtual void EnterECS_ProcedureCall([NotNull] VBAParser.ECS_ProcedureCallContext context) { }

	public virtual void ExitECS_ProcedureCall([NotNull] VBAParser.ECS_ProcedureCallContext context) { }

	public virtual void EnterECS_MemberProcedureCall([NotNull] VBAParser.ECS_MemberProcedureCallContext context) { }

	public virtual void ExitECS_MemberProcedureCall([NotNull] VBAParser.ECS_MemberProcedureCallContext context) { }

	public virtual void EnterImplicitCallStmt_InBlock([NotNull] VBAParser.ImplicitCallStmt_InBlockContext context) { }

	public virtual void ExitImplicitCallStmt_InBlock([NotNull] VBAParser.ImplicitCallStmt_InBlockContext context) { }

	public virtual void EnterICS_B_MemberProcedureCall([NotNull] VBAParser.ICS_B_MemberProcedureCallContext context) { }

	public virtual void ExitICS_B_MemberProcedureCall([NotNull] VBAParser.ICS_B_MemberProcedureCallContext context) { }

	public virtual void EnterICS_B_ProcedureCall([NotNull] VBAParser.ICS_B_ProcedureCallContext context) { }

	public virtual void ExitICS_B_ProcedureCall([NotNull] VBAParser.ICS_B_ProcedureCallContext context) { }

	public virtual void EnterImplicitCallStmt_InStmt([NotNull] VBAParser.ImplicitCallStmt_InStmtContext context) { }

	public virtual void ExitImplicitCallStmt_InStmt([NotNull] VBAParser.ImplicitCallStmt_InStmtContext context) { }

	public virtual void EnterICS_S_VariableOrProcedureCall([NotNull] VBAParser.ICS_S_VariableOrProcedureCallContext context) { }

	public virtual void ExitICS_S_VariableOrProcedureCall([NotNull] VBAParser.ICS_S_VariableOrProcedureCallContext context) { }

	public virtual void EnterICS_S_ProcedureOrArrayCall([NotNull] VBAParser.ICS_S_ProcedureOrArrayCallContext context) { }

	public virtual void ExitICS_S_ProcedureOrArrayCall([NotNull] VBAParser.ICS_S_ProcedureOrArrayCallContext context) { }

	public virtual void EnterICS_S_MembersCall([NotNull] VBAParser.ICS_S_MembersCallContext context) { }

	public virtual void ExitICS_S_MembersCall([NotNull] VBAParser.ICS_S_MembersCallContext context) { }

	public virtual void EnterICS_S_MemberCall([NotNull] VBAParser.ICS_S_MemberCallContext context) { }

	public virtual void ExitICS_S_MemberCall([NotNull] VBAParser.ICS_S_MemberCallContext context) { }

	public virtual void EnterICS_S_DictionaryCall([NotNull] VBAParser.ICS_S_DictionaryCallContext context) { }

	public virtual void ExitICS_S_DictionaryCall([NotNull] VBAParser.ICS_S_DictionaryCallContext context) { }

	public virtual void EnterArgsCall([NotNull] VBAParser.ArgsCallContext context) { }

	public virtual void ExitArgsCall([NotNull] VBAParser.ArgsCallContext context) { }

	public virtual void EnterArgCall([NotNull] VBAParser.ArgCallContext context) { }

	public virtual void ExitArgCall([NotNull] VBAParser.ArgCallContext context) { }

	public virtual void EnterDictionaryCallStmt([NotNull] VBAParser.DictionaryCallStmtContext context) { }

	public virtual void ExitDictionaryCallStmt([NotNull] VBAParser.DictionaryCallStmtContext context) { }

	public virtual void EnterArgList([NotNull] VBAParser.ArgListContext context) { }

	public virtual void ExitArgList([NotNull] VBAParser.ArgListContext context) { }

	public virtual void EnterArg([NotNull] VBAParser.ArgContext context) { }

	public virtual void ExitArg([NotNull] VBAParser.ArgContext context) { }

	public virtual void EnterArgDefaultValue([NotNull] VBAParser.ArgDefaultValueContext context) { }

	public virtual void ExitArgDefaultValue([NotNull] VBAParser.ArgDefaultValueContext context) { }

	public virtual void EnterSubscripts([NotNull] VBAParser.SubscriptsContext context) { }

	public virtual void ExitSubscripts([NotNull] VBAParser.SubscriptsContext context) { }

	public virtual void EnterSubscript_([NotNull] VBAParser.Subscript_Context context) { }

	public virtual void ExitSubscript_([NotNull] VBAParser.Subscript_Context context) { }

	public virtual void EnterAmbiguousIdentifier([NotNull] VBAParser.AmbiguousIdentifierContext context) { }

	public virtual void ExitAmbiguousIdentifier([NotNull] VBAParser.AmbiguousIdentifierContext context) { }

	public virtual void EnterAsTypeClause([NotNull] VBAParser.AsTypeClauseContext context) { }

	public virtual void ExitAsTypeClause([NotNull] VBAParser.AsTypeClauseContext context) { }

	public virtual void EnterCertainIdentifier([NotNull] VBAParser.CertainIdentifierContext context) { }

	public virtual void ExitCertainIdentifier([NotNull] VBAParser.CertainIdentifierContext context) { }

	public virtual void EnterComparisonOperator([NotNull] VBAParser.ComparisonOperatorContext context) { }

	public virtual void ExitComparisonOperator([NotNull] VBAParser.ComparisonOperatorContext context) { }

	public virtual void EnterComplexType([NotNull] VBAParser.ComplexTypeContext context) { }

	public virtual void ExitComplexType([NotNull] VBAParser.ComplexTypeContext context) { }

	public virtual void EnterFieldLength([NotNull] VBAParser.FieldLengthContext context) { }

	public virtual void ExitFieldLength([NotNull] VBAParser.FieldLengthContext context) { }

	public virtual void EnterLetterrange([NotNull] VBAParser.LetterrangeContext context) { }

	public virtual void ExitLetterrange([NotNull] VBAParser.LetterrangeContext context) { }

	public virtual void EnterLineLabel([NotNull] VBAParser.LineLabelContext context) { }

	public virtual void ExitLineLabel([NotNull] VBAParser.LineLabelContext context) { }

	public virtual void EnterLiteral([NotNull] VBAParser.LiteralContext context) { }

	public virtual void ExitLiteral([NotNull] VBAParser.LiteralContext context) { }

	public virtual void EnterType_([NotNull] VBAParser.Type_Context context) { }

	public virtual void ExitType_([NotNull] VBAParser.Type_Context context) { }

	public virtual void EnterTypeHint([NotNull] VBAParser.TypeHintContext context) { }

	public virtual void ExitTypeHint([NotNull] VBAParser.TypeHintContext context) { }

	public virtual void EnterVisibility([NotNull] VBAParser.VisibilityContext context) { }

	public virtual void ExitVisibility([NotNull] VBAParser.VisibilityContext context) { }

	public virtual void EnterAmbiguousKeyword([NotNull] VBAParser.AmbiguousKeywordContext context) { }

	public virtual void ExitAmbiguousKeyword([NotNull] VBAParser.AmbiguousKeywordContext context) { }

	public virtual void EnterRemComment([NotNull] VBAParser.RemCommentContext context) { }

	public virtual void ExitRemComment([NotNull] VBAParser.RemCommentContext context) { }

	public virtual void EnterComment([NotNull] VBAParser.CommentContext context) { }

	public virtual void ExitComment([NotNull] VBAParser.CommentContext context) { }

	public virtual void EnterEndOfLine([NotNull] VBAParser.EndOfLineContext context) { }

	public virtual void ExitEndOfLine([NotNull] VBAParser.EndOfLineContext context) { }

	public virtual void EnterEndOfStatement([NotNull] VBAParser.EndOfStatementContext context) { }

	public virtual void ExitEndOfStatement([NotNull] VBAParser.EndOfStatementContext context) { }

	/// <summary>
	/// The default implementation does nothing.
	/// </summary>
	/// <param name="context">The parser rule context.</param>
	public virtual void EnterEveryRule([NotNull] ParserRuleContext context) { }

	/// <summary>
	/// The default implementation does nothing.
	/// </summary>
	/// <param name="context">The parser rule context.</param>
	public virtual void ExitEveryRule([NotNull] ParserRuleContext context) { }

	/// <summary>
	/// The default implementation does nothing.
	/// </summary>
	/// <param name="node">The terminal node.</param>
	public virtual void VisitTerminal([NotNull] ITerminalNode node) { }

	/// <summary>
	/// The default implementation does nothing.
	/// </summary>
	/// <param name="node">The error node.</param>
	public virtual void VisitErrorNode([NotNull] IErrorNode node) { }
}
} // namespace LanneVel.Core.Generated
