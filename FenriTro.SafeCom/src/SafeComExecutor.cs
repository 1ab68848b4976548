/*
 * Runs a delegate and turns any exception into a fallback value or an error callback, so it does
 * not escape to the caller.
 */
using System;

namespace FenriTro.SafeCom
{
    /// <summary>
    /// Provides safe execution wrappers for COM operations.
    /// </summary>
    public static class SafeComExecutor
    {
        public static T Execute<T>(Func<T> action, T fallback)
        {
            try
            {
                // A null action returns the fallback, the same result as a failure.
                return action != null ? action() : fallback;
            }
            catch
            {
                return fallback;
            }
        }

        public static void Execute(Action action, Action<Exception> onError)
        {
            try
            {
                action?.Invoke();
            }
            catch (Exception ex)
            {
                // If onError is null, the exception is swallowed.
                onError?.Invoke(ex);
            }
        }
    }
}
