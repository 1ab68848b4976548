using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// Describes one built-in host function or keyword. OriginHost defaults to all hosts and the
    /// string members default to empty, so a new instance renders as "()".
    /// </summary>
    public class VBAHostFunction
    {
        /// <summary>
        /// The category the function belongs to
        /// </summary>
        public VBAHostFunctionCategory Category { get; set; }

        /// <summary>
        /// A label naming the host application(s) the function originates from
        /// </summary>
        public string OriginLabel
        {
            get
            {
                // Zero (no host flag set) is treated like every host, so an unset or cleared value
                // still labels as "[Office]" rather than an empty "[]".
                if (OriginHost == VBAHostApplication.AllHosts || OriginHost == VBAHostApplication.None)
                {
                    return "[Office]";
                }

                // Names are added in a fixed order regardless of flag order, so Excel | Access
                // gives "[Access, Excel]". Flags outside these five add nothing.
                List<string> parts = new List<string>();
                if (OriginHost.HasFlag(VBAHostApplication.Access)) parts.Add("Access");
                if (OriginHost.HasFlag(VBAHostApplication.Excel)) parts.Add("Excel");
                if (OriginHost.HasFlag(VBAHostApplication.Word)) parts.Add("Word");
                if (OriginHost.HasFlag(VBAHostApplication.PowerPoint)) parts.Add("PowerPoint");
                if (OriginHost.HasFlag(VBAHostApplication.Outlook)) parts.Add("Outlook");
                return "[" + string.Join(", ", parts) + "]";
            }
        }

        /// <summary>
        /// Indicates where this function originates from. Assumed to apply to any host if not set
        /// </summary>
        public VBAHostApplication OriginHost { get; set; } = VBAHostApplication.AllHosts;

        /// <summary>
        /// The keyword/function described
        /// </summary>
        public string Keyword { get; set; } = String.Empty;

        /// <summary>
        /// The function description
        /// </summary>
        public string Description { get; set; } = String.Empty;

        /// <summary>
        /// The return type of the function
        /// </summary>
        public string ReturnType { get; set; } = String.Empty;

        /// <summary>
        /// The function's parameters
        /// </summary>
        public List<VBAFunctionParameter> Parameters { get; set; } = new List<VBAFunctionParameter>();

        /// <summary>
        /// An example of use
        /// </summary>
        public string Example { get; set; } = String.Empty;

        /// <summary>
        /// Retrieves a string describing the signature for the keyword.
        /// For example, "Keyword(param1, param2) As SomeType"
        /// </summary>
        public string GetSignature()
        {
            // Each parameter is rendered through its own ToString, so the parameter type controls
            // how it appears; no parameters gives "Keyword()".
            string paramSignature = string.Join(", ", Parameters);

            // An empty or null return type drops the " As" clause entirely, e.g. "Beep()" instead
            // of "Beep() As ".
            if (!string.IsNullOrEmpty(ReturnType))
            {
                return $"{this.Keyword}({paramSignature}) As {ReturnType}";
            }
            else
            {
                return $"{this.Keyword}({paramSignature})";
            }
        }

        /// <summary>
        /// Renders the keyword's type and contents as a string
        /// </summary>
        public override string ToString()
        {
            return GetSignature();
        }

    }
}
