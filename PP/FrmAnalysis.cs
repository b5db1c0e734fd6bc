/*
 * Collects the words found just before and just after a target word in a set of subtitle
 * sentences, and shows how often each one occurs. The caller sets word and sentenceList; Load then
 * fills the filter list, and Shown runs the analysis and fills the left and right list boxes,
 * sorted by count. Each list entry has the form "word count", and that same text is the key into a
 * dictionary of the sentences where the neighbour appeared. Picking an entry binds those sentences
 * to the grid. Clicking a grid row copies its English text, and double-clicking also plays the
 * sentence through the main form.
 */
using PP.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PP
{
    public class FrmAnalysis : Form
    {
        /// <summary>
        /// The instance created here is replaced in the constructor by the main form passed in,
        /// which is then used to stop auto-play and play a chosen sentence.
        /// </summary>
        private FrmMain _frm =new FrmMain ();
        /// <summary>
        /// Maps each lowercased neighbour word to the number of times it appeared before the target
        /// word; rightDic does the same for words after it.
        /// </summary>
        Dictionary<string, int> leftDic = new Dictionary<string, int>();
        Dictionary<string, int> rightDic = new Dictionary<string, int>();
        /// <summary>
        /// Keys have the form "word n" for every n from 1 up to the word's count, and every key for
        /// one word points at the same list of sentences.
        /// </summary>
        Dictionary<string, List<SentenceInfo>> displayLeftSentences = new Dictionary<string, List<SentenceInfo>>();
        Dictionary<string, List<SentenceInfo>> displayRightSentences = new Dictionary<string, List<SentenceInfo>>();
        /// <summary>
        /// Sentences with any word that is a key here are skipped before counting; nothing in this
        /// form adds entries.
        /// </summary>
        Dictionary<string, string> ExceptWordDic = new Dictionary<string, string>();

        /// <summary>
        /// Set by the caller before the form is shown; the analysis lowercases it before searching.
        /// </summary>
        public string word = "";
        SentenceInfo sentenceInfo = new SentenceInfo();
        List<string> FilterLeft = new List<string>();
        List<string> FilterRight = new List<string>();
        /// <summary>
        /// The sentences to analyse, and the source that the grid's double-click handler searches
        /// by ID.
        /// </summary>
        public List<SentenceInfo> sentenceList = new List<SentenceInfo>();
        public List<string> LinkUrls { get; set; } = new List<string>();

        string currentLine = "";
        public FrmAnalysis(FrmMain frm)
        {
            InitializeComponent();
            _frm = frm;
        }
        private void FrmAnalysis_Load(object sender, EventArgs e)
        {
           
            // FilterLeft must be filled first, because INIFilterRight makes FilterRight point to
            // that same list.
            INIFilterLeft();
            INIFilterRight();
        }
       
        /// <summary>
        /// Runs the whole analysis; FrmAnalysis_Shown calls it directly. Each sentence is
        /// lowercased, cut to the clause around the first match of the word, and split into the
        /// words to its left and right. Those words are counted, and the counts are then written to
        /// the list boxes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            foreach (var sentence in sentenceList)
            {
                string enSentence = sentence.Eng.ToLower();
                // Returns "" when the word is not in the sentence, so such a sentence adds no
                // counts.
                enSentence = GetTrueSentence(enSentence, word?.ToLower());
                // Commas and other end marks become spaces so they do not stick to words; '-' and
                // quotes are kept and so can show up as words.
                enSentence = enSentence.Replace(".", " ");
                enSentence = enSentence.Replace(",", " ");
                enSentence = enSentence.Replace("?", " ");
                enSentence = enSentence.Replace("!", " ");
                var leftWords = GetLeftWords(enSentence, this.word?.ToLower());
                // Checked on the full side, before trimming, so a listed word anywhere in the
                // clause drops the whole sentence before either side is counted.
                if (IsExceptWord(leftWords) == true)
                    continue;
                // Only the three words nearest the target on each side are counted.
                RemoveSomeWords(leftWords);
                var rightWords = GetRightWords(enSentence, this.word?.ToLower());
                if (IsExceptWord(rightWords) == true)
                    continue;
                RemoveRightSomeWords(rightWords);
                DealLeftWords(leftWords, sentence);
                DealRightWords(rightWords, sentence);
            }

            // Filter words are still counted and still stored in the display dictionaries; they
            // are only left out of the lists here.
            foreach (var item in leftDic.OrderByDescending(a => a.Value).ToList())
            {
                if (FilterLeft.Any(a => a.ToLower() == item.Key.ToLower()))
                {
                    continue;
                }
                txtLeft.Items.Add(item.Key + " " + item.Value.ToString());
            }
            foreach (var item in rightDic.OrderByDescending(a => a.Value).ToList())
            {
                if (FilterRight.Any(a => a.ToLower() == item.Key.ToLower()))
                {
                    continue;
                }
                txtRight.Items.Add(item.Key + " " + item.Value.ToString());
            }
        }
        /// <summary>
        /// Words that are left out of both lists when they are shown, because FilterRight refers to
        /// this same list.
        /// </summary>
        private void INIFilterLeft()
        {
            FilterLeft.Add("my");
            FilterLeft.Add("your");
            FilterLeft.Add("the");
            FilterLeft.Add("those");
            FilterLeft.Add("his");
            FilterLeft.Add("her");
            FilterLeft.Add("these");
            FilterLeft.Add("and");
            FilterLeft.Add("are");
            FilterLeft.Add("a");
            FilterLeft.Add("their");
            FilterLeft.Add("they");
            FilterLeft.Add("\"");
            FilterLeft.Add("me");
            FilterLeft.Add("any");
            FilterLeft.Add("was");
            FilterLeft.Add("because");
            FilterLeft.Add("we");
            FilterLeft.Add("him");
            FilterLeft.Add("us");
            FilterLeft.Add("is");
            FilterLeft.Add("-");
            FilterLeft.Add("you");
            FilterLeft.Add("you'll");
            FilterLeft.Add("you're");

            FilterLeft.Add("will");
            FilterLeft.Add("b");
            FilterLeft.Add("i");

            FilterLeft.Add("i'm");
            FilterLeft.Add("he's");
            FilterLeft.Add("our");
            FilterLeft.Add("s");
            FilterLeft.Add("I'll");
            FilterLeft.Add("did");
            FilterLeft.Add("don't");

            FilterLeft.Add("should");
            FilterLeft.Add("How's");
            FilterLeft.Add("could");
            FilterLeft.Add("He");
            FilterLeft.Add("didn't");

            FilterLeft.Add("We'll");

            FilterLeft.Add("ing");
            FilterLeft.Add("that");

            FilterLeft.Add("must");
            FilterLeft.Add("thinks");
            FilterLeft.Add("she");
            FilterLeft.Add("wants");
            FilterLeft.Add("gonna");
            FilterLeft.Add("this");
            FilterLeft.Add("have");
            FilterLeft.Add("it's");
            FilterLeft.Add("doesn't");
            FilterLeft.Add("i've");
            FilterLeft.Add("would");
            FilterLeft.Add("if");
            FilterLeft.Add("who");
            FilterLeft.Add("why");
            FilterLeft.Add("can't");
            FilterLeft.Add("you've");
            FilterLeft.Add("were");
            FilterLeft.Add("can");
            FilterLeft.Add("she's");
            FilterLeft.Add("they're");
            FilterLeft.Add("-i'm");
            FilterLeft.Add("can");
            FilterLeft.Add("shouldn't");
            FilterLeft.Add("when");

            FilterLeft.Add("them");
        }
        private void INIFilterRight()
        {
            // This assigns a reference, not a copy, so anything added to either list later affects
            // both.
            FilterRight = FilterLeft;
        }
        bool IsExceptWord(List<string> words)
        {
            foreach (string item in words)
            {
                if (ExceptWordDic.ContainsKey(item))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Keeps the last three words, which are the ones closest to the target word; lists with
        /// fewer than three words are left as they are.
        /// </summary>
        void RemoveSomeWords(List<string> words)
        {
            if (words.Count < 3)
                return;
            var removeCount = words.Count - 3;
            words.RemoveRange(0, removeCount);
        }
        /// <summary>
        /// Reverses the list and then drops from the front, so for [a,b,c,d,e] the result is
        /// [c,b,a]: the three words closest to the target, in reverse order. Order does not matter
        /// to the counting that follows.
        /// </summary>
        void RemoveRightSomeWords(List<string> words)
        {
            if(words.Count < 3)
                return;
            var removeCount = words.Count - 3;
            words.Reverse();
            words.RemoveRange(0, removeCount);
        }
        /// <summary>
        /// Cuts the text back to the nearest '.', '!', '?', '-' or ',' on each side of the first
        /// match. For "hi, i like cats. ok" and "like", the match is at 6 and the walk back stops
        /// on the comma at 2. The walk forward stops on the '.' at 15, so the result is ", i like
        /// cats". The left delimiter is kept and the right one is not.
        /// </summary>
        string GetTrueSentence(string src, string word)
        {
            var index = src.IndexOf(word);
            if (index < 0) return "";
            while (index > 0)
            {
                if (src[index] == '.' || src[index] == '!' || src[index] == '?' || src[index] == '-' || src[index] == ',')
                {
                   
                    break;
                }
                index--;
            }
            if (index < 0) index = 0;
            var index2 = src.IndexOf(word) + word.Length;
            while (index2 <= src.Length - 1)
            {
                if (src[index2] == '.' || src[index2] == '!' || src[index2] == '?' || src[index2] == '-' || src[index2] == ',')
                {
                    break;
                }
                index2++;
            }
            // After the loop, index2 is on the delimiter or one past the end, so stepping back
            // makes it the last character to keep.
            index2--;
            return src.Substring(index,index2 - index + 1);
        }
        /// <summary>
        /// The text after the first match, trimmed and split on single spaces. Runs of spaces give
        /// empty entries, which DealRightWords skips.
        /// </summary>
        List<string> GetRightWords(string src, string word)
        {
            var index = src.IndexOf(word);
            if (index < 0) return new List<string>();
            src = src.Substring(index + word.Length, (src.Length - (index + word.Length))).Trim();
            return src.Split(' ').ToList();
        }
        /// <summary>
        /// IndexOf matches inside longer words too, so "go" found in "ago" leaves "a" as the last
        /// word on the left side. An empty left side gives a list with one empty string.
        /// </summary>
        List<string> GetLeftWords(string src, string word)
        {
            var index = src.IndexOf(word);
            if (index < 0) return new List<string>();
            src = src.Substring(0, index).Trim();
            return src.Split(' ').ToList();
        }
        /// <summary>
        /// A word that appears twice in one sentence is counted twice, and the sentence is then
        /// listed twice for it.
        /// </summary>
        void DealLeftWords(List<string> leftWords, SentenceInfo sentence)
        {
            foreach (var item in leftWords)
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }
                if (leftDic.ContainsKey(item))
                {
                    leftDic[item] = leftDic[item] + 1;
                    // Called after the increment, so the old count is passed in. For the third
                    // "go" this is 2, which adds key "go 3".
                    AddDisplayLeftSentences(item, leftDic[item] - 1, sentence);
                }
                else
                {
                    leftDic.Add(item, 1);
                    AddFirstDisplayLeftSentences(item, 1, sentence);
                }
            }
        }
        void AddFirstDisplayLeftSentences(string w, int v,  SentenceInfo sentence)
        {
            List<SentenceInfo> list = new List<SentenceInfo>();
            list.Add(sentence);
            displayLeftSentences.Add(w + " " + v.ToString(), list);
        }
        /// <summary>
        /// Adds the sentence to the list stored under the old key, then stores that same list under
        /// the next key. After three hits, "go 1", "go 2" and "go 3" all point to one list of three
        /// sentences, so the list entry "go 3" finds all of them.
        /// </summary>
        void AddDisplayLeftSentences(string w, int old, SentenceInfo sentence)
        { 
            displayLeftSentences[w + " " + old.ToString()].Add(sentence);
            
            displayLeftSentences.Add(w + " " + (old+1).ToString(), displayLeftSentences[w + " " + old.ToString()]);
        }

        /// <summary>
        /// The right-hand mirror of the left methods, storing into displayRightSentences.
        /// </summary>
        void AddFirstDisplayRightSentences(string w, int v,  SentenceInfo sentence)
        {
            List<SentenceInfo> list = new List<SentenceInfo>();
            list.Add(sentence);
            displayRightSentences.Add(w + " " + v.ToString(), list);
        }
        void AddDisplayRightSentences(string w, int old,  SentenceInfo sentence)
        {
            displayRightSentences[w + " " + old.ToString()].Add(sentence);

            displayRightSentences.Add(w + " " + (old + 1).ToString(), displayRightSentences[w + " " + old.ToString()]);
        }
        /// <summary>
        /// Same counting as DealLeftWords, using rightDic and displayRightSentences.
        /// </summary>
        void DealRightWords(List<string> rightWords,SentenceInfo sentence)
        {
            foreach (var item in rightWords)
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }
                if (rightDic.ContainsKey(item))
                {
                    rightDic[item] = rightDic[item] + 1;
                    AddDisplayRightSentences(item, rightDic[item] - 1, sentence);
                }
                else
                {
                    rightDic.Add(item, 1);
                    AddFirstDisplayRightSentences(item, 1, sentence);
                }
            }
        }
        /// <summary>
        /// A case-sensitive match on the original English text, unlike the lowercased search used
        /// by the analysis.
        /// </summary>
        List<SentenceInfo> GetRelatedSentences(string text)
        {
            return sentenceList.Where(sentence => sentence.Eng.Contains(text)).ToList();
        }
        /// <summary>
        /// The selected text, for example "go 3", is exactly a key written by the Deal methods.
        /// AutoGenerateColumns is off, so only the designer columns bind, through their
        /// DataPropertyName.
        /// </summary>
        private void txtLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.RowTemplate.Height = 50;
            dataGridView1.RowTemplate.MinimumHeight = 50;
            dataGridView1.DataSource = displayLeftSentences[txtLeft.SelectedItem.ToString()];
        }

        /// <summary>
        /// Returns the largest position of the word in any lowercased sentence. It starts at 0, so
        /// sentences without the word (-1) never raise it.
        /// </summary>
        private int GetMax(List<SentenceInfo> list)
        {
            int max = 0;
            foreach (var item in list)
            {
                var lastIndex = item.Eng.ToLower().IndexOf(word);
                if (lastIndex > max)
                {
                    max = lastIndex;
                }
            }
            return max;
        }
        void LeftPad(List<SentenceInfo> list)
        {
            int max = 0;
            foreach (var item in list)
            {
                var lastIndex = item.Eng.IndexOf(word);
                if (lastIndex > max)
                {
                    max = lastIndex;
                }
            }
            // A sentence without the word has position -1, so it gets max+1 spaces; the count is
            // never negative because max is at least every position.
            list.ForEach(a => a.Eng = PadSpaces(max - a.Eng.IndexOf(word)) + a.Eng);
        }
        /// <summary>
        /// Hides row headers, wraps cell text and sets the row height to 50.
        /// </summary>
        private void iniDatagridview()
        {
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowTemplate.Height = 50;
        }

        /// <summary>
        /// A string of v spaces; PadLeft throws on a negative v.
        /// </summary>
        string PadSpaces(int v)
        {
            return "".PadLeft(v, ' ');
        }

        private void txtRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.RowTemplate.Height = 50;
            dataGridView1.RowTemplate.MinimumHeight = 50;
            dataGridView1.DataSource = displayRightSentences[txtRight.SelectedItem.ToString()];
        }

        /// <summary>
        /// Runs after Load, so the filter lists are already filled when the analysis writes the
        /// lists.
        /// </summary>
        private void FrmAnalysis_Shown(object sender, EventArgs e)
        {
            button1_Click(sender, e);
            lbWord.Text = word;
        }

        private void TxtResult_DoubleClick(object sender, EventArgs e)
        {
        }
        private void TxtResult_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Column 0 is the hidden ID column, and a RowIndex below 0 is the header row, so both are
        /// ignored.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 1)
                return;
            if (e.RowIndex < 0)
                return;
            // Both auto-play modes on the main form are stopped before the chosen sentence is
            // played.
            _frm.StopAutoPlayAll();
            _frm.StopAutoPlaySelected();
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            // The row's hidden ID cell is parsed and looked up in sentenceList. SingleOrDefault
            // throws if two sentences share an ID and returns null if none matches.
            SentenceInfo current = sentenceList.Where(a => a.ID == int.Parse(row.Cells["ID"].Value.ToString() )).SingleOrDefault();
            _frm.SetCurrentSentenceInfo(current);
            _frm.Play(current);
            Clipboard.SetDataObject(row.Cells["Eng"].Value.ToString());
        }

        /// <summary>
        /// The same guards as the double-click handler, but this handler only copies the English
        /// text.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 1)
                return;
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            Clipboard.SetDataObject(row.Cells["Eng"].Value.ToString());
        }



        #region Designer
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, not from a finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lbWord = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtRight = new System.Windows.Forms.ListBox();
            this.txtLeft = new System.Windows.Forms.ListBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.美剧内容 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Eng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeyWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EpisodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarkDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FromDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SourceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.美剧内容.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lbWord);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.txtRight);
            this.splitContainer1.Panel1.Controls.Add(this.txtLeft);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1123, 874);
            this.splitContainer1.SplitterDistance = 326;
            this.splitContainer1.TabIndex = 6;
            // 
            // lbWord
            // 
            this.lbWord.AutoSize = true;
            this.lbWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbWord.Location = new System.Drawing.Point(451, 147);
            this.lbWord.Name = "lbWord";
            this.lbWord.Size = new System.Drawing.Size(99, 31);
            this.lbWord.TabIndex = 9;
            this.lbWord.Text = "lbWord";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(125, -49);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 19);
            this.button1.TabIndex = 8;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // txtRight
            // 
            this.txtRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRight.FormattingEnabled = true;
            this.txtRight.ItemHeight = 31;
            this.txtRight.Location = new System.Drawing.Point(638, 0);
            this.txtRight.Margin = new System.Windows.Forms.Padding(2);
            this.txtRight.Name = "txtRight";
            this.txtRight.Size = new System.Drawing.Size(485, 326);
            this.txtRight.TabIndex = 7;
            this.txtRight.SelectedIndexChanged += new System.EventHandler(this.txtRight_SelectedIndexChanged);
            // 
            // txtLeft
            // 
            this.txtLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLeft.FormattingEnabled = true;
            this.txtLeft.ItemHeight = 31;
            this.txtLeft.Location = new System.Drawing.Point(0, 0);
            this.txtLeft.Margin = new System.Windows.Forms.Padding(2);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(367, 326);
            this.txtLeft.TabIndex = 6;
            this.txtLeft.SelectedIndexChanged += new System.EventHandler(this.txtLeft_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.美剧内容);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1123, 544);
            this.tabControl1.TabIndex = 7;
            // 
            // 美剧内容
            // 
            this.美剧内容.Controls.Add(this.dataGridView1);
            this.美剧内容.Location = new System.Drawing.Point(4, 22);
            this.美剧内容.Name = "美剧内容";
            this.美剧内容.Padding = new System.Windows.Forms.Padding(3);
            this.美剧内容.Size = new System.Drawing.Size(1115, 518);
            this.美剧内容.TabIndex = 1;
            this.美剧内容.Text = "美剧内容";
            this.美剧内容.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Eng,
            this.dataGridViewTextBoxColumn10,
            this.KeyWord,
            this.EpisodeName,
            this.MarkDateTime,
            this.Url,
            this.FromDateTime,
            this.ToDateTime,
            this.SourceName});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowTemplate.Height = 15;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new System.Drawing.Size(1109, 512);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.Frozen = true;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // Eng
            // 
            this.Eng.DataPropertyName = "Eng";
            this.Eng.Frozen = true;
            this.Eng.HeaderText = "英文";
            this.Eng.Name = "Eng";
            this.Eng.ReadOnly = true;
            this.Eng.Width = 500;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Ch";
            this.dataGridViewTextBoxColumn10.Frozen = true;
            this.dataGridViewTextBoxColumn10.HeaderText = "中文";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 500;
            // 
            // KeyWord
            // 
            this.KeyWord.DataPropertyName = "KeyWord";
            this.KeyWord.Frozen = true;
            this.KeyWord.HeaderText = "核心知识点";
            this.KeyWord.Name = "KeyWord";
            this.KeyWord.ReadOnly = true;
            this.KeyWord.Visible = false;
            // 
            // EpisodeName
            // 
            this.EpisodeName.DataPropertyName = "EpisodeName";
            this.EpisodeName.Frozen = true;
            this.EpisodeName.HeaderText = "季集";
            this.EpisodeName.Name = "EpisodeName";
            this.EpisodeName.ReadOnly = true;
            this.EpisodeName.Visible = false;
            // 
            // MarkDateTime
            // 
            this.MarkDateTime.DataPropertyName = "MarkDateTime";
            this.MarkDateTime.Frozen = true;
            this.MarkDateTime.HeaderText = "学习时间";
            this.MarkDateTime.Name = "MarkDateTime";
            this.MarkDateTime.ReadOnly = true;
            this.MarkDateTime.Visible = false;
            // 
            // Url
            // 
            this.Url.DataPropertyName = "Url";
            this.Url.Frozen = true;
            this.Url.HeaderText = "视频路径";
            this.Url.Name = "Url";
            this.Url.ReadOnly = true;
            this.Url.Visible = false;
            // 
            // FromDateTime
            // 
            this.FromDateTime.DataPropertyName = "FromDateTime";
            this.FromDateTime.Frozen = true;
            this.FromDateTime.HeaderText = "时间从";
            this.FromDateTime.Name = "FromDateTime";
            this.FromDateTime.ReadOnly = true;
            this.FromDateTime.Visible = false;
            // 
            // ToDateTime
            // 
            this.ToDateTime.DataPropertyName = "ToDateTime";
            this.ToDateTime.Frozen = true;
            this.ToDateTime.HeaderText = "时间止";
            this.ToDateTime.Name = "ToDateTime";
            this.ToDateTime.ReadOnly = true;
            this.ToDateTime.Visible = false;
            // 
            // SourceName
            // 
            this.SourceName.DataPropertyName = "SourceName";
            this.SourceName.Frozen = true;
            this.SourceName.HeaderText = "SourceName";
            this.SourceName.Name = "SourceName";
            this.SourceName.ReadOnly = true;
            this.SourceName.ToolTipText = "美剧来源";
            this.SourceName.Visible = false;
            // 
            // FrmAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1123, 874);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmAnalysis";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmAnalysis_Load);
            this.Shown += new System.EventHandler(this.FrmAnalysis_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.美剧内容.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SplitContainer splitContainer1;
        private Label lbWord;
        private Button button1;
        private ListBox txtRight;
        private ListBox txtLeft;
        private TabControl tabControl1;
        private TabPage 美剧内容;
        private DataGridView dataGridView1;
        /// <summary>
        /// The cell handlers read cells by the column names "ID" and "Eng", so renaming these
        /// columns breaks them.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Eng;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn KeyWord;
        private DataGridViewTextBoxColumn EpisodeName;
        private DataGridViewTextBoxColumn MarkDateTime;
        private DataGridViewTextBoxColumn Url;
        private DataGridViewTextBoxColumn FromDateTime;
        private DataGridViewTextBoxColumn ToDateTime;
        private DataGridViewTextBoxColumn SourceName;
        #endregion
    }
}
