/*
 * Checks that starting the program shows the main window with four visible child windows and five
 * top-level menus; parallel test runs are disabled because tests share the windows that
 * TestProgram.Start opens.
 */
using System.Linq;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.Mdi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StickAnalyzerForCan.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsMainWindowWithItsFourChildren()
        {
            // The device check comes before Start, so a failure here is kept apart from window
            // setup.
            Assert.True(Program.CheckDevice());
            Main main = TestProgram.Start();
            Form[] children = main.MdiChildren;
            Assert.Contains(TraceView.Instance, children);
            Assert.Contains(EventManager.Instance.graphWindow, children);
            Assert.Contains(StatisticsInformationForm.Instance, children);
            Assert.Contains(EventManager.Instance.txList, children);
            // Start pumps messages once after Show, so every child must already be shown by then.
            Assert.True(children.All(child => child.Visible));
            Assert.Equal(5, main.Menu.MenuItems.Count);
        }
    }
}
