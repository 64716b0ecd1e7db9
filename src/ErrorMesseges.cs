/*
 * Turns HTTP status codes into Danish user messages, holds the up to six period-end dates of a
 * yearly setup, and keeps the shared run state of an import. ErrorMesseges starts with an empty
 * table that Init fills, and GetErrorText searches it. YearSetup parses its date strings on
 * demand, so each helper depends on the strings in Years being valid dates. Variables holds one
 * YearSetup instance together with the status texts and web error fields, which are reset through
 * ClearVars and clearStatus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;



namespace NorConnect
{
    public class ErrorMesseges
    {
        /// <summary>
        /// The list starts empty, so until Init runs, GetErrorText returns only the fallback text.
        /// </summary>
        public ErrorMesseges()
        {
            Errors = new List<ErrorRec>();
        }

        /// <summary>
        /// One table row: an HTTP status code and the message shown for it.
        /// </summary>
        public class ErrorRec
        {
            public string ErrorOutputText;
            public HttpStatusCode ErrorNumber;

        }
        
        /// <summary>
        /// Settable, so assigning a new list after Init throws away the filled table.
        /// </summary>
        public List<ErrorRec> Errors { get; set; }

        /// <summary>
        /// Does a linear scan and returns the text of the first row whose code matches, so earlier
        /// rows win over later rows with the same code. Codes not in the table get a generic
        /// message asking the user to read the details below and retry.
        /// </summary>
        public string GetErrorText(HttpStatusCode statuscode)
        {
            bool found=false;
            string outputtext = "";
            foreach (ErrorRec rec in Errors)
            {
                if (rec.ErrorNumber == statuscode)
                {
                    found = true;
                    outputtext = rec.ErrorOutputText;
                    break;
                }
            }

            if (found == false)
            {
                outputtext = "Se fejlbeskrivelse nedenunder. Prøv igen. Kontakt eventuelt Fjordvik Data";
            }
            return outputtext;
        }

        /// <summary>
        /// Builds the rows in a temporary list and appends them in one step. Each row is a new
        /// ErrorRec; reusing one instance would make every list entry the same object holding the
        /// last values. Calling it twice appends every row again, but lookups still return the
        /// first copy.
        /// </summary>
        private void FillErrorRec()
        {
            var tmprec= new ErrorMesseges.ErrorRec();
            var temp = new List<ErrorRec>();
            
            tmprec.ErrorNumber=HttpStatusCode.ServiceUnavailable;
            tmprec.ErrorOutputText="Server fejl. Data Serveren/servicen fejlede. Kontakt Midavia";
            temp.Add(tmprec);


            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.GatewayTimeout;
            tmprec.ErrorOutputText="Proxy Server fejl. Check din proxy opsætning med din administrator";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec .ErrorNumber=HttpStatusCode.BadGateway;
            tmprec.ErrorOutputText="Proxy Server fejl. Check din proxy opsætning med din administrator";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.InternalServerError;
            tmprec.ErrorOutputText="Server fejl. Data Serveren/servicen fejlede. Kontakt Midavia";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.Gone;
            tmprec.ErrorOutputText="Fejl ved server. Resource ikke længere tilgængelig. Kontak Midavia";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.RequestTimeout;
            tmprec.ErrorOutputText="Fejl i kommunikation. Server forventede svar men fik ikke noget fra klient. Prøv import igen";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.ProxyAuthenticationRequired;
            tmprec.ErrorOutputText="Fejl i kommunikation. Proxy problem. Se nedenstående for fejl beskrivelse";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.MethodNotAllowed;
            tmprec.ErrorOutputText="Fejl i kommunikation. Muligvis manglende bruger rettigheder til resource. Kontakt Midavia";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.Forbidden;
            tmprec.ErrorOutputText="Fejl i kommunikation. Bruger rettigheder mangler muligvis. Kontakt Midavia";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.NotFound;
            tmprec.ErrorOutputText="Server svarer men ressource ikke fundet. Tjek URL eller kontakt Midavia";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.Unauthorized;
            tmprec.ErrorOutputText="Midavia BPO ID er ikke korrekt. Skift Midavia BPO ID";
            temp.Add(tmprec);

            tmprec=new ErrorRec();
            tmprec.ErrorNumber=HttpStatusCode.BadGateway;
            tmprec.ErrorOutputText= "Server fejl. Kontakt Midavia";
            temp.Add(tmprec);
            
                
            Errors.AddRange(temp);

        

        }

        public void Init()
        {
            FillErrorRec();
        }
    }

    public class YearSetup
    {
        /// <summary>
        /// Field initializers have already created both six-element arrays, so this loop only sets
        /// each date to "" and each check flag to false.
        /// </summary>
        public YearSetup()
        {
            YearsetupLoaded = false;
            for (int i = 0; i < _visualyears.Count() ; i++)
            {
                _visualyears[i] = "";
                _yearsChecked[i] = false;
            }
            
        }
        /// <summary>
        /// Only "" counts as disabled; an index outside 0..5 throws IndexOutOfRangeException.
        /// </summary>
        public bool IsYearEnabled(int index)
        {
            if (Years[index] != "")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Used when Fetching Data.
        /// Thus only One URL per year and function is called 3 times for different years
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string ReturnURLDate(int index)
        {
            // Needs the exact dd-MM-yyyy form; an empty or differently shaped entry makes
            // ParseExact throw FormatException.
            string dateFormat = "dd-MM-yyyy";
            
            DateTime dt = DateTime.ParseExact(Years[index], dateFormat, System.Globalization.CultureInfo.CurrentCulture);
            // The parts are joined without padding, so "05-03-2024" yields "3" + "5" + "2024" =
            // "352024".
            return dt.Month.ToString() + dt.Day.ToString() + dt.Year.ToString();
        }
        private bool _yearsetupLoaded;
        public bool YearsetupLoaded
        {
            get { return _yearsetupLoaded;}
            set { _yearsetupLoaded = value;}
        }
        private string[] _visualyears = new string[6];
        public string[] Years
        { 
            get { return _visualyears;}
            set { _visualyears = value; }
        }

        private bool[] _yearsChecked = new bool[6];
        public bool[] YearsChecked
        {
            get { return _yearsChecked; }
            set { _yearsChecked = value; }
        }

        /// <summary>
        /// Used by importer process
        /// </summary>
        /// <param name="index"></param>
        /// <param name="day"></param>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public bool ReturnDate(int index, out int day,out int month ,out int year)
        {
           

            // On an empty entry all outputs are 0 and the result is false; a non-empty entry is
            // parsed with the current culture and throws if it does not parse.
            if (Years[index] != "")
            {
                DateTime dt = DateTime.Parse(Years[index], System.Globalization.CultureInfo.CurrentCulture);
                day = dt.Day;
                month = dt.Month;
                year = dt.Year;
                // The year check rejects parsed dates before 1900. When it fails, the out values
                // still hold the parsed parts.
                if (month ==0 || day==0 || year<1900)
                {
                    return false; 
                }
            }
            else
            {
                day = 0;
                month = 0;
                year = 0;
                return false;            
            }
            return true;
        }

        /// <summary>
        /// Gives the day after the same date one year earlier, i.e. the first day of a one-year
        /// period ending at Years[index].
        /// </summary>
        public bool ReturnDateMinus359days(int index, out int day, out int month, out int year)
        {
            if (Years[index] != "")
            {
                DateTime dt = DateTime.Parse(Years[index], System.Globalization.CultureInfo.CurrentCulture);
                // AddYears clamps 29 February to 28 February, so 29-02-2024 gives 28-02-2023 and
                // then 01-03-2023; 31-12-2024 gives 01-01-2024.
                dt = dt.AddYears(-1);
                dt = dt.AddDays(1);
                day = dt.Day;
                month = dt.Month;
                year = dt.Year;
                if (month == 0 || day == 0 || year < 1900)
                {
                    return false;
                }
            }
            else
            {
                day = 0;
                month = 0;
                year = 0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds "start..end" for a period. The end is the stored text as it is, not reformatted;
        /// the start is printed as dd-MM-yyyy.
        /// </summary>
        public string ReturnDateIntervalText(int index)
        {
            string endText = "";
            string startText = "";
            if ((Years[index] != null) && (Years[index] != ""))
            {
                endText = Years[index];
                // When the next slot holds a date, it is taken as the end of the preceding period,
                // so the start is that date plus one day: Years[0]="31-12-2024" and
                // Years[1]="31-12-2023" give "01-01-2024..31-12-2024".
                if ((index + 1 < Years.Length) && (Years[index + 1] != null) && (Years[index + 1] != ""))
                {
                    DateTime dt = DateTime.Parse(Years[index + 1], System.Globalization.CultureInfo.CurrentCulture);
                    dt = dt.AddDays(1);
                    startText = Convert.ToString(dt.Day).PadLeft(2, '0') + "-" + Convert.ToString(dt.Month).PadLeft(2, '0') + "-"
                                                                 + Convert.ToString(dt.Year);
                } else
                {
                    // For the last slot, or when the next slot is empty, the start is one year
                    // back plus one day, the same rule as ReturnDateMinus359days.
                    DateTime dt = DateTime.Parse(Years[index], System.Globalization.CultureInfo.CurrentCulture);
                    dt = dt.AddYears(-1);
                    dt = dt.AddDays(1);
                    startText = Convert.ToString(dt.Day).PadLeft(2, '0') + "-" + Convert.ToString(dt.Month).PadLeft(2, '0') + "-"
                                                                 + Convert.ToString(dt.Year);

                }

            }

            if ((endText != "")
                && (startText != ""))
            {
                return startText + ".." + endText;
            }
            // An empty or null entry makes the method return "" and parse nothing.
            return "";
        
        }
    }

    public class Variables
    {
        /// <summary>
        /// The three status texts start as the "not collected" wording; ClearStatusvar writes the
        /// same strings back, so both places must change together.
        /// </summary>
        private string _datastamdatawascollected = "Stamdata ikke indsamlet";
        public string DataStamDataStatus
        {
            get { return _datastamdatawascollected; }
            set{
                _datastamdatawascollected = value;
            }

        }

         private string _datasaldowascollected = "Saldobalance ikke indsamlet";
        public string DataSaldoStatus
        {
            get { return _datasaldowascollected; }
            set{
                _datasaldowascollected = value;
            }

        }
        private string _dataPosteringerwascollected = "Posteringer ikke indsamlet";
        public string DataPosteringerStatus
        {
            get { return _dataPosteringerwascollected; }
            set{
                _dataPosteringerwascollected = value;
            }

        }

        private string _userName = "";
        public string UserName
        {
            get { return _userName; }
            set 
            { _userName = value; }
        }

        public string WebErrorText = "";
        
        public string ServerURL = "https://bpo-server.example:7048/BPO/";

        public int ImportRunNumber;
        /// <summary>
        /// Together with WebErrorText and WebResponseCode this records the last web failure; Clear
        /// sets the code to Success and the other two to empty and null.
        /// </summary>
        public WebExceptionStatus WebErrorCode;

        public System.Net.HttpWebResponse WebResponseCode;


        /// <summary>
        /// The folder of the running executable, ending in a backslash so file names can be
        /// appended directly.
        /// </summary>
        public string OutputDirectory=Path.GetDirectoryName(Application.ExecutablePath) + @"\";

        /// <summary>
        /// A single YearSetup is shared by everything that holds this Variables instance, so date
        /// changes made through it are seen by every user of the object.
        /// </summary>
        public YearSetup yeardates = new YearSetup();
        public string currentyearStart="";
        
        private void Clear()
        {
            WebErrorCode = WebExceptionStatus.Success;
            WebErrorText = "";
            WebResponseCode = null;
        }

        private void ClearStatusvar()
        {
            DataStamDataStatus = "Stamdata ikke indsamlet";
            DataSaldoStatus = "Saldobalance ikke indsamlet";
            DataPosteringerStatus = "Posteringer ikke indsamlet";
        }
        /// <summary>
        /// Resets only the web error fields; the collection status texts keep their values until
        /// clearStatus is called.
        /// </summary>
        public void ClearVars()
        {
            Clear();
        }
        public void clearStatus()
        {
            ClearStatusvar();
        }
        
    }
}
