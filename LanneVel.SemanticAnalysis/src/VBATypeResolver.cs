using System;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Turns type text as the symbol listener records it ("Long", "String(10)", "Customer",
    /// "Excel.Range", a ProgID) into a <see cref="VBAType"/>. Never returns null: text that names
    /// nothing known resolves to <see cref="VBAUnknownType"/>.
    /// </summary>
    public static class VBATypeResolver
    {
        /// <summary>
        /// Lookup order: empty text (no As clause) is Variant; array text; primitives; the
        /// project's Types, Enums and class modules; the host object catalog.
        /// Without a module scope only Public project types are candidates.
        /// </summary>
        public static VBAType Resolve(string typeText, VBAProjectScope projectScope = null, VBAModuleScope moduleScope = null)
        {
            string text = typeText?.Trim();
            if (string.IsNullOrEmpty(text))
                return VBAPrimitiveType.Variant;

            // "Long()", "String(10)" or "Long(1To3,1To3)": the element type before the first
            // parenthesis, one dimension per top-level comma in the bounds.
            int paren = text.IndexOf('(');
            if (paren > 0 && text.EndsWith(")", StringComparison.Ordinal))
            {
                VBAType elementType = Resolve(text.Substring(0, paren), projectScope, moduleScope);
                return new VBAArrayType(elementType, CountDimensions(text.Substring(paren + 1, text.Length - paren - 2)));
            }

            if (VBAPrimitiveType.TryGetByName(text, out VBAPrimitiveType primitive))
                return primitive;
            // TryGetByName leaves these two out.
            if (text.Equals("LongPtr", StringComparison.OrdinalIgnoreCase))
                return VBAPrimitiveType.LongPtr;
            if (text.Equals("Decimal", StringComparison.OrdinalIgnoreCase))
                return VBAPrimitiveType.Decimal;

            // Project types shadow host types of the same name, as in VBA.
            if (projectScope != null)
            {
                VBAType projectType = moduleScope != null
                    ? projectScope.FindType(text, moduleScope)
                    : projectScope.FindPublicType(text);
                if (projectType != null)
                    return projectType;
            }

            // Qualified host types and ProgIDs ("Excel.Range", "Scripting.Dictionary").
            VBAObjectType catalogType = VBAObjectMemberCatalog.Instance.GetObjectType(text);
            return catalogType != null ? new VBAComObjectType(catalogType) : (VBAType)VBAUnknownType.Instance;
        }

        private static int CountDimensions(string bounds)
        {
            // Commas inside nested calls, as in "UBound(a,1)", do not start a dimension.
            int depth = 0;
            int dimensions = 1;
            foreach (char c in bounds)
            {
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0) dimensions++;
            }
            return dimensions;
        }
    }
}
