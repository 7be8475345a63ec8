// Stand-in for .NET MAUI's XAML compiler: one .xaml AdditionalFile, parsed (or the reason it could not be).
using System;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;

namespace XamlGenerator
{
    internal sealed class XamlFile
    {
        public static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";

        public string Path { get; private set; }

        public string FullPath { get; private set; }

        public XElement Root { get; private set; }

        public string ClassName { get; private set; }

        public string Error { get; private set; }

        private int m_errorLine;
        private int m_errorColumn;

        public static XamlFile Load(AdditionalText text, CancellationToken ct)
        {
            var file = new XamlFile { Path = text.Path, FullPath = Normalize(text.Path) };
            SourceText content = text.GetText(ct);
            if (content == null)
            {
                file.Error = "the file cannot be read";
                return file;
            }
            try
            {
                XDocument doc = XDocument.Parse(content.ToString(), LoadOptions.SetLineInfo);
                file.Root = doc.Root;
                XAttribute cls = doc.Root.Attribute(X + "Class");
                if (cls != null)
                {
                    file.ClassName = cls.Value.Trim();
                }
            }
            catch (XmlException ex)
            {
                file.Error = ex.Message;
                file.m_errorLine = ex.LineNumber;
                file.m_errorColumn = ex.LinePosition;
            }
            return file;
        }

        public Location ErrorLocation()
        {
            return At(m_errorLine, m_errorColumn);
        }

        public Location At(XObject node)
        {
            var info = node as IXmlLineInfo;
            return info != null && info.HasLineInfo() ? At(info.LineNumber, info.LinePosition) : At(0, 0);
        }

        private Location At(int line, int column)
        {
            var position = new LinePosition(Math.Max(line - 1, 0), Math.Max(column - 1, 0));
            return Location.Create(Path, new TextSpan(0, 0), new LinePositionSpan(position, position));
        }

        // Forward slashes, "." and ".." folded, so paths from different items compare equal.
        public static string Normalize(string path)
        {
            string p = path.Replace('\\', '/');
            bool rooted = p.StartsWith("/", StringComparison.Ordinal);
            var parts = new System.Collections.Generic.List<string>();
            foreach (string part in p.Split('/'))
            {
                if (part.Length == 0 || part == ".")
                {
                    continue;
                }
                if (part == ".." && parts.Count > 0 && parts[parts.Count - 1] != "..")
                {
                    parts.RemoveAt(parts.Count - 1);
                    continue;
                }
                parts.Add(part);
            }
            return (rooted ? "/" : "") + string.Join("/", parts);
        }
    }
}
