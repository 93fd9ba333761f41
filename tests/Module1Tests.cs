/*
 * Each test runs the built console program as a child process through Run, feeding scripted
 * answers as input lines and searching the captured output for expected text.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ADV_Console.Tests
{
    public class Module1Tests
    {
        // Main ends the process with Environment.Exit, so the program runs as a child process.
        private static string Run(params string[] answers)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "ADV_Console.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using var process = Process.Start(start);
            // The trailing newline completes the last answer as a line.
            process.StandardInput.Write(string.Join("\n", answers) + "\n");
            process.StandardInput.Close();
            // Output is read to the end before waiting, so a full pipe buffer cannot stall the
            // child.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            return output;
        }

        [Fact]
        public void LengthConvertsFeetToInches()
        {
            Assert.Contains("3 has 36 inches.", Run("L", "3", "N"));
            string retried = Run("L", "", "three", "3", "N");
            // Split yields one more piece than there are matches, so the prompt must appear
            // exactly twice.
            Assert.Equal(2, retried.Split("Please enter a number:").Length - 1);
            Assert.Contains("3 has 36 inches.", retried);
        }

        [Theory]
        [InlineData("32", "0.00 in celsius! Wow that's cold")]
        [InlineData("80", "26.67 in celsius! This feels REAL good")]
        [InlineData("98.6", "37.00 in celsius! Waaay to hot!!!")]
        public void TemperatureConvertsWithRemark(string fahrenheit, string expected)
        {
            // For example, 80 gives (80 - 32) * 5 / 9 = 26.666…, printed as 26.67.
            Assert.Contains(expected, Run("T", fahrenheit, "N"));
        }

        [Fact]
        public void WeightConvertsPoundsToKilos()
        {
            Assert.Contains("10 is 4.55 kilos!", Run("W", "10", "N"));
        }

        [Fact]
        public void ConvertAgainShowsMenuUntilNo()
        {
            // The unknown choice X, followed by lowercase y and l, must still lead back to a
            // working menu.
            string output = Run("X", "y", "l", "3", "n");
            Assert.Contains("Convert:Want to convert again? Y/N", output);
            Assert.Equal(2, output.Split("CONVERSION CALCULATOR").Length - 1);
            Assert.Contains("3 has 36 inches.", output);
        }
    }
}
