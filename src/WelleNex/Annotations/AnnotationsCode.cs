using System;
using System.Linq.Expressions;
using System.Windows;

namespace WelleNex.Annotations
{
    #region Code-Analyse
    ///<summary>
    /// Marks a parameter whose value is the name of a parameter of the calling method.
    ///</summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
        public InvokerParameterNameAttribute()
        {
        }
    }

    ///<summary>
    /// Indicates that the parameter value is a format string (like string.Format)
    /// where the runtime arguments are passed in the parameter after the format string.
    ///</summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        public StringFormatMethodAttribute(string formatParameterName)
        {
            FormatParameterName = formatParameterName;
        }

        public string FormatParameterName { get; private set; }
    }

    ///<summary>
    /// Indicates that the parameter, field or property contains natural language text that should be localized.
    ///</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        public LocalizationRequiredAttribute() : this(true)
        {
        }

        public LocalizationRequiredAttribute(bool required)
        {
            Required = required;
        }

        public bool Required { get; private set; }
    }

    ///<summary>
    /// Indicates that the marked type must be inherited from the given type.
    ///</summary>
    [BaseTypeRequired(typeof(Attribute))]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            BaseType = baseType;
        }

        [NotNull]
        public Type BaseType { get; private set; }
    }

    ///<summary>
    /// Marks a parameter that is used only during the call of the marked method.
    ///</summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InstantHandleAttribute : Attribute
    {
        public InstantHandleAttribute()
        { }
    }

    ///<summary>
    /// Marks a method as free of side effects.
    ///</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute
    {
        public PureAttribute()
        { }
    }
    #endregion

    #region ASP.NET MVC
    ///<summary>
    /// ASP.NET MVC attribute. Marks a method or parameter that refers to a partial view.
    ///</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute
    {
        public AspMvcPartialViewAttribute()
        {}
    }

    ///<summary>
    /// ASP.NET MVC attribute. Marks a method or parameter that refers to a view.
    ///</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewAttribute : PathReferenceAttribute
    {
        public AspMvcViewAttribute()
        {
        }
    }

    ///<summary>
    /// ASP.NET MVC attribute. Marks a parameter that refers to a master page.
    ///</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute
    {
        public AspMvcMasterAttribute()
        {
        }
    }

    ///<summary>
    /// ASP.NET MVC attribute. Marks a parameter that refers to a model type.
    ///</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute
    {
        public AspMvcModelTypeAttribute()
        {
        }
    }

    ///<summary>
    /// ASP.NET MVC attribute. Marks a property or parameter that refers to an action selector.
    ///</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class AspMvcActionSelectorAttribute : Attribute
    {
        public AspMvcActionSelectorAttribute()
        {
        }
    }

    ///<summary>
    /// ASP.NET MVC attribute. Marks a parameter that refers to a display template.
    ///</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcDisplayTemplateAttribute : Attribute
    {
        public AspMvcDisplayTemplateAttribute()
        {
        }
    }

    ///<summary>
    /// ASP.NET MVC attribute. Marks a parameter that refers to an editor template.
    ///</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute
    {
        public AspMvcEditorTemplateAttribute()
        {
        }
    }

    ///<summary>
    /// ASP.NET MVC attribute. Marks a parameter that refers to a template.
    ///</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute
    {
        public AspMvcTemplateAttribute()
        {
        }
    }

    ///<summary>
    /// Razor attribute. Marks a method or parameter that refers to a section.
    ///</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute
    {
        public RazorSectionAttribute()
        {
        }
    }

    ///<summary>
    /// ASP.NET MVC attribute. Suppresses view errors for the marked class or method.
    ///</summary>
    ///<example><code>
    ///[AspMvcSupressViewError]
    ///public ActionResult Foo () {}
    ///</code>
    ///</example>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class AspMvcSupressViewErrorAttribute : Attribute
    {
        public AspMvcSupressViewErrorAttribute()
        {
        }
    }
    #endregion
}
