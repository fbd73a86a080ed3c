/*
 * Values start at 1, so default(TOKEN_TYPE), which is zero, names no member.
 */
namespace NordeTia.Utils
{
    enum TOKEN_TYPE
    {
        TokenPrimary = 1,
        TokenImpersonation = 2
    }
}
