using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// Represents a built-in VBA object type with its properties and methods.
    /// </summary>
    public class VBAObjectType
    {
        /// <summary>
        /// The name of the object type (e.g., "Application", "Workbook", "Range").
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// A short human-readable description of the object type.
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// The VBA type library this object lives in (e.g., "VBA", "Excel").
        /// </summary>
        public string Library { get; set; } = "VBA";

        /// <summary>
        /// True when the object is only available through a project reference
        /// to an additional library.
        /// </summary>
        public bool RequiresReference { get; set; }

        /// <summary>
        /// The properties and methods exposed by this object type.
        /// </summary>
        public List<VBAObjectMember> Members { get; set; } = new List<VBAObjectMember>();

        /// <summary>
        /// Gets the member with the specified name (case-insensitive).
        /// </summary>
        /// <param name="name">The member name to look up.</param>
        /// <returns>The matching member, or null if it does not exist.</returns>
        public VBAObjectMember GetMember(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            // The match ignores case, as VBA identifiers do, and returns the first match, so a
            // name listed twice resolves to its earlier entry. A null member name would throw
            // here.
            return this.Members.FirstOrDefault(m => m.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // The count reflects the Members list at the time of the call.
            return $"{this.Name} ({this.Members.Count} members)";
        }
    }
}
