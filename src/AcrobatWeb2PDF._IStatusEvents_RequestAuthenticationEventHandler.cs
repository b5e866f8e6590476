/*
 * Credentials handler, which must assign both the user name and the password.
 */
namespace AcrobatWeb2PDF
{
    public delegate void _IStatusEvents_RequestAuthenticationEventHandler(string bstrHost, string bstrRealm, out string pbstrUserName, out string pbstrPassword);
}
