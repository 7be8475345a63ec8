// Stand-in for .NET MAUI's XAML compiler: maps XAML element names (xmlns URI + local name, x:TypeArguments)
// to fully qualified C# type names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace XamlGenerator
{
    internal static class XamlTypeResolver
    {
        public const string MauiUri = "http://schemas.microsoft.com/dotnet/2021/maui";
        public const string FormsUri = "http://xamarin.com/schemas/2014/forms";
        public const string ControlsNamespace = "Microsoft.Maui.Controls";

        // The MAUI xmlns also covers Microsoft.Maui.Graphics.
        private static readonly Dictionary<string, string> s_mauiOtherNamespaces = new Dictionary<string, string>
        {
            { "Color", "Microsoft.Maui.Graphics" },
        };

        // x: intrinsic types.
        private static readonly Dictionary<string, string> s_intrinsics = new Dictionary<string, string>
        {
            { "Object", "object" },
            { "String", "string" },
            { "Boolean", "bool" },
            { "Char", "char" },
            { "Byte", "byte" },
            { "Int16", "short" },
            { "Int32", "int" },
            { "Int64", "long" },
            { "Single", "float" },
            { "Double", "double" },
            { "Decimal", "decimal" },
            { "TimeSpan", "global::System.TimeSpan" },
            { "Uri", "global::System.Uri" },
        };

        public static bool IsMaui(XNamespace ns)
        {
            return ns.NamespaceName == MauiUri || ns.NamespaceName == FormsUri;
        }

        public static bool IsPropertyElement(XElement element)
        {
            return element.Name.LocalName.IndexOf('.') >= 0;
        }

        public static bool IsMaui(XElement element, string localName)
        {
            return IsMaui(element.Name.Namespace) && element.Name.LocalName == localName;
        }

        // The C# namespace an xmlns URI stands for, or null.
        public static string ClrNamespace(string uri)
        {
            // Both URIs map only to Microsoft.Maui.Controls here, with Color as the one exception;
            // MAUI's xmlns definitions also cover namespaces such as
            // Microsoft.Maui.Controls.Shapes and Microsoft.Maui.Graphics, so names from them
            // resolve too.
            if (uri == MauiUri || uri == FormsUri)
            {
                return ControlsNamespace;
            }
            if (uri.StartsWith("clr-namespace:", StringComparison.Ordinal))
            {
                string rest = uri.Substring("clr-namespace:".Length);
                // Any ;assembly= part is dropped and the type is named by namespace alone; MAUI
                // uses that part to find the type in the named assembly.
                int semi = rest.IndexOf(';');
                return (semi >= 0 ? rest.Substring(0, semi) : rest).Trim();
            }
            if (uri.StartsWith("using:", StringComparison.Ordinal))
            {
                return uri.Substring("using:".Length).Trim();
            }
            return null;
        }

        // The type of an element (with x:TypeArguments), or null for x: directives and unknown namespaces.
        public static string ElementType(XElement element)
        {
            string name = TypeName(element.Name);
            if (name == null)
            {
                return null;
            }
            XAttribute typeArgs = element.Attribute(XamlFile.X + "TypeArguments");
            if (typeArgs == null)
            {
                return name;
            }
            string args = TypeArguments(typeArgs.Value, element);
            return args == null ? null : name + "<" + args + ">";
        }

        // "x:Boolean" or "x:String, local:Foo" as C# type arguments.
        public static string TypeArguments(string value, XElement scope)
        {
            var names = new List<string>();
            foreach (string part in value.Split(','))
            {
                string type = PrefixedType(part.Trim(), scope);
                if (type == null)
                {
                    return null;
                }
                names.Add(type);
            }
            return string.Join(", ", names);
        }

        // "Label", "llc:NavBar" or "{x:Type Label}" in the scope of an element.
        public static string PrefixedType(string value, XElement scope)
        {
            string text = value.Trim();
            if (text.StartsWith("{", StringComparison.Ordinal) && text.EndsWith("}", StringComparison.Ordinal))
            {
                text = text.Substring(1, text.Length - 2).Trim();
                string[] words = text.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length != 2 || (words[0] != "x:Type" && words[0] != "Type"))
                {
                    return null;
                }
                text = words[1].Trim();
                if (text.StartsWith("TypeName=", StringComparison.Ordinal))
                {
                    text = text.Substring("TypeName=".Length).Trim();
                }
            }
            int colon = text.IndexOf(':');
            string prefix = colon >= 0 ? text.Substring(0, colon) : null;
            string local = colon >= 0 ? text.Substring(colon + 1) : text;
            XNamespace ns = prefix == null ? scope.GetDefaultNamespace() : scope.GetNamespaceOfPrefix(prefix);
            if (ns == null || local.Length == 0)
            {
                return null;
            }
            return TypeName(ns + local);
        }

        private static string TypeName(XName name)
        {
            string uri = name.NamespaceName;
            string local = name.LocalName;
            if (uri == XamlFile.X.NamespaceName)
            {
                string intrinsic;
                return s_intrinsics.TryGetValue(local, out intrinsic) ? intrinsic : null;
            }
            string clrNamespace = ClrNamespace(uri);
            if (clrNamespace == null || !local.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                return null;
            }
            string other;
            if (IsMaui(name.Namespace) && s_mauiOtherNamespaces.TryGetValue(local, out other))
            {
                clrNamespace = other;
            }
            return "global::" + (clrNamespace.Length > 0 ? clrNamespace + "." : "") + local;
        }

        public static bool IsIntrinsic(XElement element, string localName)
        {
            return element.Name.Namespace == XamlFile.X && element.Name.LocalName == localName;
        }

        public static bool IsXNamespace(XElement element)
        {
            return element.Name.Namespace == XamlFile.X;
        }
    }
}
