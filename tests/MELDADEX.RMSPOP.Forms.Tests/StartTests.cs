using System.Linq;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms;
using Xunit;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowIsAnMdiContainerWithTheJobAreasInItsMenu()
        {
            using (var mdi = new frmBaseMDI())
            {
                Assert.True(mdi.IsMdiContainer);
                var headings = mdi.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                Assert.Contains("&Customers", headings);
                Assert.Contains("&Journal && Batches", headings);
                Assert.Same(mdi.Headings["Window"], mdi.MainMenuStrip.MdiWindowListItem);
            }
        }
    }
}
