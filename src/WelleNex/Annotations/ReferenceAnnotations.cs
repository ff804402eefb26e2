using System;

namespace WelleNex.Annotations
{
    ///<summary>
    /// Indicates that the value of the marked element could never be null.
    ///</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class NotNullAttribute : Attribute
    {
    }

    ///<summary>
    /// Indicates that the marked symbol is used implicitly (e.g. via reflection or data binding), so it is not reported as unused.
    ///</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }

    ///<summary>
    /// Indicates that a parameter or method refers to a file or folder path; base of the ASP.NET MVC path attributes.
    ///</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public class PathReferenceAttribute : Attribute
    {
        public PathReferenceAttribute()
        {
        }

        public PathReferenceAttribute([NotNull] string basePath)
        {
            BasePath = basePath;
        }

        [NotNull]
        public string BasePath { get; private set; }
    }
}
