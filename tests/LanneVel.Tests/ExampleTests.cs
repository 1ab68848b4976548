/*
 * Runs the example console program's Main through reflection with the sample folder, the module
 * name Module1 and two position numbers, capturing what it prints. It checks that Main returns 0
 * and prints the word at that position, OrderTotal, with a count of 3 references.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace LanneVel.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void Example_AtTheFirstLetterOfAWord_PrintsTheWordAndItsReferences()
        {
            // Main is found as a non-public static method; throwOnError makes the test fail at
            // once if the example assembly cannot be loaded.
            var main = Type.GetType("LanneVel.Example.Program, LanneVel.Example", throwOnError: true)!.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)!;
            // Climbs from the test assembly's output folder to the examples/sample folder.
            var sample = Path.Combine(Path.GetDirectoryName(typeof(ExampleTests).Assembly.Location)!, "..", "..", "..", "..", "..", "examples", "sample");
            var output = new StringWriter();
            var console = Console.Out;
            // Console output is redirected into the writer and restored in finally, so later tests
            // write to the real console again.
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, main.Invoke(null, new object[] { new[] { sample, "Module1", "13", "13" } }));
            }
            finally
            {
                Console.SetOut(console);
            }

            // Line endings are normalised to "\n" before matching.
            Assert.Contains("-- word: OrderTotal\n-- references: 3", output.ToString().Replace("\r\n", "\n"));
        }
    }
}
