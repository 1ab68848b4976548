/*
 * Supplies the Excel variant of the shared VBE host adapter: the constructor tags the base with
 * HostType.Excel, and ExtractVbe reads the VBE property late-bound from the Application object it
 * receives.
 */
using System;
using FenriTro.Diagnostics;
using FenriTro.HostIntegration;
using FenriTro.SafeCom;

namespace FenriTro.HostIntegration.Adapters
{
    /// <summary>
    /// Host adapter for Microsoft Excel.
    /// VBE is obtained from Application.VBE.
    /// </summary>
    public sealed class ExcelHostAdapter : VbeHostAdapterBase
    {
        public ExcelHostAdapter(IComGuard comGuard, ILeakTracker leakTracker, ILogger logger, IBeepInterceptor? beepInterceptor = null)
            : base(HostType.Excel, comGuard, leakTracker, logger, beepInterceptor)
        {
        }

        protected override object? ExtractVbe(object? application)
        {
            try
            {
                // Resolved at run time through dynamic, so a null application or a denied property
                // read both end in the catch below.
                return ((dynamic)application!).VBE;
            }
            catch (Exception ex)
            {
                // The original exception is kept as inner exception, and Operation names the step
                // that failed.
                throw new ComAccessException(
                    "Failed to extract VBE from Excel.Application. " +
                    "Ensure 'Trust access to the VBA project object model' is enabled.", ex)
                {
                    Operation = "ExtractVbe"
                };
            }
        }
    }
}
