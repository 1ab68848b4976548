using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// Represents a property or method on a VBA object type.
    /// </summary>
    public class VBAObjectMember
    {
        /// <summary>
        /// The name of the member as it appears in code.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Whether the member is a property or a method.
        /// </summary>
        public VBAObjectMemberKind Kind { get; set; }

        /// <summary>
        /// A short human-readable description of the member.
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// The return type of the member, if any.
        /// </summary>
        public string ReturnType { get; set; } = string.Empty;

        /// <summary>
        /// The parameters declared for this member signature. Empty signatures
        /// (methods with no args, properties) leave this list empty.
        /// </summary>
        public List<VBAFunctionParameter> Parameters { get; set; } = new List<VBAFunctionParameter>();

        /// <summary>
        /// A short VBA snippet showing typical usage.
        /// </summary>
        public string Example { get; set; } = string.Empty;

        /// <summary>
        /// Returns the full signature of the member, e.g. <c>Range(Cell1, Cell2) As Range</c>
        /// or <c>Value</c> for a property.
        /// </summary>
        public string GetSignature()
        {
            if (Kind == VBAObjectMemberKind.Property)
            {
                // A property shows as Name or as "Name As Type", never with parentheses, even when
                // it has parameters.
                return string.IsNullOrEmpty(ReturnType) ? Name : $"{Name} As {ReturnType}";
            }

            // Parameters are joined through their ToString results, so the listed text depends on
            // how VBAFunctionParameter formats itself. A method with no parameters shows as
            // "Name()".
            string paramList = string.Join(", ", this.Parameters);
            return string.IsNullOrEmpty(ReturnType) ? $"{Name}({paramList})" : $"{Name}({paramList}) As {ReturnType}";
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return this.GetSignature();
        }
    }
}
