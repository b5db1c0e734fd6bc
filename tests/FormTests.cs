/*
 * Drives the main search form and the analysis window through their named controls, on the
 * database that DatabaseTest supplies. Search builds a fresh FrmMain for each query. The analysis
 * test opens FrmAnalysis from that form, reads its neighbour-word lists, double-clicks a grid row,
 * and waits for the player found on PATH to write played.txt.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PP.Tests
{
    /// <summary>
    /// FrmMain's search and the analysis window it opens, playing through stubs/mpv.
    /// </summary>
    public class FormTests : DatabaseTest
    {
        public FormTests()
        {
            // xUnit builds a new instance for each test, so the StartsWith check keeps Stubs from
            // being prepended again every time. The colon is the POSIX PATH separator, and putting
            // Stubs first lets the player the form launches resolve there.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(Stubs))
                Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        static FrmMain Search(string txt)
        {
            FrmMain frmMain = new FrmMain();
            Control<TextBox>(frmMain, "txtSearch").Text = txt;
            Click(frmMain, "btnSearch");
            return frmMain;
        }

        [Fact]
        public void SearchShowsTheFoundSentences()
        {
            Store("S02E01", "00:00:01,000", "00:00:02,000", "Please make it up.", "");

            Assert.Equal("Please make it up.", Control<DataGridView>(Search("make"), "dataGridView1").Rows.Cast<DataGridViewRow>().Single().Cells["Eng"].Value);
            Assert.Equal(0, Control<DataGridView>(Search("nothing"), "dataGridView1").Rows.Count);
            // Under the default settings, a search through the form that finds nothing saves no
            // key word.
            Assert.Empty(new BLL.KeyPointManager().Query("nothing", ""));
        }

        [Fact]
        public void AnalysisCountsNeighbourWordsAndPlaysTheDoubleClickedSentence()
        {
            Store("S02E01", "00:00:01.000", "00:00:02.000", "Please make it up.", "");
            Store("S02E01", "00:00:03.000", "00:00:04.000", "Please make it quick!", "");
            Store("S02E01", "00:00:05.000", "00:00:06.000", "You make me laugh.", "");
            FrmMain frmMain = Search("Make");

            Click(frmMain, "btnAnalysis");
            // Pumps pending window messages so the newly shown analysis window is listed in
            // OpenForms. Last picks the newest one.
            Application.DoEvents();
            FrmAnalysis frmAnalysis = Application.OpenForms.OfType<FrmAnalysis>().Last();
            ListBox left = Control<ListBox>(frmAnalysis, "txtLeft");
            Assert.Equal(new[] { "please 2" }, left.Items.Cast<string>());
            Assert.Equal(new[] { "it 2", "up 1", "quick 1", "laugh 1" }, Control<ListBox>(frmAnalysis, "txtRight").Items.Cast<string>());

            left.SelectedIndex = 0;
            DataGridView grid = Control<DataGridView>(frmAnalysis, "dataGridView1");
            Assert.Equal(new object[] { "Please make it up.", "Please make it quick!" }, grid.Rows.Cast<DataGridViewRow>().Select(a => a.Cells["Eng"].Value));
            // OnCellDoubleClick is protected, so reflection raises it. Column 1, row 1 is the
            // second row, "Please make it quick!".
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 1) });

            // The player runs apart from the test, so this polls up to 50 times at 100 ms each,
            // about five seconds, for its output.
            for (int i = 0; i < 50 && !File.Exists("played.txt"); i++)
                Thread.Sleep(100);
            Assert.Equal(@"\Friends.S02.1995.BluRay.720p.x264.AAC-iSCG\Friends.S02E01.1995.BluRay.720p.x264.AAC-iSCG.mp4 --start=00:00:03.000 --end=00:00:04.000",
                File.ReadAllText("played.txt").Trim());
            Assert.Equal("Please make it quick!    ", Control<Label>(frmMain, "lbCurrent").Text);
            frmAnalysis.Close();
        }
    }
}
