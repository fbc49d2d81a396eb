/*
 * Checks MAeroSignInterface against a fresh temporary folder holding a.dds and b.bgl. Signing
 * writes aeroSign.sig listing both files, encrypting writes .enc copies that decrypting turns back
 * into the originals, and empty or null arguments make the calls return false.
 */
using System.IO;

using Xunit;

namespace aeroData.Tests
{
    public class MAeroSignInterfaceTests : TempFolder
    {
        readonly MAeroSignInterface m_signInterface = new MAeroSignInterface();

        /// <summary>
        /// Builds the path of a file inside this test's own folder; each test instance gets a new
        /// folder from TempFolder.
        /// </summary>
        string InFolder(string in_strName)
        {
            return Path.Combine(m_strFolder, in_strName);
        }

        [Fact]
        public void SignDirFilesListsBothFilesAndReadSignDirFilesReadsThem()
        {
            Assert.True(m_signInterface.SignDirFiles(m_strFolder, "pilot@example.org", "KEY-1234"));

            // The first line of the signature file is the e-mail, and each listed file starts a
            // line with its name followed by a space.
            string[] lines = File.ReadAllLines(InFolder("aeroSign.sig"));
            Assert.Equal("pilot@example.org", lines[0]);
            Assert.Contains(lines, line => line.StartsWith("a.dds "));
            Assert.Contains(lines, line => line.StartsWith("b.bgl "));
            Assert.True(m_signInterface.ReadSignDirFiles(m_strFolder));
        }

        [Fact]
        public void EncryptDirFilesAndDecryptDirFilesGiveTheFilesBack()
        {
            byte[] a = File.ReadAllBytes(InFolder("a.dds"));
            byte[] b = File.ReadAllBytes(InFolder("b.bgl"));

            Assert.True(m_signInterface.EncryptDirFiles(m_strFolder));
            Assert.NotEqual(a, File.ReadAllBytes(InFolder("a.dds.enc")));
            Assert.NotEqual(b, File.ReadAllBytes(InFolder("b.bgl.enc")));

            // The plain files are deleted first, so the equality checks below can only pass if
            // DecryptDirFiles rebuilt them from the .enc files.
            File.Delete(InFolder("a.dds"));
            File.Delete(InFolder("b.bgl"));
            Assert.True(m_signInterface.DecryptDirFiles(m_strFolder));
            Assert.Equal(a, File.ReadAllBytes(InFolder("a.dds")));
            Assert.Equal(b, File.ReadAllBytes(InFolder("b.bgl")));
        }

        [Fact]
        public void CallsWithoutFolderEMailOrKeyAreFalse()
        {
            Assert.False(m_signInterface.SignDirFiles("", "pilot@example.org", "KEY-1234"));
            Assert.False(m_signInterface.SignDirFiles(m_strFolder, "", "KEY-1234"));
            Assert.False(m_signInterface.SignDirFiles(m_strFolder, "pilot@example.org", ""));
            Assert.False(m_signInterface.EncryptDirFiles(""));
            Assert.False(m_signInterface.EncryptDirFiles(null));
            Assert.False(m_signInterface.DecryptDirFiles(""));
            Assert.False(m_signInterface.DecryptDirFiles(null));
        }
    }
}
