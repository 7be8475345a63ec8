// Stand-in for Mono.Android's Java.IO.File (a path; Mkdirs creates it as a folder) and Java.IO.FileWriter (writes text to that file).
using System.IO;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        private readonly string m_path;

        public File(string pathname)
        {
            m_path = pathname;
        }

        public string Path => m_path;

        public string AbsolutePath => System.IO.Path.GetFullPath(m_path);

        /// <summary>
        /// Uses the absolute path: a bare name yields its folder; Java returns null.
        /// </summary>
        public File ParentFile => System.IO.Path.GetDirectoryName(AbsolutePath) is string parent ? new File(parent) : null;

        public bool Mkdirs()
        {
            if (Directory.Exists(m_path))
                return false;
            // Failure throws here; Java's mkdirs returns false.
            Directory.CreateDirectory(m_path);
            return true;
        }
    }

    public class FileWriter : Java.Lang.Object
    {
        private StreamWriter m_writer;

        public FileWriter(File file)
        {
            m_writer = new StreamWriter(file.AbsolutePath, false);
        }

        public void Write(string str)
        {
            m_writer.Write(str);
        }

        public void Flush()
        {
            m_writer.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_writer != null)
            {
                m_writer.Dispose();
                m_writer = null;
            }
            base.Dispose(disposing);
        }
    }
}
