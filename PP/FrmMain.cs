/*
 * Runs the main window: a search fills the grid with sentences from BLL.SentenceManager, and a
 * double-click on a row shows that sentence in the label and plays it. The form keeps the last
 * search result, the current sentence and one player process. Play stops any running player before
 * it starts another, so the form tracks one player at a time.
 */
using PP.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;

namespace PP
{
    public partial class FrmMain : Form
    {
        List<SentenceInfo> sentences = new List<SentenceInfo>();
        SentenceInfo currentSentenceInfo = new SentenceInfo();
        Process player;

        /// <summary>
        /// Only builds the controls, as every FrmAnalysis makes a FrmMain of its own.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The field is replaced rather than refilled, so the grid and the double-click handler
            // index the same list.
            sentences = new BLL.SentenceManager().Select(txtSearch.Text, chkSame.Checked);
            dataGridView1.DataSource = sentences;
        }

        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            // FrmAnalysis receives this form, the search text and the current list; a later search
            // replaces the field but not the list that an open FrmAnalysis already holds.
            FrmAnalysis frmAnalysis = new FrmAnalysis(this);
            frmAnalysis.word = txtSearch.Text;
            frmAnalysis.sentenceList = sentences;
            frmAnalysis.Show();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            new Form1().Show();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives a row index of -1.
            if (e.RowIndex < 0)
                return;
            SetCurrentSentenceInfo(sentences[e.RowIndex]);
            Play(currentSentenceInfo);
        }

        public void SetCurrentSentenceInfo(SentenceInfo sentenceInfo)
        {
            currentSentenceInfo = sentenceInfo;
            lbCurrent.Text = sentenceInfo.Eng + "    " + sentenceInfo.Ch;
        }

        /// <summary>
        /// Starts the player program of the settings on the sentence's video file, from the
        /// sentence's start to its end.
        /// </summary>
        public void Play(SentenceInfo sentenceInfo)
        {
            StopAutoPlayAll();
            // PlayerArguments is a format string in which {0} is the file, {1} the start and {2}
            // the end of the sentence.
            player = Process.Start(ConfigurationManager.AppSettings["PlayerPath"], string.Format(ConfigurationManager.AppSettings["PlayerArguments"],
                sentenceInfo.Url, sentenceInfo.FromDateTime, sentenceInfo.ToDateTime));
        }

        public void StopAutoPlayAll()
        {
            // player is null until the first Play, and a player that has already exited is left
            // alone.
            if (player != null && !player.HasExited)
                player.Kill();
        }

        public void StopAutoPlaySelected()
        {
            // Does the same as StopAutoPlayAll, because the form tracks only one player.
            StopAutoPlayAll();
        }
    }
}
