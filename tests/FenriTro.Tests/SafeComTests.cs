/*
 * Tests for the SafeCom layer: ComGuard's STA check and its count of open scopes, how
 * SafeVbe.IsComException sorts exceptions, and the names wrappers report to an ILeakTracker as
 * they are created and disposed. The scope and wrapper tests run their COM work on an STA thread
 * through MessageLoop.RunOnStaThread, and RecordingLeakTracker keeps the acquire and release calls
 * in order so the test can check both pairing and sequence.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using FenriTro.Diagnostics;
using FenriTro.SafeCom;
using FenriTro.SafeCom.Wrappers;
using VbeStandIn;
using Xunit;

namespace FenriTro.Tests
{
    public class SafeComTests
    {
        [Fact]
        public void ComGuard_RefusesMtaThread_AndCountsScopesOnSta()
        {
            var guard = new ComGuard(new Logger(System.IO.TextWriter.Null, LogLevel.Info, ownsWriter: false));

            // Called on the test thread, outside RunOnStaThread, EnterComScope throws and leaves
            // the count at zero.
            Assert.Throws<InvalidOperationException>(() => guard.EnterComScope());
            Assert.Equal(0, guard.ActiveScopes);

            MessageLoop.RunOnStaThread(_ =>
            {
                var outer = guard.EnterComScope();
                using (guard.EnterComScope())
                {
                    Assert.Equal(2, guard.ActiveScopes);
                }
                outer.Dispose();
                // Disposing the same scope twice must lower the count only once, so it ends at 0
                // rather than -1.
                outer.Dispose();
                Assert.Equal(0, guard.ActiveScopes);
            });
        }

        [Fact]
        public void IsComException_ClassifiesComCastAndBinderFailures_ThroughInvocationWrappers()
        {
            // A real binder failure is produced by calling a missing member through dynamic, so
            // the classifier sees the exception the runtime actually throws.
            Exception binderError;
            try
            {
                ((dynamic)new object()).NoSuchMember();
                throw new InvalidOperationException("unreachable");
            }
            catch (Exception ex)
            {
                binderError = ex;
            }

            Assert.True(SafeVbe.IsComException(new COMException("gone", unchecked((int)0x800A01A8))));
            Assert.True(SafeVbe.IsComException(new TargetInvocationException(new COMException("gone"))));
            Assert.True(SafeVbe.IsComException(new InvalidCastException()));
            Assert.True(SafeVbe.IsComException(binderError));
            // The thrown binder exception is classified as COM but a bare RuntimeBinderException
            // is not, so the check looks at more than the exception type.
            Assert.False(SafeVbe.IsComException(new RuntimeBinderException()));
            // The wrapper is unwrapped: a TargetInvocationException counts only when its inner
            // exception does.
            Assert.False(SafeVbe.IsComException(new TargetInvocationException(new ArgumentException())));
        }
        [Fact]
        public void Wrappers_AreTrackedUnderTheirOwnTypeName()
        {
            var tracked = new RecordingLeakTracker();
            MessageLoop.RunOnStaThread(_ =>
            {
                var guard = new ComGuard(new Logger(System.IO.TextWriter.Null, LogLevel.Info, ownsWriter: false));
                using var vbe = new SafeVbe(new VBE(), guard, tracked);
                using var projects = vbe.GetVBProjects(tracked);

                // A resource id starts with the wrapper's own type name and an underscore.
                Assert.StartsWith("SafeVbe_", vbe.ResourceId);
                Assert.StartsWith("SafeVBProjects_", projects.ResourceId);
            });

            // Wrappers are acquired outer first and, through the reverse disposal of using
            // declarations, released inner first.
            Assert.Equal(new[] { "+SafeVbe", "+SafeVBProjects", "-SafeVBProjects", "-SafeVbe" }, tracked.Events);
        }

        /// <summary>
        /// Records only the type name of each call, prefixed "+" for acquire and "-" for release,
        /// ignoring the resource id.
        /// </summary>
        private sealed class RecordingLeakTracker : ILeakTracker
        {
            public System.Collections.Generic.List<string> Events { get; } = new System.Collections.Generic.List<string>();

            public void TrackAcquire(string typeName, string resourceId) => Events.Add("+" + typeName);

            public void TrackRelease(string typeName, string resourceId) => Events.Add("-" + typeName);
        }
    }
}
