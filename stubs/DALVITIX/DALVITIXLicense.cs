// Stand-in for the maker's DALVITIX licence check, which cannot be had: it always refuses, so
// Fiskal runs in demo mode only.
namespace DALVITIX
{
    public static class DALVITIXLicense
    {
        public static bool HaveValidLicense()
        {
            return false;
        }
    }
}
