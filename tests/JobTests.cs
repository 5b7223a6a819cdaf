using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class JobTests
    {
        [Fact]
        public void Save_WithF2_StoresTheActivityAndCloses()
        {
            using (var run = new Harness())
            {
                run.Type("txtJob", "1000");
                run.Type("epnAssembly", "1");
                run.Type("epnOperation", "10");
                run.Type("txtRescID", "WELD1");
                Assert.Equal(new string[0], run.Messages.ToArray());
                run.Press(Keys.F2);
                Assert.True(run.Closed, string.Join("|", run.Messages));
                Assert.Contains("<LaborDtlSeq>8</LaborDtlSeq>", File.ReadAllText(run.DataFile));
            }
        }
    }
}
