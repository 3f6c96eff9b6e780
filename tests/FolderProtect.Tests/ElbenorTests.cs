using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using E = clsElbenor.clsElbenor;

namespace FolderProtect.Tests
{
    /// <summary>
    /// Runs clsElbenor on the FIntDrv.dll stand-in (stubs/native/fintdrv.c, built as libFIntDrv.so
    /// beside the tests), which keeps each session's entries in memory. Its log goes to a
    /// temporary data folder.
    /// </summary>
    public class ElbenorTests : ProgramDataTest
    {
        public ElbenorTests() : base("elbenor") { }

        // Read the stand-in's state directly, since clsElbenor has no public call for it.
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode)]
        static extern int Flt_AFP_GetEntryID(int lpSession, int idxEntryId, ref uint dwOperation, StringBuilder psFileInc, StringBuilder psFileExc, StringBuilder psProcInc, StringBuilder psProcExc, ref uint idxStatus);
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode)]
        static extern int Flt_ATE_EnumEntry(int lpSession);

        /// <summary>
        /// Adds a read-only rule whose path is made to end in \* by AppendBackSpaceAst, with the
        /// program's own and the system's exclude-process lists; "|", 1 and false are passed as
        /// they stand.
        /// </summary>
        static void AddRule(int lpSession, string szFolder)
        {
            E.AddPolicy(lpSession, E.G_OperationReadOnly, E.AppendBackSpaceAst(szFolder), "|", E.g_MyExcludeProcess, E.g_AFP_SystemExcludeProcess, 1, false);
        }

        /// <summary>
        /// Reads entry idx and keeps only its status. The four 8192-character buffers receive the
        /// entry's strings, which are thrown away. The tests expect 0 for a rule switched off and 1
        /// for one switched on.
        /// </summary>
        static uint Status(int lpSession, int idx)
        {
            uint dwOper = 0, idxStatus = 0;
            Flt_AFP_GetEntryID(lpSession, idx, ref dwOper, new StringBuilder(8192), new StringBuilder(8192), new StringBuilder(8192), new StringBuilder(8192), ref idxStatus);
            return idxStatus;
        }

        [Fact]
        public void AddedRuleIsCountedAndSwitchedOffAndOn()
        {
            int s = E.InitializeDriver();
            Assert.True(s > 0);
            Assert.True(E.ChangeDriverPassword(s, E.g_AFP_Password));
            AddRule(s, @"C:\Data");
            Assert.Equal(1, E.EnumEntryAFPDriver(s));

            // The lower-case path still finds the rule added as C:\Data, so the path match ignores
            // case.
            Assert.True(E.EnableDisablePolicy(s, @"c:\data", false));
            Assert.Equal(0u, Status(s, 0));
            Assert.True(E.EnableDisablePolicy(s, @"C:\Data", true));
            Assert.Equal(1u, Status(s, 0));
            // A folder that has no rule gives false, and the existing rule keeps its status.
            Assert.False(E.EnableDisablePolicy(s, @"D:\Other", false));
            Assert.Equal(1u, Status(s, 0));
            E.TerminateDriver(s);
        }

        [Fact]
        public void ReleasePolicyRemovesOnlyMatchingRules()
        {
            int s = E.InitializeDriver();
            AddRule(s, @"C:\Data");
            AddRule(s, @"D:\Other");

            Assert.True(E.ReleasePolicy(s, @"C:\Data"));
            Assert.Equal(1, E.EnumEntryAFPDriver(s));
            // A second release finds no rule and gives false, and the other folder's rule is still
            // counted.
            Assert.False(E.ReleasePolicy(s, @"C:\Data"));
            Assert.Equal(1, E.EnumEntryAFPDriver(s));
            E.TerminateDriver(s);
        }

        [Fact]
        public void ReleasePolicy_EncryptReleasesAnEncryptedFolder()
        {
            int s = E.InitializeDriver_Encrypt();
            Assert.True(s > 0);
            Assert.True(E.ChangeDriverPassword_Encrypt(s, E.g_ATE_Password));
            // Two encrypted rules are added, so the count of 1 after the release shows that only
            // the matching one went.
            E.AddPolicy_Encrypt(s, "pass", "iv", "key", E.AppendBackSpaceAst(@"C:\Secret"), "", "*", "", E.ATE_NORMAL);
            E.AddPolicy_Encrypt(s, "pass", "iv", "key", E.AppendBackSpaceAst(@"D:\Other"), "", "*", "", E.ATE_NORMAL);
            Assert.Equal(2, Flt_ATE_EnumEntry(s));

            Assert.True(E.ReleasePolicy_Encrypt(s, @"C:\Secret"));
            Assert.Equal(1, Flt_ATE_EnumEntry(s));
            E.TerminateDriver_Encrypt(s);
        }

        [Theory]
        [InlineData(@"C:\Data")]
        [InlineData(@"C:\Data\*")]
        public void AppendBackSpaceAstEndsPathInBackslashStarOnce(string szPath)
        {
            Assert.Equal(@"C:\Data\*", E.AppendBackSpaceAst(szPath));
        }
    }
}
