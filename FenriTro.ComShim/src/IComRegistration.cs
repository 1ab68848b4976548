/*
 * Declares a contract to register and unregister a component, report whether it is registered, and
 * say whether its keys go per user or per machine.
 */
namespace FenriTro.ComShim
{
    /// <summary>Where the registration keys are written.</summary>
    public enum RegistrationMode
    {
        PerUser,
        PerMachine
    }

    public interface IComRegistration
    {
        RegistrationMode Mode { get; }

        bool IsRegistered { get; }

        void Register();

        void Unregister();
    }
}
