using Jint;
using System.Collections.Generic;
using System.Linq;

namespace BriteLor.StringParsing
{
    /// <summary>
    /// Evaluates a javascript block contained in _script. 
    /// The imported string is available as "input"; the object returned by the script becomes the output dictionary.
    /// </summary>
    public class JavaScriptStringParser : IStringParser<Dictionary<string, object>>
    {
        private string _script;

        /// <summary>
        /// The script is stored as given and is compiled again on every Parse call.
        /// </summary>
        public JavaScriptStringParser(string script)
        {
            _script = script;
        }

        /// <summary>
        /// Strings contained in metaData are included as variables in the javascript
        /// </summary>
        public Dictionary<string, object> Parse(string input, Dictionary<string, string> metaData = null)
        {
            // A fresh engine per call, so globals set by one parse never reach the next.
            var engine = new Jint.Engine();

            engine.SetValue("input", input);
            if (metaData != null)
                foreach (var k in metaData)
                {
                    engine.SetValue(k.Key, k.Value);
                }

            // The script runs as a function body. It must return an object, and that object's own
            // properties are spread into the result that becomes the dictionary.
            var jsRecord = engine.Execute("var __netresult = {..." +
                "(function(){" +
                _script +
                "})()}").GetValue("__netresult").AsObject().ToObject();

            return ((IDictionary<string, object>)jsRecord).ToDictionary(f => f.Key, f => f.Value);

        }
    }
}
