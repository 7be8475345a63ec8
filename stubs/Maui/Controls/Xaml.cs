// Stand-in for Microsoft.Maui.Controls.Xaml's XamlFilePathAttribute, XamlCompilationAttribute and
// XamlCompilationOptions: attributes that only mark classes.
using System;

namespace Microsoft.Maui.Controls.Xaml
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class XamlFilePathAttribute : Attribute
    {
        public XamlFilePathAttribute(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; }
    }

    [AttributeUsage(AttributeTargets.Module | AttributeTargets.Assembly | AttributeTargets.Class, Inherited = false)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
        {
            XamlCompilationOptions = xamlCompilationOptions;
        }

        public XamlCompilationOptions XamlCompilationOptions { get; }
    }

    /// <summary>
    /// Only Compile is defined in this stub; MAUI's enum also has Skip, with the value 1.
    /// </summary>
    [Flags]
    public enum XamlCompilationOptions
    {
        Compile = 2,
    }
}
