// Stand-in for LicProtector.LPStatusEXE313 (result codes of the LicProtector 3.13 COM server); 0 is success.
// The real numbers of the named codes are not known here; the program compares only with these names, 0 and 3009..3018.
namespace LicProtector
{
    public enum LPStatusEXE313
    {
        lpInvalidInstCode = 1,
        lpKeyAlreadyUsed = 2,
        lpWebserviceError = 3
    }
}
