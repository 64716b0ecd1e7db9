/*
 * xUnit tests for the library's helpers: Compress and Decompress round trips, ErrorMesseges lookup
 * before and after Init, YearSetup slot parsing, Variables defaults and resets, and Company name
 * and collections. Each test builds its own objects and reads set values back. The YearSetup tests
 * fill slots through the Years helper and check the outputs against worked dates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using NorConnect;
using NorConnect.Midavia;
using Xunit;

namespace NorConnect.Tests
{
    public class JobTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test runs with the culture set here.
        /// </summary>
        public JobTests()
        {
            // The program's users run Danish regional settings, and YearSetup parses with them.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("da-DK");
        }

        /// <summary>
        /// Copies the dates into the slots from index 0 on; Array.CopyTo throws if there are more
        /// dates than slots.
        /// </summary>
        static YearSetup Years(params string[] dates)
        {
            var setup = new YearSetup();
            dates.CopyTo(setup.Years, 0);
            return setup;
        }

        [Fact]
        public void CompressGivesBase64OfGzippedUtf16AndDecompressGivesItBack()
        {
            // The accented name checks characters outside ASCII, and the empty string checks that
            // even no input round-trips.
            foreach (var s in new[] { "Fjordvik A/S, Æblegård ØST på Ærø", "" })
            {
                var packed = compress.Compress(s);
                // Undoing Base64 and then GZip by hand shows the packed form, and Encoding.Unicode
                // means UTF-16 little-endian bytes.
                using (var gz = new GZipStream(new MemoryStream(Convert.FromBase64String(packed)), CompressionMode.Decompress))
                using (var raw = new MemoryStream())
                {
                    gz.CopyTo(raw);
                    Assert.Equal(Encoding.Unicode.GetBytes(s), raw.ToArray());
                }
                Assert.Equal(s, compress.Decompress(packed));
            }
        }

        [Fact]
        public void ErrorTextIsTheFirstRecordForTheCodeAfterInit()
        {
            var messages = new ErrorMesseges();
            messages.Init();
            // After Init, a code with a record gets that record's text.
            Assert.Equal("Server svarer men ressource ikke fundet. Tjek URL eller kontakt Midavia", messages.GetErrorText(HttpStatusCode.NotFound));
            Assert.Equal("Proxy Server fejl. Check din proxy opsætning med din administrator", messages.GetErrorText(HttpStatusCode.BadGateway));
        }

        [Fact]
        public void ErrorTextFallsBackBeforeInitAndForCodesWithoutRecord()
        {
            var messages = new ErrorMesseges();
            // Before Init nothing is loaded, so even NotFound falls back to the generic text.
            Assert.StartsWith("Se fejlbeskrivelse nedenunder.", messages.GetErrorText(HttpStatusCode.NotFound));
            messages.Init();
            // BadRequest has no record, so it still falls back after Init.
            Assert.StartsWith("Se fejlbeskrivelse nedenunder.", messages.GetErrorText(HttpStatusCode.BadRequest));
        }

        [Fact]
        public void SecondInitAppendsAndLookupsStillGiveTheFirstSet()
        {
            var messages = new ErrorMesseges();
            messages.Init();
            int count = messages.Errors.Count;
            messages.Init();
            // A second Init appends the whole set again instead of replacing it, which doubles the
            // count.
            Assert.Equal(2 * count, messages.Errors.Count);
            // The lookup takes the first match, so the duplicates do not change the text.
            Assert.Equal("Midavia BPO ID er ikke korrekt. Skift Midavia BPO ID", messages.GetErrorText(HttpStatusCode.Unauthorized));
        }

        [Fact]
        public void YearSetupReadsTheSlotDates()
        {
            var setup = Years("31-12-2023", "31-12-2022");
            Assert.True(setup.IsYearEnabled(0));
            Assert.False(setup.IsYearEnabled(2));
            // ReturnURLDate gives month, then day, then year, so 31-12-2023 becomes "12312023".
            Assert.Equal("12312023", setup.ReturnURLDate(0));
            int day, month, year;
            Assert.True(setup.ReturnDate(0, out day, out month, out year));
            Assert.Equal(new[] { 31, 12, 2023 }, new[] { day, month, year });
            Assert.True(setup.ReturnDateMinus359days(0, out day, out month, out year));
            // The start is the day after the same date a year earlier: 31-12-2023 gives 1-1-2023.
            Assert.Equal(new[] { 1, 1, 2023 }, new[] { day, month, year });
            // The interval text puts zero-padded dd-MM-yyyy dates on each side of "..".
            Assert.Equal("01-01-2023..31-12-2023", setup.ReturnDateIntervalText(0));
        }

        [Fact]
        public void ReturnURLDateIsUnpaddedAndThrowsOnEmptyOrOtherFormat()
        {
            var setup = Years("05-03-2021", "", "2021-03-05");
            // Leading zeros are dropped: 05-03-2021 gives month 3, day 5 and year 2021, so
            // "352021".
            Assert.Equal("352021", setup.ReturnURLDate(0));
            Assert.Throws<FormatException>(() => setup.ReturnURLDate(1));
            // A yyyy-MM-dd date fails the dd-MM-yyyy parse and throws, just as the empty slot
            // does.
            Assert.Throws<FormatException>(() => setup.ReturnURLDate(2));
        }

        [Fact]
        public void ReturnDateIsFalseForEmptySlotOrYearBefore1900()
        {
            var setup = Years("", "31-12-1899");
            int day, month, year;
            Assert.False(setup.ReturnDate(0, out day, out month, out year));
            // An empty slot returns false and sets all three outputs to 0.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { day, month, year });
            // 31-12-1899 parses but is rejected because its year is before 1900.
            Assert.False(setup.ReturnDate(1, out day, out month, out year));
            Assert.False(setup.ReturnDateMinus359days(0, out day, out month, out year));
        }

        [Fact]
        public void ReturnDateMinus359daysAfterLeapDayStartsFirstOfMarch()
        {
            int day, month, year;
            // Going back from 29-02-2024 lands on 28-02-2023, so the day after that is 1-3-2023.
            Assert.True(Years("29-02-2024").ReturnDateMinus359days(0, out day, out month, out year));
            Assert.Equal(new[] { 1, 3, 2023 }, new[] { day, month, year });
        }

        [Fact]
        public void IntervalStartsAfterNextSlotElseOneYearBack()
        {
            var setup = Years("30-06-2024", "31-12-2023", "", "", "", "31-03-2019");
            // Slot 0 starts the day after slot 1's date 31-12-2023, so 01-01-2024.
            Assert.Equal("01-01-2024..30-06-2024", setup.ReturnDateIntervalText(0));
            // Slot 2 is empty, so slot 1 falls back to one year back from its own date.
            Assert.Equal("01-01-2023..31-12-2023", setup.ReturnDateIntervalText(1));
            // An empty slot gives an empty interval text.
            Assert.Equal("", setup.ReturnDateIntervalText(2));
            // The last slot has no next slot, so 31-03-2019 gives a start of 01-04-2018.
            Assert.Equal("01-04-2018..31-03-2019", setup.ReturnDateIntervalText(5));
        }

        [Fact]
        public void VariablesStartAndClearAsTheProgramExpects()
        {
            var vars = new Variables();
            vars.DataStamDataStatus = vars.DataSaldoStatus = vars.DataPosteringerStatus = "indsamlet";
            vars.WebErrorCode = WebExceptionStatus.Timeout;
            vars.WebErrorText = "fejl";
            // ClearVars resets the web error fields but keeps the data status texts.
            vars.ClearVars();
            Assert.Equal(WebExceptionStatus.Success, vars.WebErrorCode);
            Assert.Equal("", vars.WebErrorText);
            Assert.Null(vars.WebResponseCode);
            Assert.Equal("indsamlet", vars.DataSaldoStatus);
            // clearStatus brings the status texts back to the same "ikke indsamlet" values that a
            // new Variables starts with.
            vars.clearStatus();
            var fresh = new Variables();
            foreach (var v in new[] { vars, fresh })
            {
                Assert.Equal("Stamdata ikke indsamlet", v.DataStamDataStatus);
                Assert.Equal("Saldobalance ikke indsamlet", v.DataSaldoStatus);
                Assert.Equal("Posteringer ikke indsamlet", v.DataPosteringerStatus);
            }
            // OutputDirectory is the executable's folder with a trailing backslash.
            Assert.Equal(Path.GetDirectoryName(Path.GetFullPath(Environment.GetCommandLineArgs()[0])) + @"\", fresh.OutputDirectory);
            Assert.IsType<YearSetup>(fresh.yeardates);
            Assert.Contains("BPO", fresh.ServerURL);
        }

        [Fact]
        public void CompanyTakesItsNameAndItems()
        {
            var company = Company.CreateCompany("Fjordvik A/S");
            Assert.Equal("Fjordvik A/S", company.Name);
            var changed = new List<string>();
            // The handler is added after CreateCompany, so only the setter below can raise an
            // event, and it names "Name".
            company.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            company.Name = "Fjordvik ApS";
            Assert.Equal("Fjordvik ApS", company.Name);
            Assert.Equal(new[] { "Name" }, changed);
            // Each collection starts empty, so one Add leaves exactly one item.
            company.GLAccountData.Add(new GLAccountData());
            company.KPI.Add(new KPI());
            company.CompanyInformation.Add(new CompanyInformation());
            company.GLEntryData.Add(new GLEntryData());
            company.KPILanguage.Add(new KPILanguage());
            Assert.Single(company.GLAccountData);
            Assert.Single(company.KPI);
            Assert.Single(company.CompanyInformation);
            Assert.Single(company.GLEntryData);
            Assert.Single(company.KPILanguage);
        }
    }
}
