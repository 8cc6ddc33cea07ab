/*
 * Builds DateTime expressions for formulas: a read of DateTime.Now, and calls to the DateTime Add
 * methods on a date expression. Every Add function goes through CallDateTimeAddMethod. That helper
 * only decides whether the amount is coerced to double before it builds the instance call.
 */
using System.Linq.Expressions;

namespace QuaveVo.FormulaEngine.Functions
{
    public static class DateFunctions
    {
        [FunctionListing(FunctionCategory.Dates, "Now()", Description = "Returns the current date and time")]
        public static Expression Now()
        {
            // The time is read when the tree runs, not when it is built, so a
            // cached compiled formula returns the current moment on each evaluation.
            return Expression.Property(null, typeof(System.DateTime), nameof(System.DateTime.Now));
        }

        [FunctionListing(FunctionCategory.Dates, "DateAddYears(Date, NumberOfYears)", Description = "Returns the given date with the added number of years.")]
        public static Expression DateAddYears(Expression date, Expression numberOfYears)
        {
            // AddYears takes an int, so the amount is passed unconverted; coerce is false here and
            // for AddMonths.
            return CallDateTimeAddMethod(nameof(System.DateTime.AddYears), date, numberOfYears, false);
        }

        [FunctionListing(FunctionCategory.Dates, "DateAddMonths(Date, NumberOfMonths)", Description = "Returns the given date with the added number of months.")]
        public static Expression DateAddMonths(Expression date, Expression numberOfMonths)
        {
            return CallDateTimeAddMethod(nameof(System.DateTime.AddMonths), date, numberOfMonths, false);
        }

        [FunctionListing(FunctionCategory.Dates, "DateAddDays(Date, NumberOfDays)", Description = "Returns the given date with the added number of days.")]
        public static Expression DateAddDays(Expression date, Expression numberOfDays)
        {
            // AddDays takes a double. With the default coerce flag, an int amount such as 3 goes
            // through TypeHelper.CoerceIntToDouble, so the call resolves to AddDays(double).
            return CallDateTimeAddMethod(nameof(System.DateTime.AddDays), date, numberOfDays);
        }

        [FunctionListing(FunctionCategory.Dates, "DateAddHours(Date, NumberOfHours)", Description = "Returns the given date with the added number of hours.")]
        public static Expression DateAddHours(Expression date, Expression numberOfHours)
        {
            return CallDateTimeAddMethod(nameof(System.DateTime.AddHours), date, numberOfHours);
        }

        [FunctionListing(FunctionCategory.Dates, "DateAddMinutes(Date, NumberOfMinutes)", Description = "Returns the given date with the added number of minutes.")]
        public static Expression DateAddMinutes(Expression date, Expression numberOfMinutes)
        {
            return CallDateTimeAddMethod(nameof(System.DateTime.AddMinutes), date, numberOfMinutes);
        }

        [FunctionListing(FunctionCategory.Dates, "DateAddSeconds(Date, NumberOfSeconds)", Description = "Returns the given date with the added number of seconds.")]
        public static Expression DateAddSeconds(Expression date, Expression numberOfSeconds)
        {
            return CallDateTimeAddMethod(nameof(System.DateTime.AddSeconds), date, numberOfSeconds);
        }

        [FunctionListing(FunctionCategory.Dates, "DateAddMilliseconds(Date, NumberOfMilliseconds)", Description = "Returns the given date with the added number of milliseconds.")]
        public static Expression DateAddMilliseconds(Expression date, Expression numberOfMilliseconds)
        {
            return CallDateTimeAddMethod(nameof(System.DateTime.AddMilliseconds), date, numberOfMilliseconds);
        }

        /// <summary>
        /// Expression.Call finds the instance method by name and argument type without converting.
        /// date must be a DateTime expression, and valueExpression must match the parameter type
        /// after any coercion. Otherwise InvalidOperationException is thrown while building, as
        /// with DateAddYears given a double amount such as 1.5.
        /// </summary>
        private static Expression CallDateTimeAddMethod(string methodName, Expression date, Expression valueExpression, bool coerce = true)
        {
            return Expression.Call(
                date,
                methodName,
                null,
                coerce ? TypeHelper.CoerceIntToDouble(valueExpression) : valueExpression);
        }

    }
}
