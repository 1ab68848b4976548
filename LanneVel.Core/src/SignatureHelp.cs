using System.Collections.Generic;

namespace LanneVel.Core
{
    /// <summary>
    /// The signature of the function whose argument list encloses the cursor.
    /// </summary>
    public class SignatureHelp
    {
        public string FunctionName { get; set; } = string.Empty;
        public string ReturnType { get; set; } = string.Empty;
        public List<ParameterInfo> Parameters { get; set; } = new List<ParameterInfo>();
        /// <summary>Zero-based index of the argument the cursor is in.</summary>
        public int ActiveParameterIndex { get; set; }
    }

    /// <summary>
    /// One parameter of a SignatureHelp.
    /// </summary>
    public class ParameterInfo
    {
        public string Name { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        /// <summary>Tags such as "Optional", "ByVal", "ByRef" or "ParamArray", in declaration order.</summary>
        public List<string> Modifiers { get; set; } = new List<string>();
        public string DefaultValue { get; set; } = string.Empty;
    }
}
