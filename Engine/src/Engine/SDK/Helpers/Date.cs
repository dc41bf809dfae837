/*
 * Parses free-form date text into separate nullable month, day and year parts, so a partial date
 * such as month and year keeps the missing part null instead of inventing one. Parse trims the
 * input, classifies it with a fixed sequence of regular expressions, then hands it to DateTime
 * exact or culture parsing suited to that shape. The first success wins, and every failure ends in
 * a Date with all three parts null, which IsNull detects. Instances come only from the static
 * Parse overloads through the private constructor, and only AddYears changes them afterwards.
 * ToString and ToDateTime rebuild a DateTime, filling a missing day with 1 or a missing year with
 * the current year.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Engine.SDK.Helpers
{
    /// <summary>
    /// Returns an exact Date value rather than a Date with Format
    /// </summary>
    class Date
    {
        #region PRIVATE CONSTRUCTOR

        /// <summary>
        /// Parameter order is month, day, year, and every caller passes parsed.Month first.
        /// </summary>
        private Date(Nullable<int> Month, Nullable<int> Day, Nullable<int> Year)
        {
            this.Day = Day;
            this.Month = Month;
            this.Year = Year;
        }

        #endregion

        #region PUBLIC STATIC PARSING

        private static Regex _invalidChars = new Regex(@"[^\d\-\/|\.]");
        private static Regex _nonDigit = new Regex(@"\D");
        /// <summary>
        /// Matches one hyphen, slash or dot. It is used to normalise every separator to a slash
        /// before the exact dd/MM/yyyy attempt.
        /// </summary>
        private static Regex _separators = new Regex(@"[\-\/\.]");

        #region DATE FORMAT REGEX

        /* DATE FORMAT REGEX STATEMENTS */
        private static Regex _dateFormat_DD_DD_DDDD = new Regex(@"\A\d{1,2}\s*(\-|\/|\.)\s*\d{1,2}\s*(\-|\/|\.)\s*\d{4}$", RegexOptions.None);
        /// <summary>
        /// Each pattern is anchored at the start with \A and at the end with $, and allows spaces
        /// around separators. The two separators in one string may differ, so 3-4/2021 matches the
        /// DD_DD_DDDD form.
        /// </summary>
        private static Regex _dateFormat_DD_DD_DD = new Regex(@"\A\d{1,2}\s*(\-|\/|\.)\s*\d{1,2}\s*(\-|\/|\.)\s*\d{2}$", RegexOptions.None);
        private static Regex _dateFormat_DD_DDDD = new Regex(@"\A\d{1,2}\s*(\-|\/|\.)\s*\d{4}$", RegexOptions.None);
        private static Regex _dateFormat_DDDD_DD = new Regex(@"\A\d{4}\s*(\-|\/|\.)\s*\d{1,2}$", RegexOptions.None);
        private static Regex _dateFormat_DDDD_DD_DD = new Regex(@"\A\d{4}\s*(\-|\/|\.)\s*\d{1,2}\s*(\-|\/|\.)\s*\d{1,2}$", RegexOptions.None);
        /// <summary>
        /// A one- or two-digit part followed by five or six digits, e.g. 12/012021, which Parse
        /// repairs by inserting a hyphen.
        /// </summary>
        private static Regex _dateMalformed_DD_DDDDDD = new Regex(@"\A\d{1,2}\s*(\-|\/|\.)\s*\d{5,6}$", RegexOptions.None);
        /// <summary>
        /// Two digits, three or four letters, then two to four digits, with optional spaces, e.g.
        /// 05Jan2021.
        /// </summary>
        private static Regex _dataFormat_DD_AAA_DDDD = new Regex(@"\A\d{2}\s*[A-Za-z]{3,4}\s*\d{2,4}$", RegexOptions.None);
        /// <summary>
        /// Any run of letters followed by a two- to four-digit year, e.g. March 2021.
        /// </summary>
        private static Regex _dataFormat_Aaa_DDDD = new Regex(@"\A[A-Za-z]+\s*\d{2,4}$", RegexOptions.None);

        #endregion

        /// <summary>
        /// Culture-dependent parse with no provider. Null, blank or unparseable text returns the
        /// all-null Date instead of throwing.
        /// </summary>
        internal static Date Parse(string str)
        {
            if ((str != null))
            {
                str = str.Trim();

                if (!string.IsNullOrWhiteSpace(str))
                {
                    DateTime parsed;

                    #region NUMERICAL DATES

                    // The exact day-first attempt runs first. So 05/03/2021 becomes 5 March even
                    // in a month-first culture, while 03/25/2021 fails it (no month 25) and the
                    // culture parse then reads it as 25 March in a month-first culture. If both
                    // attempts fail, the later else-if branches are skipped and the all-null Date
                    // is returned.
                    if (_dateFormat_DD_DD_DD.IsMatch(str) | _dateFormat_DD_DD_DDDD.IsMatch(str) | _dateFormat_DDDD_DD_DD.IsMatch(str))
                    {
                        //This hack is required because if the date has a day value > 12 then DateTime.TryParse(...) will attempt to parse if first as month/day.
                        //Check to see if we can parse this date using exact format dd/MM/yyyy

                        if (DateTime.TryParseExact(_separators.Replace(str, "/"), "dd/MM/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                        else if (DateTime.TryParse(str, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                    }

                    #endregion

                    #region NUMERICAL WITH 3 LETTER MONTH

                    else if (_dataFormat_DD_AAA_DDDD.IsMatch(str))
                    {
                        // The four exact formats go from full month name with a four-digit year,
                        // to abbreviated name with four digits, then the same two with two-digit
                        // years. For example, 05Jan2021 fails MMMM, which expects the full name,
                        // and succeeds on ddMMMyyyy. Month names come from the current culture,
                        // and AllowWhiteSpaces permits the inner spaces the pattern accepts.
                        if ((DateTime.TryParseExact(str, "ddMMMMyyyy", CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                        else if ((DateTime.TryParseExact(str, "ddMMMyyyy", CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                        else if ((DateTime.TryParseExact(str, "ddMMMMyy", CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                        else if ((DateTime.TryParseExact(str, "ddMMMyy", CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                    }
                    else if (_dataFormat_Aaa_DDDD.IsMatch(str))
                    {
                        //3 letter month and year

                        if ((DateTime.TryParse(str, out parsed)))
                        {

                            // The text carries no day, so the parser's day is dropped: March 2021
                            // gives month 3, year 2021, day null.
                            return new Date(parsed.Month, null, parsed.Year);
                        }
                    }

                    #endregion

                    #region DAY AND YEAR

                    else if (_dateFormat_DD_DDDD.IsMatch(str))
                    {
                        // Month and year only: 03/2021 gives month 3, year 2021. The day the
                        // parser fills in is discarded as null.
                        if ((DateTime.TryParse(str, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, null, parsed.Year);
                        }
                    }
                    else if (_dateFormat_DDDD_DD.IsMatch(str))
                    {
                        // Year-first text such as 2021/03 is also stored without a day.
                        if ((DateTime.TryParse(str, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, null, parsed.Year);
                        }
                    }

                    #endregion

                    #region MALFORMED

                    else if (_dateMalformed_DD_DDDDDD.IsMatch(str))
                    {
                        // The fixed index splits correctly only when the first part is two digits
                        // with no spaces. For example, 12/012021 becomes 12/01-2021, which the
                        // culture then reads as a full date.
                        str = str.Insert(5, "-");

                        if ((DateTime.TryParse(str, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                    }

                    #endregion

                    else
                    {
                        // Text that matches none of the patterns, such as text with times or
                        // weekday names, goes to the culture's general parser.
                        if ((DateTime.TryParse(str, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }

                    }
                }
            }

            // All parts null is the failure value that IsNull checks for.
            return new Date(null, null, null);
        }

        /// <summary>
        /// Classifies text like Parse(string), but every parse uses the given provider. Numeric
        /// dates skip the day-first exact attempt, so the provider's own order decides. A null
        /// provider delegates to Parse(string); null text returns all-null first.
        /// </summary>
        internal static Date Parse(string str, IFormatProvider formatProvider)
        {
            if ((str != null))
            {

                if ((formatProvider == null))
                {
                    return Date.Parse(str);
                }

                str = str.Trim();

                if (!string.IsNullOrWhiteSpace(str))
                {
                    DateTime parsed;

                    //NUMERICAL DATES
                    if (_dateFormat_DD_DD_DD.IsMatch(str) | _dateFormat_DD_DD_DDDD.IsMatch(str) | _dateFormat_DDDD_DD_DD.IsMatch(str))
                    {
                        // With a day-first provider, 05/03/2021 gives 5 March; with a month-first
                        // provider, 3 May.
                        if ((DateTime.TryParse(str, formatProvider, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {

                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                    }

                    //NUMERICAL with 3 letter month
                    else if (_dataFormat_DD_AAA_DDDD.IsMatch(str))
                    {
                        if ((DateTime.TryParseExact(str, "ddMMMMyyyy", formatProvider, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                        else if ((DateTime.TryParseExact(str, "ddMMMyyyy", formatProvider, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                        else if ((DateTime.TryParseExact(str, "ddMMMMyy", formatProvider, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                        else if ((DateTime.TryParseExact(str, "ddMMMyy", formatProvider, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                    }

                    //DAY AND YEAR
                    else if (_dateFormat_DD_DDDD.IsMatch(str))
                    {
                        if ((DateTime.TryParse(str, formatProvider, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, null, parsed.Year);
                        }
                    }

                    //MALFORMED
                    else if (_dateMalformed_DD_DDDDDD.IsMatch(str))
                    {
                        str = str.Insert(5, "-");
                        if ((DateTime.TryParse(str, formatProvider, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                    }

                    else
                    {
                        // Text such as March 2021 or 2021-03 has no branch of its own here and
                        // lands in this general parse, which keeps the parser's day value instead
                        // of null.
                        if ((DateTime.TryParse(str, formatProvider, DateTimeStyles.AllowWhiteSpaces, out parsed)))
                        {
                            return new Date(parsed.Month, parsed.Day, parsed.Year);
                        }
                    }
                }
            }

            return new Date(null, null, null);
        }

        /// <summary>
        /// True only when all three parts are null, as every failed parse returns. A Date holding
        /// just a month is not null.
        /// </summary>
        internal bool IsNull()
        {
            return (!Day.HasValue && !Month.HasValue && !Year.HasValue);
        }

        /// <summary>
        /// Shifts the year and, when month and day are both set, clamps the day to the new month's
        /// length. For example, 29 Feb 2020 plus one year becomes 28 Feb 2021. Nothing changes when
        /// Year is null.
        /// </summary>
        internal void AddYears(int years)
        {
            if (Year.HasValue)
            {
                Year = Year.Value + years;
                if (Month.HasValue && Day.HasValue && Day.Value > LastDayOfMonth(Year.Value, Month.Value))
                {
                    Day = LastDayOfMonth(Year.Value, Month.Value);
                }
            }
        }

        /// <summary>
        /// Exact parse against one caller-supplied format in the current culture, with no
        /// whitespace tolerance. Any failure, null text included, returns the all-null Date.
        /// </summary>
        internal static Date Parse(string str, string format)
        {
            DateTime parsed;
            if ((DateTime.TryParseExact(str, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed)))
            {
                return new Date(parsed.Month, parsed.Day, parsed.Year);
            }
            return new Date(null, null, null);
        }

        internal static Date Parse(string str, IFormatProvider formatProvider, string format)
        {
            DateTime parsed;
            if ((DateTime.TryParseExact(str, format, formatProvider, DateTimeStyles.None, out parsed)))
            {

                return new Date(parsed.Month, parsed.Day, parsed.Year);
            }
            return new Date(null, null, null);
        }

        #endregion

        #region INSTANCE PROPERTIES

        internal Nullable<int> Day { get; private set; }
        internal Nullable<int> Month { get; private set; }
        internal Nullable<int> Year { get; private set; }

        #endregion

        #region INSTANCE METHODS

        /// <summary>
        /// Reads no instance state. Any month outside the listed cases, including 0 or 13, falls to
        /// the default of 30. For example, (2024, 2) gives 29 because 2024 is a leap year.
        /// </summary>
        internal int LastDayOfMonth(int year, int month)
        {
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    return 31;
                case 2:
                    if (DateTime.IsLeapYear(year))
                        return 29;
                    else
                        return 28;
                default:
                    return 30;
            }
        }

        /// <summary>
        /// Full dates use the current culture's short date pattern "d". Partial dates use an
        /// unpadded month/year or month/day string, e.g. 3/2021. Any other combination gives an
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            if (Year.HasValue && Month.HasValue && Day.HasValue)
            {

                DateTime d = new DateTime(Year.Value, Month.Value, Day.Value);
                return d.ToString("d");
            }
            if (Year.HasValue && Month.HasValue)
            {
                return string.Format("{0}/{1}", Month.Value, Year.Value);
            }

            if (Month.HasValue && Day.HasValue)
            {
                return string.Format("{0}/{1}", Month.Value, Day.Value);
            }

            return string.Empty;
        }

        /// <summary>
        /// Needs a month plus a year or a day, and formats the filled-in value from ToDateTime.
        /// Otherwise it returns null, not the empty string that ToString() returns.
        /// </summary>
        internal string ToString(string format)
        {
            if ((Month.HasValue && (Year.HasValue || Day.HasValue)))
            {
                return ToDateTime().ToString(format);
            }
            return null;
        }

        /// <summary>
        /// A month/year Date gets day 1, and a month/day Date gets the current year. Any other
        /// combination returns default(DateTime), which is 1 January of year 1.
        /// </summary>
        internal DateTime ToDateTime()
        {
            if (Year.HasValue && Month.HasValue && Day.HasValue)
            {
                return new DateTime(Year.Value, Month.Value, Day.Value);
            }

            if (Year.HasValue && Month.HasValue)
            {
                return new DateTime(Year.Value, Month.Value, 1);
            }

            if (Month.HasValue && Day.HasValue)
            {
                return new DateTime(DateTime.Now.Year, Month.Value, Day.Value);
            }
            return default(DateTime);
        }
        #endregion
    }
}
