/*
 * Checks MAeroStyleInterface over a ShopModel whose log sits in the test's temporary folder, so
 * each test starts without a log file. The tests cover refused style checks, the per-article local
 * code with its three logged steps, and InitStyle.
 */
using System.IO;
using System.Linq;

using aeroData.DataModel;
using Xunit;

namespace aeroData.Tests
{
    public class MAeroStyleInterfaceTests : TempFolder
    {
        readonly string m_strLogFile;
        readonly MAeroStyleInterface m_styleInterface;

        public MAeroStyleInterfaceTests()
        {
            m_strLogFile = Path.Combine(m_strFolder, "aero.log");
            m_styleInterface = new MAeroStyleInterface(new ShopModel(m_strLogFile));
        }

        [Fact]
        public void CheckStyleAndCheckStyle2RefuseTheProduct()
        {
            Assert.False(m_styleInterface.CheckStyle("Product", "A-100"));
            Assert.False(m_styleInterface.CheckStyle2("Product", "A-100"));
            Assert.False(m_styleInterface.IsStyle);
        }

        [Theory]
        [InlineData("")]
        [InlineData(null)]
        public void CheckStyleWithoutArticleNumberIsFalse(string in_strArticleNumber)
        {
            Assert.False(m_styleInterface.CheckStyle("Product", in_strArticleNumber));
            Assert.False(m_styleInterface.IsStyle);
        }

        [Fact]
        public void CreateLocalStyleGivesEachArticleItsCodeAndLogsThreeSteps()
        {
            m_styleInterface.CreateLocalStyle("A-100");
            string strFirst = m_styleInterface.LocalStyle;
            m_styleInterface.CreateLocalStyle("A-200");

            // strFirst is kept because the second call replaces LocalStyle. For example, A-100
            // must give a code of 1 to 23 characters, and A-200 a different one.
            Assert.InRange(strFirst.Length, 1, 23);
            Assert.NotEqual(strFirst, m_styleInterface.LocalStyle);
            string[] lines = File.ReadAllLines(m_strLogFile);
            // Step_1 to Step_3 must each appear among the first three log lines, so the first call
            // logs all three before anything else. Their order is not checked.
            for (int i = 1; i <= 3; i++)
            {
                Assert.Contains(lines.Take(3), line => line.Contains("CreateLocalStyle_Step_" + i));
            }
        }

        [Fact]
        public void CreateLocalStyleWithoutArticleNumberKeepsTheCodeAndLogsNothing()
        {
            m_styleInterface.CreateLocalStyle("A-100");
            string strBefore = m_styleInterface.LocalStyle;
            // The log is deleted after a real call, so any line the empty-article call wrote would
            // make the file appear again, since WriteLogString appends.
            File.Delete(m_strLogFile);

            m_styleInterface.CreateLocalStyle("");

            Assert.Equal(strBefore, m_styleInterface.LocalStyle);
            Assert.False(File.Exists(m_strLogFile));
        }

        [Fact]
        public void InitStyleReadsTheHomeElement()
        {
            Assert.True(m_styleInterface.InitStyle());
        }
    }
}
