namespace LanneVel.Core
{
    /// <summary>
    /// Represents the option settings declared in a module's header
    /// region (before the first Sub/Function/Property declaration).
    /// </summary>
    public class VBAModuleOptionsInfo
    {
        /// <summary>
        /// True when <c>Option Explicit</c> is present in the module header.
        /// </summary>
        public bool HasOptionExplicit { get; set; }

        /// <summary>
        /// The configured <c>Option Compare</c> mode.
        /// </summary>
        public VBAOptionCompareMode OptionCompare { get; set; }

        /// <summary>
        /// True when <c>Option Base</c> is present in the module header.
        /// </summary>
        public bool HasOptionBase { get; set; }

        /// <summary>
        /// The configured <c>Option Base</c> value (0 or 1) when
        /// <see cref="HasOptionBase"/> is true.
        /// </summary>
        public int OptionBaseValue { get; set; }

        /// <summary>
        /// True when <c>Option Private Module</c> is present, restricting
        /// visibility of all module members to the current VB project.
        /// </summary>
        public bool HasOptionPrivateModule { get; set; }
    }
}
