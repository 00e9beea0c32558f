// Stand-in for the account SDK's sign-in types; the sign-in service itself is not rebuilt.
namespace Nokia.Noa.Sdk.Interface
{
    using System;

    public interface IAccount
    {
    }

    public class SignInEventArgs : EventArgs
    {
    }

    public class SignOutEventArgs : EventArgs
    {
    }
}
