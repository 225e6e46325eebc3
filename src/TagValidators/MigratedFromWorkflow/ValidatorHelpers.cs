/*
 * Stateless predicates that return true when a value passes a range, length, format, membership or
 * date rule. Scalar checks compare directly or parse with the TryParse family. Array checks run a
 * scalar check on each element with Array.TrueForAll, so an empty array passes them and a null
 * array throws. Nullable overloads rely on lifted comparisons, which are false for null, so the
 * result for null depends on how the test is written: as value >= limit, or as the negation of
 * value > limit. The IsLengthMax checks reject null, while the IsTextLength ones let it pass.
 */
using System;
using System.Text.RegularExpressions;

namespace TagValidators.MigratedFromWorkflow
{

    public static class ValidatorHelpers
    {
        /// <summary>
        /// Needs at least two characters: "ab" passes, while "a" and null fail.
        /// </summary>
        public static bool IsLengthMinTwo(string value)
        {
            return (value == null ||
                value.Length < 2)
                ? false : true;
        }

        /// <summary>
        /// Only the length is checked: null and up to nine characters pass, so "123456789" passes
        /// and "1234567890" fails. The characters themselves are not inspected.
        /// </summary>
        public static bool IsIntLengthValid(string value)
        {
            if (value != null && value.Length > 9)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses with int.TryParse, so null, non-numeric text and values outside the int range
        /// fail. Zero counts as positive: "0" passes and "-1" fails.
        /// </summary>
        public static bool IsPositiveIntValue(string value)
        {
            int result;
            return (int.TryParse(value, out result) && result >= 0) ? true : false;
        }

        public static bool IsPositiveIntValue(this int value)
        {
            return (value >= 0) ? true : false;
        }

        /// <summary>
        /// Lifted comparison: a null value makes value &gt;= 0 false, so null fails.
        /// </summary>
        public static bool IsValidPositiveInt(int? value)
        {
            return (value >= 0) ? true : false;
        }

        /// <summary>
        /// For doubles, NaN makes every comparison false, so NaN fails this and each of the
        /// following minimum and maximum checks.
        /// </summary>
        public static bool IsValueMinOne(double value)
        {
            return (value >= 1) ? true : false;
        }

        public static bool IsValueMinZero(double value)
        {
            return (value >= 0) ? true : false;
        }

        public static bool IsValueMaxOneHundred(double value)
        {
            return (value <= 100) ? true : false;
        }

        public static bool IsValueMaxTwentyFive(this double value)
        {
            return (value <= 25) ? true : false;
        }

        /// <summary>
        /// Nullable overloads written as value &lt;= limit, like this one, return false for null.
        /// </summary>
        public static bool IsValueMaxTwentyFive(double? value)
        {
            return (value <= 25) ? true : false;
        }

        public static bool IsValueMinZeroPointOne(this double value)
        {
            // Inclusive lower bound: 0.1 passes and 0.09 fails.
            return (value >= 0.1) ? true : false;
        }

        public static bool IsValueMaxSixtyFive(this int value)
        {
            return (value <= 65) ? true : false;
        }
 
        public static bool IsValueMinTwenty(int value)
        {
            return (value >= 20) ? true : false;
        }

        public static bool IsValueMaxOneHundred(int value)
        {
            return (value <= 100) ? true : false;
        }
        
        public static bool IsValueMaxTen(int value)
        {
            return (value <= 10) ? true : false;
        }
        
        public static bool IsValueMinOne(int value)
        {
            return (value >= 1) ? true : false;
        }

        public static bool IsValueIntMaxOneFifty(int value)
        {
            return (value <= 150) ? true : false;
        }

        public static bool IsValueIntMaxOneThousand(int value)
        {
            return (value <= 1000) ? true : false;
        }

        public static bool IsValueIntMinTwenty(int value)
        {
            return (value >= 20) ? true : false;
        }
        
        public static bool IsValueMinTen(this double value)
        {
            return (value >= 10) ? true : false;
        }

        public static bool IsValueMinOneDigit(double value)
        {
            return (value >= 1) ? true : false;
        }
        
        public static bool IsValueMinMinusEightDigit(double value)
        {
            // The bound is -99999999, eight nines; -100000000 fails.
            return (value >= -99999999) ? true : false;
        }

        public static bool IsValueMinMinusEightDigit(double? value)
        {
            return (value >= -99999999) ? true : false;
        }
        
        public static bool IsValueMinThreeDigit(double value) {
            // Accepts 100 and above, so 99.9 fails.
            return (value >= 100) ? true : false;
        }

        public static bool IsValueMaxSixDigit(double value)
        {
            // Inclusive upper bound of 999999, so 999999.5 fails.
            return (value <= 999999) ? true : false;
        }

        public static bool IsValueMaxSixDigit(double? value)
        {
            return (value <= 999999) ? true : false;
        }

        public static bool IsValueMaxEightDigit(this double value)
        {
            return (value <= 99999999) ? true : false;
        }

        public static bool IsValueMaxTenDigit(double value)
        {
            // The literal 9999999999 exceeds the int range, so it is a long that C# converts to
            // double for the comparison.
            return (value <= 9999999999) ? true : false;
        }

        public static bool IsValueMaxEightDigit(double? value)
        {
            // Unlike the int? and long? overloads of this name further down, this double? form
            // returns false for null because it tests value <= limit.
            return (value <= 99999999) ? true : false;
        }

        public static bool IsValueMaxTenDigit(double? value)
        {
            return (value <= 9999999999) ? true : false;
        }

        public static bool IsValueMaxEighteenDigit(this double value)
        {
            // The bound is 10^18 inclusive; the long literal converts to double exactly, because
            // 10^18 is representable.
            return (value <= 1000000000000000000) ? true : false;
        }

        public static bool IsValueMaxEighteenDigit(double? value)
        {
            return (value <= 1000000000000000000) ? true : false;
        }

        public static bool IsValueMaxEightDigit(this int value)
        {
            // Written as the negation of value > limit; for a plain int this equals value <=
            // 99999999.
            return (value > 99999999) ? false : true;
        }
        

        public static bool IsValid(this double value)
        {
            // Only NaN fails; positive and negative infinity pass.
            return !(double.IsNaN(value));
        }

        public static bool IsValid(string[] value)
        {
            // Requires at least two elements and does not inspect their contents. A null array
            // throws NullReferenceException.
            return (value.Length < 2) ? false : true;
        }

        public static bool IsValid(int value)
        {
            return !(double.IsNaN((double)value));
        }

        public static bool IsValid(DateTime value)
        {
            bool check = true;

            return true;
        }

        public static bool IsValid(this string arg)
        {
            // Rejects null and the empty string; whitespace-only text such as " " passes.
            return !(String.IsNullOrEmpty(arg));
        }

        public static bool IsValidSiteUrl(string value)
        {
            return Regex.Match(value, @"^(http:\/\/www\.|https:\/\/www\.|http:\/\/|https:\/\/)?[a-z0-9]+([\-\.]{1}[a-z0-9]+)*\.[a-z]{2,5}(:[0-9]{1,5})?(\/.*)?$").Success;
        }

        public static bool IsValidGuid(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            // Thirty-two characters is the length of the shortest form Guid.TryParse accepts (32
            // hex digits without hyphens), so shorter strings are rejected before parsing.
            if (value.Length < 32)
            {
                return false;
            }

            Guid parsedGuid;
            return Guid.TryParse(value, out parsedGuid);
        }

        public static bool IsValidGuid(Guid guid)
        {
            var value = guid.ToString();

            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            if (value.Length < 32)
            {
                return false;
            }

            return true;
        }

        public static bool IsString(string value)
        {
            // Same test as the IsValid(string) extension, callable without extension syntax.
            return !string.IsNullOrEmpty(value) ? true : false;
        }

        public static bool IsValidInt(string value)
        {
            int result;
            // int.TryParse with default number styles allows surrounding whitespace and a leading
            // sign. "2147483648" fails on overflow, and null fails.
            var f = int.TryParse(value, out result);
            return (f) ? true : false;
        }

        public static bool IsValidInt(int value)
        {
            int result;
            var f = int.TryParse(value.ToString(), out result);
            return (f) ? true : false;
        }

        public static bool IsValidIntArray(string[] value)
        {
            if (value.Length >= 0)
            {
                // Each element goes through IsValidInt(string). TrueForAll returns true for an
                // empty array, so an empty array passes; a null array throws
                // NullReferenceException on value.Length.
                var ret = Array.TrueForAll(value, IsValidInt);
                if (ret)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsValidIntArray(int[] value)
        {
            if (value.Length >= 0)
            {
                var ret = Array.TrueForAll(value, IsValidInt);
                if (ret)
                {
                    return true;
                }
            }
            return false;
        }
        
        //for account type validation
        public static bool IsValidAccountType(string value)
        {
            // Exact, case-sensitive comparison, so "manual" and null fail.
            if (value == "Manual" || value == "FinAPI")
            {
                return true;
            }
            return false;
        }

        public static bool IsValidRetirementPlan(this string value)
        {
            // Exact, case-sensitive match against the three plan codes; null and lowercase
            // variants fail.
            if (value == "PENSION_WITHOUT_INTEREST" ||
                value == "PENSION_WITH_INTEREST" ||
                value == "ONE_TYPE_INVESTMENT_WITH_INTEREST")
            {
                return true;
            }
            return false;
        }

        public static bool IsValidDoubleArray(string[] value)
        {
            if (value.Length >= 0)
            {
                // Each element is parsed with double.TryParse under the current culture, so which
                // decimal separator is accepted depends on the thread culture. An empty array
                // passes.
                var ret = Array.TrueForAll(value, IsValidDouble);
                if (ret)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsValidDoubleArray(double[] value)
        {
            if (value.Length >= 0)
            {
                var ret = Array.TrueForAll(value, IsValidDouble);
                if (ret)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsValidDecimalArray(decimal[] value)
        {
            if (value.Length >= 0)
            {
                var ret = Array.TrueForAll(value, IsValidDecimal);
                if (ret)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsValidArray(object value)
        {
            // Compares exact runtime types, so only these five one-dimensional array types pass. A
            // List, a long[] or an int?[] fails, and null throws NullReferenceException on
            // GetType.
            if (value.GetType() == typeof(int[]) || value.GetType() == typeof(double[]) ||
                value.GetType() == typeof(string[]) || value.GetType() == typeof(bool[]) || value.GetType() == typeof(decimal[]))
            {
                return true;
            }
            return false;
        }

        public static bool IsValidDouble(string value)
        {
            double result;
            // Uses double.TryParse with the current culture; null and empty text fail.
            var f = double.TryParse(value, out result);
            return (f) ? true : false;
        }

        public static bool IsValidDouble(double value)
        {
            double result;
            var f = double.TryParse(value.ToString(), out result);
            return (f) ? true : false;
        }

        public static bool IsValidDecimal(decimal value)
        {
            double result;
            var f = double.TryParse(value.ToString(), out result);
            return (f) ? true : false;
        }


        public static bool IsValidBoolean(bool value)
        {
            return (value == true || value == false) ? true : false;
        }


        public static bool IsValidStringArray(string[] value)
        {
            if(value.Length >= 0)
            {
                // Every element must be non-null and non-empty via IsString; an empty array
                // passes.
                var ret = Array.TrueForAll(value, IsString);
                if (!ret)
                {
                    return false;
                }
            }            
            return true;
        }

        public static bool IsValidGuidArray(string[] value)
        {
            if (value.Length >= 0)
            {
                // The method group resolves to the string overload of IsValidGuid, so each element
                // gets both the length check and the TryParse check.
                var ret = Array.TrueForAll(value, IsValidGuid);
                if (!ret)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsPositiveValue(this double value)
        {
            // Zero counts as positive; NaN fails.
            return (value >= 0) ? true : false;
        }

        public static bool IsPositiveValue(double? value)
        {
            return (value >= 0) ? true : false;
        }

        public static bool IsValidDoubleArray_IsPositive(double[] value)
        {
            if (value.Length >= 0)
            {
                // Resolves to IsPositiveValue(double) for each element, so a single element such
                // as -0.5 fails the whole array.
                var ret = Array.TrueForAll(value, IsPositiveValue);
                if (!ret)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsValidStringArray_MaxLenFifty(string[] value)
        {
            if (value.Length >= 0)
            {
                // A null element fails because IsLengthMaxFifty rejects null.
                var ret = Array.TrueForAll(value, IsLengthMaxFifty);
                if (!ret)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsValidStringArray_MaxLenTwoFifty(string[] value)
        {
            if (value.Length >= 0)
            {
                var ret = Array.TrueForAll(value, IsLengthMaxTwoFifty);
                if (!ret)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsValidStringArray_LenFour(string[] value)
        {
            if (value.Length >= 0)
            {
                // Each element must be exactly four characters; null elements fail.
                var ret = Array.TrueForAll(value, IsLengthEquelFour);
                if (!ret)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsValidStringArray_MinLenFour(string[] value)
        {
            if (value.Length >= 0)
            {
                var ret = Array.TrueForAll(value, IsLengthMinFour);
                if (!ret)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsValidStringArrayOfLengthTen(string[] value)
        {
            // Allows at most ten elements, each non-null and non-empty. An empty array passes and
            // eleven elements fail.
            return (IsValidStringArray(value) && value.Length <= 10) ? true : false;
        }


        /// <returns>Checks if the string length does not exceed 50</returns>
        public static bool IsLengthMaxFifty(this string value)
        {
            // Null fails here, whereas IsLengthValid applies the same limit of 50 but lets null
            // pass.
            return (value != null && value.Length <= 50 ) ? true : false;
        }
        
        /// <returns>Checks if the string length does not exceed 15</returns>
        public static bool IsLengthMaxFifteen(string value)
        {
            return (value != null && value.Length <= 15 ) ? true : false;
        }

        public static bool IsLengthMaxTwenty(string value)
        {
            return (value != null && value.Length <= 20 ) ? true : false;
        }

        public static bool IsLengthMinThree(string value)
        {
            return (value == null || value.Length < 3) ? false : true;                     
        }
        
        public static bool IsLengthEquelFour(string value) {
            // Exact length: "abcd" passes, while "abc" and "abcde" fail.
            return (value != null && value.Length == 4) ? true : false;
        }

        public static bool IsLengthMinOne(this string value)
        {
            // Null and empty fail, the same result as IsValid(string).
            return (value == null || value.Length < 1) ? false : true;
        }

        /// <returns>Checks if the string length is at least 4</returns>
        public static bool IsLengthMinFour(string value)
        {
            return (value == null || value.Length < 4) ? false : true;            
        }
        

        /// <summary>
        /// Validates minimum length of five for a string
        /// </summary>
        /// <returns>Checks if the string length is at least 5</returns>
        public static bool IsLengthMinFive(string value)
        {
            return (value == null || value.Length < 5) ? false : true;            
        }

        public static bool IsLengthMinTen(this string value)
        {
            return (value != null && value.Length < 10) ? false : true;
        }


        /// <returns>Checks if the string length does not exceed 10</returns>
        public static bool IsLengthMaxTen(string value)
        {
            return (value != null && value.Length <= 10 ) ? true : false;
        }

        /// <summary>
        /// Validates Max length of five for a string
        /// </summary>
        /// <returns>Checks if the string length does not exceed 5</returns>
        public static bool IsLengthMaxFive(string value)
        {
            return (value != null && value.Length <= 5 ) ? true : false;
        }

        /// <returns>Checks if the string length does not exceed 250</returns>
        public static bool IsLengthMaxTwoFifty(this string value)
        {
            return (value != null && value.Length <= 250 ) ? true : false;
        }
        
        public static bool IsLengthMaxTwentyFiveHundred(this string value) {
            // Inclusive cap of 2500 characters; null fails.
            return (value != null && value.Length <= 2500) ? true : false;
        }

        public static bool IsLengthMaxOneThousand(string value)
        {
            return (value != null && value.Length <= 1000) ? true : false;
        }

        /// <returns>Checks if the string length does not exceed 100</returns>
        public static bool IsLengthMaxHundred(string value)
        {
            return (value != null && value.Length <= 100 ) ? true : false;
        }

        public static bool IsLengthMaxFiveHundred(string value)
        {
            return (value != null && value.Length <= 500 ) ? true : false;
        }

        /// <returns>Checks if the string length does not exceed 30</returns>
        public static bool IsLengthMaxThirty(this string value)
        {
            return (value != null && value.Length <= 30 ) ? true : false;
        }

        /// <returns>Checks if the string length does not exceed ten</returns>
        public static bool IsValidDoubleMaxTen(string value)
        {
            return (value != null && value.Length <= 10 ) ? true : false;
        }
        public static bool IsValidEmail(this string number)
        {
            // The part before '@' must be word characters or dots, and the domain must be exactly
            // two word-character runs joined by one dot. A domain with a second dot, or a local
            // part with '+' or '-', fails. Null throws ArgumentNullException from Regex.Match.
            return Regex.Match(number, @"^[\w\.]+@\w+\.\w+$").Success;
        }

        public static bool isValidEmail(this string emailaddress)
        {
            // Relies on System.Net.Mail.MailAddress parsing, which accepts more forms than the
            // IsValidEmail regex. Null and empty text end in the ArgumentException catch, because
            // ArgumentNullException derives from it. Other exception types propagate.
            try
            {
                System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(emailaddress);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
        public static bool isValidEmailPlainText(string emailaddress)
        {
            // Strips every space, splits on commas, and requires each piece to parse as a
            // MailAddress and be at most 50 characters. A trailing comma leaves an empty piece,
            // which fails. Null input throws NullReferenceException on Replace.
            var emails = emailaddress.Replace(" ", "").Split(',');
            bool isValidMail = Array.TrueForAll(emails, isValidEmail);
            bool isValidLength = Array.TrueForAll(emails, IsLengthMaxFifty);
            return isValidMail && isValidLength;
        }

        public static bool isValidPhoneNumPlainText(string phoneNumber)
        {
            // Only each piece's length is checked, not its characters, so empty pieces from
            // doubled commas have length 0 and pass.
            var numbers = phoneNumber.Replace(" ", "").Split(',');
            var b = Array.TrueForAll(numbers, IsLengthMaxFifty);
            return (b) ? true : false;
        }

        public static bool isValidDoB(string value)
        {
            DateTime parsedDate;
            // Null or unparseable text falls back to today, which fails the strict less-than test,
            // so only a parsed date before today passes. The time part is dropped by .Date, so any
            // time today fails and any time yesterday passes.
            var date = (value != null && DateTime.TryParse(value, out parsedDate)) ? parsedDate.Date : DateTime.Today;
            return (date < DateTime.Today) ? true : false;
        }

        public static bool isValidFax(string value)
        {
            // Inside the class, ")-/" is a range from ')' to '/', which also admits '*', '+', ',',
            // '-' and '.'. The * quantifier lets the empty string pass, and null throws
            // ArgumentNullException.
            return Regex.Match(value, @"^[a-zA-Z0-9\s()-/]*$").Success;
        }

        public static bool IsValidTelephoneNumber(string telephoneNumber)
        {
            // After an optional leading run of symbols, the pattern needs 6 to 50 groups that each
            // start with a digit, so at least six digits are required and "12345" fails.
            return Regex.Match(telephoneNumber, @"^[+#*\(\)\[\]]*([0-9][ ext+-pw#*\(\)\[\]]*){6,50}$").Success;
        }

        public static bool IsValidPhoneNumber(this string number)
        {
            // The pattern is an optional '+', a run of digits, at most one hyphen, then more
            // digits. That needs at least two digits and allows no spaces, so "+12-345" passes
            // while "12 345" and "5" fail.
            return Regex.Match(number, @"^[+]?\d+[-]?\d+$").Success;
        }

        public static bool IsValidDoubleArray_MaxValEightDigit(double[] value)
        {
            if (value.Length >= 0)
            {
                // Resolves to IsValueMaxEightDigit(double) for each element; any element above
                // 99999999 fails the whole array.
                var ret = Array.TrueForAll(value, IsValueMaxEightDigit);
                if (!ret)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsPercentValue(this string value)
        {
            double result;
            var f = double.TryParse(value, out result);
            // Accepts 0 through 100 inclusive, parsed with the current culture. "100.5", "-1" and
            // unparseable text fail; unparseable text fails because f is false, even though result
            // is then 0.
            return (result >= 0 && result <= 100 && f) ? true : false;
        }

        public static bool IsPositiveValue(this string value)
        {
            double result;
            var f = double.TryParse(value, out result);
            // Unparseable text fails through f; zero passes.
            return (result >= 0 && f) ? true : false;
        }

        public static bool IsTextLengthValid(this string value)
        {
            // Null passes and only lengths above 250 fail, so this caps optional text.
            if (value != null && value.Length > 250)
            {
                return false;
            }
            return true;
        }

        public static bool IsTextLength40(string value)
        {
            if (value != null && value.Length > 40)
            {
                return false;
            }
            return true;
        }

        // The same rule for callers that import this class with `using static` (which does not bring in extension methods).
        public static bool IsTextLengthValid(object value)
        {
            // The as cast yields null for any non-string object, and null passes, so non-string
            // values are accepted.
            return IsTextLengthValid(value as string);
        }

        public static bool IsTextLength100(string value)
        {
            if (value != null && value.Length > 100)
            {
                return false;
            }
            return true;
        }

        public static bool IsTextLength200(string value)
        {
            if (value != null && value.Length > 200)
            {
                return false;
            }
            return true;
        }

        public static bool IsNumberLengthValid(this string value)
        {
            // Caps the text at 15 characters without checking that they are digits; null passes.
            if (value != null && value.Length > 15)
            {
                return false;
            }
            return true;
        }

        public static bool IsLengthValid(this string value)
        {
            if (value != null && value.Length > 50)
            {
                return false;
            }
            return true;
        }
        
        public static bool IsValidDate(this DateTime value) {
            // The lower bound is December 1900 on today's day of the month, which always exists
            // because December has 31 days; on the 15th it is 15 Dec 1900. Values from today's
            // midnight onward fail, so the accepted window is [minDate, today).
            var minDate = new DateTime(1900, 12, DateTime.Today.Day);
            return (value >= DateTime.Today || value < minDate) ? false : true;
        }

        public static bool IsValidDateTime(DateTime value)
        {
            var minDate = new DateTime(1900, 12, DateTime.Today.Day);
            // Only the lower bound applies; future dates pass.
            return (value >= minDate) ? true : false;
        }

        public static bool IsValidDateTime(this DateTime? value)
        {
            var minDate = new DateTime(1900, 12, DateTime.Today.Day);
            // Lifted comparison: null fails.
            return (value >= minDate) ? true : false;
        }

        public static bool IsValidDateTime(string value)
        {
            DateTime dateTime;
            // Null or unparseable text fails; parsing uses the current culture.
            var parsed = DateTime.TryParse(value, out dateTime);

            if (parsed)
            {
                var minDate = new DateTime(1900, 12, DateTime.Today.Day);
                if (dateTime >= minDate)
                    return true;
            }
            return false;
        }

        public static bool IsValidDate(DateTime? value)
        {
            var minDate = new DateTime(1900, 12, DateTime.Today.Day);
            
            // Both comparisons are false for null, so null passes here, unlike
            // IsValidDateTime(DateTime?).
            if (value >= DateTime.Today || value < minDate)
            {
                return false;
            }

            return true;
        }

        public static bool IsValidAdvisorAssignStatus(string value)
        {
            string[] givenStatuses = { "Assigned", "Requested" };

            // Case-sensitive membership test against "Assigned" and "Requested"; null fails.
            if (value != null && Array.IndexOf(givenStatuses, value) >= 0)
                return true;
            else
                return false;
        }

        public static bool IsValidDate(this string value)
        {
            DateTime parsedDate;
            // Null or unparseable text becomes today and fails. There is no lower bound, so any
            // parsed past date passes.
            var date = (value != null && DateTime.TryParse(value, out parsedDate)) ? parsedDate.Date : DateTime.Today;
            return (date >= DateTime.Today) ? false : true;
        }

        public static bool IsValidDateOfBirth(DateTime value)
        {
            var minDate = new DateTime(1900, 12, DateTime.Today.Day);
            return (value >= DateTime.Today || value < minDate) ? false : true;
        }
        public static bool IsDateOfBirthGreaterToday(DateTime value)
        {
            var minDate = new DateTime(1900, 12, DateTime.Today.Day);
            // The upper bound includes today's midnight: exactly today at 00:00 passes, but any
            // later time today is greater than DateTime.Today and fails.
            return (value > DateTime.Today || value < minDate) ? false : true;
        }

        public static bool IsValidInt(int? value)
        {
            int result;
            // Null fails through HasValue before any parsing.
            var f = value.HasValue && int.TryParse(value.Value.ToString(), out result);
            return (f) ? true : false;
        }

        public static bool IsPositiveIntValue(int? value)
        {
            return (value >= 0) ? true : false;
        }

        public static bool IsValueMaxEightDigit(int? value)
        {
            // Written as the negation of value > limit, so null passes because the lifted
            // comparison is false, unlike the double? overload of this name; 100000000 fails.
            return (value > 99999999) ? false : true;
        }

        public static bool IsValidLong(long? value)
        {
            long result;
            var f = value.HasValue && long.TryParse(value.Value.ToString(), out result);
            return (f) ? true : false;
        }

        public static bool IsPositiveLongValue(long? value)
        {
            // Lifted comparison: null fails.
            return (value >= 0) ? true : false;
        }

        public static bool IsValueMaxEightDigit(long? value)
        {
            return (value > 99999999) ? false : true;
        }

        public static bool IsValidDouble(double? value)
        {
            double result;
            var f = value.HasValue && double.TryParse(value.Value.ToString(), out result);
            return (f) ? true : false;
        }

        /// <returns>Checks if the string length does not exceed 300</returns>
        public static bool IsLengthMaxThreeHundred(string value)
        {
            return (value != null && value.Length <= 300 ) ? true : false;
        }

        public static bool isValidTextLength40(string value)
        {
            // Unlike IsTextLength40, null and the empty string fail here.
            return (!string.IsNullOrEmpty(value) && value.Length <= 40) ? true : false;
        }

        public static bool isValidTextLength50(string value)
        {
            return (!string.IsNullOrEmpty(value) && value.Length <= 50) ? true : false;
        }

        public static bool isValidTextLength200(string value)
        {
            return (!string.IsNullOrEmpty(value) && value.Length <= 200) ? true : false;
        }

        public static bool isValidMaxTextLength1000(string value)
        {
            return (!string.IsNullOrEmpty(value) && value.Length <= 1000) ? true : false;
        }

        public static bool isValidNumberOfDigit(double value)
        {
            // Inclusive range from 0 to 9999999999; negative values and NaN fail.
            return (value >= 0 && value <= 9999999999) ? true : false;
        }
    }
}
