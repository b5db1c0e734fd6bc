namespace PP.Model
{
    public class KeyPointInfo
    {
        private int id = 0;
        private string wordName = "";
        private string doubleClicked = "";
        private string note1 = "";
        private string pronounce = "";
        private string haveLearned = "";

        public int ID { get => id; set => id = value; }
        public string WordName { get => wordName; set => wordName = value; }
        /// <summary>
        /// "1" once the word was searched or double-clicked.
        /// </summary>
        public string DoubleClicked { get => doubleClicked; set => doubleClicked = value; }
        public string Note1 { get => note1; set => note1 = value; }
        public string Pronounce { get => pronounce; set => pronounce = value; }
        /// <summary>
        /// "1" once the word is marked as learned.
        /// </summary>
        public string HaveLearned { get => haveLearned; set => haveLearned = value; }
    }
}
