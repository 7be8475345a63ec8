// Stand-in for .NET MAUI's XAML compiler (the XAML source generator of Microsoft.Maui.Controls): for each .xaml
// AdditionalFile whose root has x:Class it emits the partial class with its base type, a field per x:Name,
// InitializeComponent() (creates the named elements and the elements between them and the root, registers the names,
// sets each one's Parent and applies their plain {Binding} attributes; fills the root's Resources) and a reference to
// every element type. No other property values, no events or layout.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;

namespace XamlGenerator
{
    [Generator(LanguageNames.CSharp)]
    public sealed class XamlSourceGenerator : IIncrementalGenerator
    {
        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            IncrementalValueProvider<ImmutableArray<XamlFile>> files = context.AdditionalTextsProvider
                .Where(text => text.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
                .Select((text, ct) => XamlFile.Load(text, ct))
                .Collect();

            IncrementalValueProvider<string> projectDir = context.AnalyzerConfigOptionsProvider
                .Select((options, ct) =>
                {
                    string dir;
                    return options.GlobalOptions.TryGetValue("build_property.projectdir", out dir) ? dir : null;
                });

            context.RegisterSourceOutput(files.Combine(projectDir).Combine(context.CompilationProvider),
                (spc, input) => Execute(spc, input.Left.Left, input.Left.Right, input.Right));
        }

        private static void Execute(SourceProductionContext context, ImmutableArray<XamlFile> files, string projectDir,
            Compilation compilation)
        {
            var byPath = new Dictionary<string, XamlFile>(StringComparer.OrdinalIgnoreCase);
            foreach (XamlFile file in files)
            {
                byPath[file.FullPath] = file;
            }

            var hintNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (XamlFile file in files.OrderBy(f => f.Path, StringComparer.Ordinal))
            {
                context.CancellationToken.ThrowIfCancellationRequested();
                if (file.Error != null)
                {
                    context.ReportDiagnostic(Diagnostic.Create(Diagnostics.CannotParse, file.ErrorLocation(), file.Path, file.Error));
                    continue;
                }
                if (file.ClassName == null)
                {
                    continue;
                }

                var writer = new XamlClassWriter(file, byPath, projectDir, context.ReportDiagnostic, compilation);
                string rootName = writer.RootName;
                bool rootNameUsed = rootName != null && CodeBehindUses(compilation, file.ClassName, rootName, context.CancellationToken);
                string source = writer.Write(rootNameUsed);

                context.AddSource(HintName(file.Path, projectDir, hintNames), SourceText.From(source, System.Text.Encoding.UTF8));
            }
        }

        // True when the code-behind of the class mentions the name and declares no member of that name itself.
        private static bool CodeBehindUses(Compilation compilation, string className, string name, CancellationToken ct)
        {
            INamedTypeSymbol type = compilation.GetTypeByMetadataName(className);
            if (type == null || type.GetMembers(name).Length > 0)
            {
                return false;
            }
            foreach (SyntaxReference reference in type.DeclaringSyntaxReferences)
            {
                SyntaxNode node = reference.GetSyntax(ct);
                if (node.DescendantNodes().OfType<IdentifierNameSyntax>().Any(id => id.Identifier.ValueText == name))
                {
                    return true;
                }
            }
            return false;
        }

        private static string HintName(string path, string projectDir, HashSet<string> used)
        {
            string full = XamlFile.Normalize(path);
            string name = System.IO.Path.GetFileName(full);
            if (!string.IsNullOrEmpty(projectDir))
            {
                string dir = XamlFile.Normalize(projectDir).TrimEnd('/') + "/";
                if (full.StartsWith(dir, StringComparison.OrdinalIgnoreCase))
                {
                    name = full.Substring(dir.Length);
                }
            }
            var chars = name.Select(c => char.IsLetterOrDigit(c) || c == '.' || c == '_' || c == '-' || c == '/' ? c : '_').ToArray();
            string baseName = new string(chars);
            string hint = baseName + ".g.cs";
            for (int i = 2; !used.Add(hint); i++)
            {
                hint = baseName + "." + i + ".g.cs";
            }
            return hint;
        }
    }

    internal static class Diagnostics
    {
        private const string Category = "XamlGenerator";

        /// <summary>
        /// Unparseable XAML is only a warning in this stub and its class is not emitted; in MAUI
        /// malformed XAML fails the build with an error.
        /// </summary>
        public static readonly DiagnosticDescriptor CannotParse = new DiagnosticDescriptor(
            "XG0001", "XAML file cannot be parsed", "'{0}' cannot be parsed: {1}", Category, DiagnosticSeverity.Warning, true);

        /// <summary>
        /// Elements whose namespace is unknown are skipped with a warning here; MAUI reports a type
        /// it can't resolve as a build error.
        /// </summary>
        public static readonly DiagnosticDescriptor UnknownNamespace = new DiagnosticDescriptor(
            "XG0002", "Unknown XAML element namespace", "'{0}': element '{1}' is in namespace '{2}', which maps to no CLR namespace; it is skipped",
            Category, DiagnosticSeverity.Warning, true);

        public static readonly DiagnosticDescriptor SourceNotFound = new DiagnosticDescriptor(
            "XG0003", "ResourceDictionary Source not found", "'{0}': ResourceDictionary Source '{1}' is not among the .xaml AdditionalFiles; it is not merged",
            Category, DiagnosticSeverity.Warning, true);

        public static readonly DiagnosticDescriptor BadResource = new DiagnosticDescriptor(
            "XG0004", "Resource entry cannot be created", "'{0}': resource '{1}' is skipped: {2}",
            Category, DiagnosticSeverity.Warning, true);
    }
}
