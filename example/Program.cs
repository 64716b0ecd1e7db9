/*
 * Takes a company name, an HTTP status code and period end dates from the command line, passes
 * them through the library's compression, error-text, year-slot, status and company helpers, and
 * prints each result. The dates fill the YearSetup slots in order, so slot 0 gets the first date
 * after the status code.
 */
using System;
using System.Globalization;
using System.Net;
using System.Threading;
using NorConnect.Midavia;

namespace NorConnect.Example
{
    /// <summary>
    /// Runs each job of the library on its command line: a company name, an HTTP status code,
    /// then up to six period end dates written dd-MM-yyyy, newest first.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // YearSetup reads dates with the current culture, and the program's users run Danish regional settings.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("da-DK");

            var vars = new Variables();
            // Each argument from index 2 on goes to slot i - 2, and slots with no argument keep
            // their starting value.
            for (int i = 2; i < args.Length; i++)
            {
                vars.yeardates.Years[i - 2] = args[i];
            }
            var errors = new ErrorMesseges();
            // Init must come before GetErrorText, or every code gets the generic text that begins
            // "Se fejlbeskrivelse nedenunder.".
            errors.Init();
            // int.Parse throws on a non-numeric second argument, and a number with no record also
            // gets the generic text.
            vars.WebErrorText = errors.GetErrorText((HttpStatusCode)int.Parse(args[1]));
            var company = Company.CreateCompany(args[0]);

            string packed = compress.Compress(args[0]);
            Console.WriteLine("Compressed name: " + packed + " -> " + compress.Decompress(packed));
            Console.WriteLine("Error text: " + vars.WebErrorText);
            YearSetup years = vars.yeardates;
            for (int i = 0; i < years.Years.Length; i++)
            {
                // Only enabled slots are parsed below, because ReturnURLDate throws
                // FormatException on an empty slot or a date not written dd-MM-yyyy.
                if (!years.IsYearEnabled(i))
                {
                    Console.WriteLine("Year " + i + ": no year");
                    continue;
                }
                int day, month, year, startDay, startMonth, startYear;
                // A false result, such as a year before 1900, is printed as "(rejected)", and the
                // date fields are still shown.
                bool valid = years.ReturnDate(i, out day, out month, out year);
                years.ReturnDateMinus359days(i, out startDay, out startMonth, out startYear);
                Console.WriteLine("Year " + i + ": URL date " + years.ReturnURLDate(i)
                    + ", date " + day + "-" + month + "-" + year + (valid ? "" : " (rejected)")
                    + ", twelve months from " + startDay + "-" + startMonth + "-" + startYear
                    + ", interval " + years.ReturnDateIntervalText(i));
            }
            Console.WriteLine("Status: " + vars.DataStamDataStatus + "; " + vars.DataSaldoStatus + "; " + vars.DataPosteringerStatus);
            Console.WriteLine("Server URL: " + vars.ServerURL);
            Console.WriteLine("Output directory: " + vars.OutputDirectory);
            Console.WriteLine("Company: " + company.Name + "; GLAccountData " + company.GLAccountData.Count
                + ", KPI " + company.KPI.Count + ", CompanyInformation " + company.CompanyInformation.Count
                + ", GLEntryData " + company.GLEntryData.Count + ", KPILanguage " + company.KPILanguage.Count);
        }
    }
}
