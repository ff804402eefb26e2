/*
 * Holds the vendor's contact e-mail and homepage constants for each country variant shown in the
 * bottom bar.
 */
namespace WelleNex
{
    /// <summary>
    ///     Adressen des Herstellers, wie sie die untere Leiste je nach Land zeigt
    /// </summary>
    public static class PublicConst
    {
        public const string StandardEmailDe = "office@vendor.example";
        public const string StandardEmailAt = "office@vendor.example";
        public const string StandardEmailCh = "office@vendor.example";
        public const string StandardEmailCom = "office@vendor.example";

        /// <summary>
        /// Only this homepage includes a scheme; the per-country ones below are bare host names.
        /// Because these are const, assemblies that use them must be rebuilt after a change.
        /// </summary>
        public const string StandardHomepage = "http://www.vendor.example";
        public const string StandardHomepageDe = "www.vendor.example";
        public const string StandardHomepageAt = "www.vendor.example";
        public const string StandardHomepageCh = "www.vendor.example";
        public const string StandardHomepageCom = "www.vendor.example";
    }
}
