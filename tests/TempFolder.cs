using System;
using System.IO;

namespace aeroData.Tests
{
    /// <summary>
    /// A temporary folder holding two small files, deleted with the test class.
    /// </summary>
    public class TempFolder : IDisposable
    {
        protected readonly string m_strFolder = Path.Combine(Path.GetTempPath(), "aero-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(m_strFolder);
            File.WriteAllText(Path.Combine(m_strFolder, "a.dds"), "texture a");
            File.WriteAllBytes(Path.Combine(m_strFolder, "b.bgl"), new byte[] { 0, 1, 2, 250, 255 });
        }

        public void Dispose()
        {
            Directory.Delete(m_strFolder, true);
        }
    }
}
