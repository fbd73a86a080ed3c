namespace NordeTia.Utils
{
    enum TOKEN_INFORMATION_CLASS
    {
        TokenUser = 1
    }
}
