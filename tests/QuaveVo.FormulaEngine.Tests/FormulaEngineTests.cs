/*
 * Parses formula text against an Order parameter, compiles the resulting expression tree and runs
 * it on one fixed order, so each formula's result can be compared as a plain value. RateOptions
 * shows how an options subclass adds a formula function: a public method that returns an
 * Expression and carries a FunctionListing attribute. The error cases check the zero-based
 * character position that FormulaEngineException reports. The Now() case checks that time is read
 * each time the compiled delegate runs, not once at parse time.
 */
using System.Linq.Expressions;
using QuaveVo.FormulaEngine.Functions;
using Xunit;

namespace QuaveVo.FormulaEngine.Tests;

public class FormulaEngineTests
{
    public class Line { public double Amount { get; set; } }

    public class Order
    {
        public int Quantity { get; set; }
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public List<Line> Lines { get; set; }
    }

    /// <summary>
    /// Passed to the engine so that Rate() can be called in a formula; the function yields the
    /// constant 2.5, which the Rate() test multiplies by the order's Quantity.
    /// </summary>
    public class RateOptions : FormulaEngineOptions
    {
        [FunctionListing(FunctionCategory.Custom, "Rate()", CustomCategoryName = "Invoicing")]
        public Expression Rate() => Expression.Constant(2.5);
    }

    /// <summary>
    /// Every expected value below is worked from this order: Quantity 4 and two lines with amounts
    /// 1.5 and 2.5.
    /// </summary>
    private static readonly Order order = new()
    {
        Quantity = 4, Name = "Bin", Date = new DateTime(2024, 1, 30),
        Lines = [new Line { Amount = 1.5 }, new Line { Amount = 2.5 }],
    };

    /// <summary>
    /// The lambda must use the same ParameterExpression that was given to Parse, because the body
    /// refers to that object and compiling with any other parameter fails. DynamicInvoke returns a
    /// boxed value, so its runtime type matters: 12 passes only as an int and 16.0 only as a
    /// double.
    /// </summary>
    private static object Evaluate(FormulaEngine engine, string formula)
    {
        var parameter = Expression.Parameter(typeof(Order));
        var body = engine.Parse(formula, parameter);
        return Expression.Lambda(body, parameter).Compile().DynamicInvoke(order);
    }

    [Fact]
    public void Parse_BuildsExpressionsThatEvaluateAgainstTheObject()
    {
        var engine = new FormulaEngine(new RateOptions());

        // Precedence and parentheses trace as 2 + 4 * 3 - 2 = 12, and the int type is kept.
        Assert.Equal(12, Evaluate(engine, "2 + Quantity * 3 - (4 - 2)"));
        // 3000000000 is beyond int range, so the result is expected as the double 4 + 3000000000.
        Assert.Equal(3000000004.0, Evaluate(engine, "Quantity + 3000000000"));
        // Lowercase "quantity" still binds to the Quantity member, and "=" compares for equality:
        // "Bin" is not "Box", so the NOT is true.
        Assert.Equal(true, Evaluate(engine, "quantity >= 4 AND !(Name = \"Box\")"));
        Assert.Equal("BIN-4", Evaluate(engine, "Uppercase(Name) + \"-\" + Quantity"));
        Assert.Equal(new DateTime(2024, 2, 1), Evaluate(engine, "DateAddDays(Date, 2)"));
        // Inside Map, Amount binds to each line and Quantity to the order: (1.5 + 2.5) * 4 = 16.
        Assert.Equal(16.0, Evaluate(engine, "Sum(Map(Lines, Amount * Quantity))"));
        // "$" is the current line, and only the 2.5 line passes the filter, so the count is 1.
        Assert.Equal(1, Evaluate(engine, "Count(Filter(Lines, $.Amount > 2))"));
        Assert.Equal(10.0, Evaluate(engine, "Rate() * Quantity"));
    }

    /// <summary>
    /// Each position points to where the error starts, for example index 11 for "Missing", 8 for
    /// the second Sqrt argument, 6 for the end of "(1 + 2", and 5 for the "+" between a date and a
    /// number.
    /// </summary>
    [Theory]
    [InlineData("Quantity + Missing", 11)]     // unknown name
    [InlineData("Lines.Missing", 6)]           // unknown member
    [InlineData("Missing(1)", 0)]              // unknown function
    [InlineData("Sqrt(1, 2)", 8)]              // too many arguments
    [InlineData("Sqrt()", 5)]                  // too few arguments
    [InlineData("(1 + 2", 6)]                  // unclosed parenthesis
    [InlineData("1 + 2)", 5)]                  // stray parenthesis
    [InlineData("Date + 1", 5)]                // type mismatch
    public void Parse_RejectsBadFormulasWithPosition(string formula, int position)
    {
        var error = Assert.Throws<FormulaEngineException>(() => new FormulaEngine().Parse(formula, Expression.Parameter(typeof(Order))));

        Assert.Equal(position, error.Position);
    }

    [Fact]
    public void Now_IsReadEachTimeACompiledFormulaRuns()
    {
        // The lambda takes no parameters because the Now() body never refers to the order
        // parameter. The sleep puts "before" after compilation, so a time captured at parse time
        // would fall earlier than "before" and fail.
        var now = Expression.Lambda<Func<DateTime>>(new FormulaEngine().Parse("Now()", Expression.Parameter(typeof(Order)))).Compile();
        Thread.Sleep(20);
        var before = DateTime.Now;

        Assert.True(now() >= before);
    }
}
