using System.Collections.Generic;

namespace BriteLor.StringParsing
{
    /// <summary>
    /// Turns an input string into a T
    /// </summary>
    public interface IStringParser<T>
    {
        T Parse(string input, Dictionary<string, string> metaData = null);
    }
}
