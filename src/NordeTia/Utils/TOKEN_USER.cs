/*
 * Wraps one SID_AND_ATTRIBUTES, matching the Win32 TOKEN_USER layout.
 */
namespace NordeTia.Utils
{
    struct TOKEN_USER
    {
        public SID_AND_ATTRIBUTES User;
    }
}
