using System.Linq;
using LanneVel.Core;
using Xunit;
using static LanneVel.SemanticAnalysis.Tests.AnalyzerTests;

namespace LanneVel.SemanticAnalysis.Tests
{
    /// <summary>Correct VBA that must bind with no diagnostic and resolve to the right places.</summary>
    public class CorrectCodeTests
    {
        private const VBAModuleType Std = VBAModuleType.StandardModule;

        [Fact]
        public void EnumQualifiedMember_IsResolved()
        {
            Assert.Empty(Analyze(("Types", "Public Enum StockLevel\n slEmpty\n slFull\nEnd Enum", Std),
                ("M", "Option Explicit\nFunction LevelOf() As Long\n LevelOf = StockLevel.slFull\nEnd Function", Std)).AllDiagnostics);
        }
    }
}
