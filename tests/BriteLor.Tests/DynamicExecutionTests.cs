/*
 * Tests two things: compiling a method body at run time into an implementation of an interface,
 * and replacing a parameter in an expression tree.
 */
using System.Linq.Expressions;
using BriteLor.DynamicExecution;
using BriteLor.Expressions.Visitors;

namespace BriteLor.Tests;

public interface IBindingInterfaceIntToInt
{
    int Execute(int input);
}

public interface IIntFunction : IBindingInterfaceIntToInt
{
}

public class DynamicExecutionTests
{
    [Fact]
    public void Compiles_a_method_body_into_the_binding_interface()
    {
        // The body sees the interface method's parameter by its name, input; summing 1 through 10
        // gives 55.
        var function = DynamicFunctionGenerator<IIntFunction>.Generate("return Enumerable.Range(1, input).Sum();");

        Assert.Equal(55, function.Execute(10));
    }

    [Fact]
    public void A_compile_error_in_the_body_is_thrown_with_its_diagnostic()
    {
        // Returning a string from an int method fails to compile, and the thrown exception's
        // message carries the compiler's CS0029 diagnostic.
        var error = Assert.Throws<Exception>(() => DynamicFunctionGenerator<IIntFunction>.Generate("return \"text\";"));

        Assert.Contains("CS0029", error.Message);
    }

    [Fact]
    public void Replaces_a_parameter_in_an_expression_tree()
    {
        Expression<Func<int, int, int>> sum = (x, y) => x * 10 + y;

        // Replacing x with the constant 4 leaves 4 * 10 + y over y alone, so calling it with 2
        // gives 42.
        var body = new ParameterReplacementVisitor(Expression.Constant(4), sum.Parameters[0]).Visit(sum.Body);
        var replaced = Expression.Lambda<Func<int, int>>(body, sum.Parameters[1]).Compile();

        Assert.Equal(42, replaced(2));
    }
}
