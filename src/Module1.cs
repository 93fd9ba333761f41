/*
 * Reads a menu letter, then converts a number read through ReadNumber from feet to inches,
 * Fahrenheit to Celsius or pounds to kilograms, and asks whether to run again. Repeating works by
 * Main calling itself, and the process ends through Environment.Exit.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ADV_Console
{
    [StandardModule()]
    internal sealed class Module1
    {

        [STAThread()]
        public static void Main()
        {
            Console.WriteLine("    ******************************    ");
            Console.WriteLine("         CONVERSION CALCULATOR  ");
            Console.WriteLine("    ******************************    ");
            Console.WriteLine();

            Console.WriteLine("What would you like to convert? ");
            Console.WriteLine("Fahrenheit to Celsius --> T ");
            Console.WriteLine("Length (FT to Inches) --> L ");
            Console.WriteLine("Pound to Kilogram     --> W ");
            Console.WriteLine();
            Console.Write("Convert:");
            var convert = Console.ReadLine();


            // CompareString with false compares ordinally, so after ToUpper both "l" and "L"
            // choose this branch; any other answer matches no branch and goes straight to the
            // repeat prompt.
            if (Operators.CompareString(convert.ToUpper(), "L", false) == 0)
            {
                Console.WriteLine("Please enter how many FT you'd like to convert into inches: ");
                double FT = ReadNumber();
                double inches = FT * 12;
                Console.WriteLine(FT.ToString() + " has " + inches.ToString() + " inches.");
                Console.WriteLine();
            }

            else if (Operators.CompareString(convert.ToUpper(), "T", false) == 0)
            {
                string temperature;
                Console.WriteLine("How hot is currently outside?:");
                double fahrenheit = ReadNumber();
                // For example 77 °F gives (45 * 5) / 9 = 25 °C, which falls in the middle band
                // below.
                double celsius = ((fahrenheit - 32) * 5) / 9;

                if (celsius < 19.8)
                {
                    temperature = "Wow that's cold";
                }
                else if (celsius >= 19.8 & celsius < 29)
                {
                    temperature = "This feels REAL good";
                }
                else
                {
                    temperature = "Waaay to hot!!!";
                }

                // N2 rounds the Celsius value to two decimals, while the Fahrenheit value prints
                // in full.
                Console.WriteLine(fahrenheit.ToString() + " is " + celsius.ToString("N2") + " in celsius! " + temperature);
                Console.WriteLine();
            }

            else if (Operators.CompareString(convert.ToUpper(), "W", false) == 0)
            {
                Console.WriteLine("How much are we weighting?:");
                double pounds = ReadNumber();
                // For example 10 pounds gives 4.55 kilos after N2 rounding.
                double kilos = pounds * 0.45454545454545453;
                Console.WriteLine(pounds.ToString() + " is " + kilos.ToString("N2") + " kilos!");
                Console.WriteLine();
            }

            Console.WriteLine("Want to convert again? Y/N");
            if (Operators.CompareString(Console.ReadLine().ToUpper(), "Y", false) == 0)
            {
                // Each repeat nests one more Main call on the stack rather than looping.
                Main();
            }
            else
            {
                Environment.Exit(0);
            }
            Console.ReadKey();

        }

        // Asks again until the answer is a number; at the end of input it gives 0.
        private static double ReadNumber()
        {
            var answer = Console.ReadLine();
            // The null check stops the loop at end of input instead of prompting forever.
            while (answer != null && !Information.IsNumeric(answer))
            {
                Console.WriteLine("Please enter a number: ");
                answer = Console.ReadLine();
            }
            return Conversions.ToDouble(answer);
        }
    }
}
