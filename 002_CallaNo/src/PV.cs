/*
 * Runs the reading drills as two layered state machines. timer2 calls State() about every 10 ms;
 * State() picks the next item (a random draw in quick test, or the user's next program entry in
 * regular mode), prepares the material for its Type and shows the intro dialogs. It then starts
 * timer1, whose ticks drive one drill method chosen by Type. Each drill sets materialFinish and
 * stops timer1 when it ends; State() then asks the questions, computes score, records it in
 * regular mode, and starts over. The buttons only set bContinue or bRetry, which State() reads and
 * clears on later ticks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using EvoReader;

namespace CallaNo
{
    public partial class PV : Form
    {
        /// <summary>
        /// Windows message number for a vertical scroll, in the form SendMessage below takes.
        /// </summary>
        const int WM_VSCROLL = 277;
        
        private int pixelPerLine = 10;
        private int pixelPerChar = 6;

        /// <summary>
        /// Where the two orange margin labels go in margin mode, in form coordinates. State 40 of
        /// SPDRD_Mode sets them.
        /// </summary>
        private Point leftMarginMarker = new Point();
        private Point rightMarginMarker = new Point();

        /// <summary>
        /// Holds the current item's content, and its meaning depends on Type. For SBS and speed
        /// reading it holds the passage words. For WBW it holds the words of the first sentence.
        /// For symbol items it holds the comma fields: [0] is a font family name and [1] is the
        /// symbol pool.
        /// </summary>
        string[] material;

         
        /// <summary>
        /// Passage lines of up to 72 characters, filled by ReadSPDMaterialIntoLines. SPDRD_Mode
        /// shows them 23 at a time.
        /// </summary>
        List<string> SPDRDLine = new List<string>();

        /// <summary>
        /// The item now running. Its Type string decides which drill timer1 drives, which question
        /// states State() goes to, and which help title is shown.
        /// </summary>
        ReadData.PV_Data curData;

        /// <summary>
        /// Set by the Continue and Retry buttons. Each State() step that waits for input reads them
        /// and clears them before showing its next screen.
        /// </summary>
        bool bContinue;
        bool bRetry;

        /// <summary>
        /// Right and wrong answers for the current item only. State 0 resets them and the
        /// multi-question steps count into them.
        /// </summary>
        int curCorrect = 0;
        int curIncorrect = 0;
        /// <summary>
        /// The current item's percent result. It is stored by UserProgress in regular mode and
        /// added to totalQuickTestScore in state 6000.
        /// </summary>
        int score = 0;
        /// <summary>
        /// Index into material of the next word that the sentence drill places. State 50 resets it
        /// to 0 before each run.
        /// </summary>
        int curWord = 0;
        /// <summary>
        /// Index into material of the next word WBW_Mode shows. It is reset to 0 once the passage
        /// is used up.
        /// </summary>
        int WBW_idx = 0;
        /// <summary>
        /// Multiplier from the item's focal distances and margins to pixels.
        /// </summary>
        int pixel_mm = 2;
        /// <summary>
        /// Value that timer3 counts down on lbl_CountDown. At 0 the first tick just stops timer3.
        /// </summary>
        int countDown = 0;
        /// <summary>
        /// Current step of State(). 999, set after the end-of-material dialog, matches no case, so
        /// State() does nothing more.
        /// </summary>
        int state = 0;
        /// <summary>
        /// Raised by the drill methods when their material is done. State 1100 polls it.
        /// </summary>
        bool materialFinish = false;
        char[] spaceSeparators = new char[] { ' ' };
        char[] commaSeparators = new char[] { ',' };
        /// <summary>
        /// Quick-test count and running score sum. State 0 shows their ratio as the average: three
        /// tests that add up to 240 show 80.0.
        /// </summary>
        int totalQuickTest = 0;
        double totalQuickTestScore = 0;
        /// <summary>
        /// While true, timer4 blinks the Continue and Retry captions; otherwise both stay on.
        /// </summary>
        bool bflashButtons = false;
        int totalCorrect = 0;
        int totalInCorrect = 0;
        /// <summary>
        /// Index of the question now asked from the item's SBS_QA, SPDRD_QA or RT_QA list.
        /// </summary>
        int curQA = 0;
        /// <summary>
        /// Reading time. RT_Mode state 60 divides the word count by it to get words per minute.
        /// </summary>
        public static TimeSpan RTTime = new TimeSpan();

        public static string curUser = "";
        public static int curProgramIdx = 1;
        /// <summary>
        /// RT_Mode clears this in state 10, then waits for it to turn true (show the passage) and
        /// false again (end the reading).
        /// </summary>
        public static bool RTTimerStarted = false;
        /// <summary>
        /// Step of SPDRD_Mode. -1 is idle, and state 20 of State() sets it to 0 to start a run.
        /// </summary>
        int SPDRDState = -1;
        SPDRDMode SPDRDMode = SPDRDMode.HighlightMode;
        /// <summary>
        /// Index into tb_SPDRD.Text of the next character the highlight covers.
        /// </summary>
        int curSPDChar = 0;
        /// <summary>
        /// Index into SPDRDLine of the next line to put on the page.
        /// </summary>
        int curSPDRDLine = 0;
        int SPDRDSelectStart = 0;
        /// <summary>
        /// Number of one-character steps the margin-mode highlight takes on the current line before
        /// jumping to the next.
        /// </summary>
        int SPDRD_CharCountForThisLine = 0;
        int SPDRD_CurLineChar = 0;
        /// <summary>
        /// Set at the start of each line in margin mode and cleared after the pause in state 45.
        /// </summary>
        bool SPDRD_ThisIsNewLine = false;

        /// <summary>
        /// Step of RT_Mode. -1 is idle, and State() sets it to 0 for a reading test.
        /// </summary>
        int RTState = -1;
        /// <summary>
        /// Words per minute from the last reading test. State 6000 stores it packed with the score.
        /// </summary>
        int RTWPM = 0;

        /// <summary>
        /// The WBW item split on Main.chrSeparators. [0] is the sentence shown and also the right
        /// answer; [1] and [2] are the other choices.
        /// </summary>
        string[] WBWData;

        /// <summary>
        /// Y positions for the answer radio buttons, from GetAnswerArrangements. Entry 0 is always
        /// where rb_Answer1, the right answer, goes.
        /// </summary>
        List<int> answerLoc = new List<int>();
        Point answerPos = new Point();

        public static TestMode curMode;

        /// <summary>
        /// Symbols shown in the symbol drill; picks are scored against it. remainingSymbols holds
        /// the pool symbols not shown, which supply the wrong choices.
        /// </summary>
        string symbolShown = "";
        string remainingSymbols="";

        //sentence-by-sentence
        int SBSPassageLineCount = 0;
        /// <summary>
        /// Step of SBS_Mode. State 20 sets it to 0, and the last page sets it back to -1.
        /// </summary>
        int SBSState = -1;

        bool testContinue=false;

        /// <summary>
        /// QA entries asked this run, every QA entry known when the form was built, and the right
        /// answers for the entries asked.
        /// </summary>
        List<string> selectedQAList = new List<string>();
        List<string> allQAList = new List<string>();
        List<string> correctQAAnswerList = new List<string>();
        /// <summary>
        /// Set by RunReadTest. The next GetNextUserMaterial then runs a reading test in place of
        /// the program's module, and state 6000 clears the flag.
        /// </summary>
        bool bRunReadTest = false;

        /// <summary>
        /// Separate modeless timer window for the reading test. State 20 shows it beside this form.
        /// </summary>
        ReadTestCountDown ReadTestDlg = new ReadTestCountDown();
        // One generator for every draw: generators made within the same tick share their seed.
        Random rand = new Random();

        /// <summary>
        /// Builds the form and starts the timers. timer2 drives State() and timer4 blinks the
        /// button captions. timer1 is left stopped until State() has prepared an item.
        /// </summary>
        public PV()
        {
            
            InitializeComponent();
            bRunReadTest = false;
            
            // 10 ms is only the gap between State() steps. timer2_Tick stops the timer while a
            // step runs, so a slow step only delays the next one.
            timer2.Interval = 10;
            timer2.Enabled = true;
            timer2.Start();
            // Setting Enabled starts timer3. With countDown at 0, its first tick stops it and
            // hides the label.
            timer3.Interval = 100;
            timer3.Enabled = true;
            timer4.Interval = 500;
            timer4.Enabled = true;
            timer4.Start();
            
            lbl_Word.Visible =false;
            lbl_Sentence1.Visible = false;
            lbl_Sentence2.Visible = false;
            lbl_SV_Question.Visible = false;

            // Keeps the QAData of every "SV - QA" entry in ReadData.pd as loaded now. Later draws
            // that remove entries from pd do not shrink this pool.
            for (int i = 0; i < ReadData.pd.Count; i++)
            {
                ReadData.PV_Data data = ReadData.pd[i];
                if (data.Type == "SV - QA")
                    allQAList.Add(data.QAData);

            }
        }

        /// <summary>
        /// Declares the user32 SendMessage function for sending window messages such as WM_VSCROLL.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        protected static extern IntPtr SendMessage(IntPtr hWnd, uint Msg,
                                                   IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Shows one word per timer1 tick at a random point on a circle around the focal point.
        /// Past the last word it stops timer1, raises materialFinish and rewinds WBW_idx.
        /// </summary>
        private void WBW_Mode()
        {
            lbl_Word.Visible = false;
            lbl_Sentence1.Visible = false;
            lbl_Sentence2.Visible = false;

            lbl_SV_Question.Visible = false;
            lbl_Question.Visible = false;
            tb_SPDRD.Visible = false;
            if (WBW_idx > material.GetLength(0) - 1)
            {
                timer1.Stop();
                materialFinish = true;
                WBW_idx = 0;
            }
            else
            {
                Random rand = new Random();
                // Random angle from 0 to 359.
                int angle = rand.Next(360);//random angle

                int radius;
                // The radius is drawn from FocalDistanceFrom up to FocalDistanceTo minus 1.
                // Example: From 10 and To 20 give 10 to 19. When To is not larger than From, the
                // radius is To.
                if (curData.FocalDistanceTo > curData.FocalDistanceFrom)
                    radius = curData.FocalDistanceFrom + rand.Next(curData.FocalDistanceTo - curData.FocalDistanceFrom);
                else
                    radius = curData.FocalDistanceTo;

                // x comes from the cosine and y from Pythagoras, so the point lies at the chosen
                // radius. Example: radius 10 and x 6 give y 8. y is made negative when the angle
                // is above 180.
                int x = (int)(radius * Math.Cos(angle));
                int y = (int)(Math.Sqrt((Math.Pow(radius, 2) - Math.Pow(x, 2))));

                if (angle > 180)
                    y *= -1;

                Point point = new Point();
                // Offsets are scaled by pixel_mm from a centre near the focal point's resting
                // place at (383, 300). Example: x 6 puts the word at X 390 + 12 = 402.
                point.X = 390 + x * pixel_mm;
                point.Y = 312 + y * pixel_mm;
                lbl_Word.Text = material[WBW_idx];
                lbl_Word.Location = point;

                if (!(WBW_idx > material.GetLength(0) - 1))
                    WBW_idx++;
                lbl_Word.Visible = true;
            }       
        }

        /// <summary>
        /// Fills the two sentence labels with up to 23 rows, each row a left half and a right half
        /// of WordCount words. It places them on either side of the form's centre and puts the
        /// focal point at the top centre for SBS_Mode to move down.
        /// </summary>
        private void showSBSPassage()
        {
            int i = 0;
            string sentence1 = "";
            string sentence2 = "";

            SBSPassageLineCount = 0;

            //hide not needed labels and textbox
            lbl_Word.Visible = false;
            lbl_Sentence1.Visible =false;
            lbl_Sentence2.Visible =false;
            
            lbl_SV_Question.Visible = false;
            lbl_Question.Visible = false;
            tb_SPDRD.Visible = false;

            lbl_Sentence1.Text = "";
            lbl_Sentence2.Text = "";

            //populate 23 lines on each label
            while (curWord < material.GetLength(0) && SBSPassageLineCount < 23)
            {
                // Copies WordCount words into the left half and stops early at the passage end.
                while (i< curData.WordCount)
                {
                    if (curWord + i < material.GetLength(0))
                    {
                        sentence1 += material[curWord + i] + " ";
                        i++;
                    }
                    else
                        break;
                }
                // Line breaks inside words become spaces, so each half stays on one row of the
                // label.
                sentence1 = sentence1.Replace('\n', ' ');
                sentence1 = sentence1.Replace('\r', ' ');

                lbl_Sentence1.Text += sentence1 + '\n';

                // Example with WordCount 3 and curWord 0: the left half gets words 0 to 2, curWord
                // moves to 3, the right half gets words 3 to 5, and the step below moves curWord
                // to 6 for the next row.
                curWord += curData.WordCount;
                i = 0;

                while (i < curData.WordCount)
                {
                    if (curWord + i < material.GetLength(0))
                    {
                        sentence2 += material[curWord + i] + " ";
                        i++;
                    }
                    else
                        break;
                }

                i = 0;
                sentence2 = sentence2.Replace('\n', ' ');
                sentence2 = sentence2.Replace('\r', ' ');

              
                lbl_Sentence2.Text += sentence2 + '\n';
                if (curWord != 0)
                    curWord += curData.WordCount;

                sentence1 = "";
                sentence2 = "";
                SBSPassageLineCount++;
            }

            Size s = new Size();
            s.Width = 330;
            s.Height = 440;

            lbl_Sentence1.Size = s;
            // Margin is raised to at least 2 and written back to curData, so the columns never
            // touch at the centre.
            if (curData.Margin < 2)
                curData.Margin = 2;

            Point p = new Point();
            // The left label's right edge ends Margin*pixel_mm left of the form's middle, and the
            // right label starts the same distance right of it. With Margin 2 the columns are 8
            // pixels apart.
            p.X = this.Size.Width / 2 - Convert.ToInt16(curData.Margin) * pixel_mm - lbl_Sentence1.Size.Width;
            p.Y = 70;
            lbl_Sentence1.Location = p;

            lbl_Sentence2.Size = s;
            p.X = this.Size.Width / 2 + Convert.ToInt16(curData.Margin) * pixel_mm;
            lbl_Sentence2.Location = p;

            lbl_Sentence1.Visible = true;
            lbl_Sentence2.Visible = true;
            
            // The focal point starts centred above the rows, at Y 65, just over the labels' Y of
            // 70.
            p.X = this.Size.Width / 2 - lbl_FocalPoint.Size.Width / 2;
            p.Y = 65;
            lbl_FocalPoint.Location = p;
        }

        /// <summary>
        /// Pages the sentence drill, one step per timer1 tick. State 0 builds a page. State 10
        /// moves the focal point down 1 pixel per tick. State 20 builds the next page or, at the
        /// passage end, stops timer1 and raises materialFinish.
        /// </summary>
        private void SBS_Mode()
        {
            Point point = new Point();
            Point p = new Point();

            switch (SBSState)
            {
                case 0:
                    SBSPassageLineCount = 0;
                    showSBSPassage();
                    SBSState = 10;
                    break;
                case 10:
                    
                    point=lbl_FocalPoint.Location;
                    p.X=point.X;
                    p.Y=point.Y+1;
                    lbl_FocalPoint.Location=p;
                    // A page stays until the focal point passes (lines + 2) * 20. With 23 rows
                    // that is Y 500, about 436 ticks from Y 65; at the 20 ms interval State() sets
                    // for AppearTime 10, that is about 8.7 seconds.
                    if (p.Y > (SBSPassageLineCount+2) * 20)
                    {
                        SBSState = 20;
                    }
                    
                    break;
                case 20:
                    if (curWord < material.GetLength(0))
                        SBSState = 0;
                    else
                    {
                        materialFinish = true;
                        timer1.Stop();
                        SBSState = -1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds the lengths of material[0] through material[wordCount], inclusive and counted from
        /// the start, plus wordCount - 1 for the gaps. Example: words "a", "bb", "ccc" with
        /// wordCount 2 give 1 + 2 + 3 + 1 = 7.
        /// </summary>
        private int GetCharCount(int curIndex, int wordCount)
        {
            int i = 0;
            for (int j = 0; j <= wordCount; j++)
            {
                i += material[j].Length;
            }
            return i + wordCount - 1;
        }

        /// <summary>
        /// Splits the passage into words and packs them into lines of at most 72 characters. Each
        /// word is followed by a space, and that space counts toward the limit. Line breaks in the
        /// passage become spaces first, so the packing alone decides where lines end. Example: a
        /// 70-character line cannot take a 3-letter word, since 70 + 3 + 1 &gt; 72.
        /// </summary>
        private void ReadSPDMaterialIntoLines(int Margin )
        {
            int charsPerLine = 72;

            // Loads the speed-reading passage for the item's level.
            string passage= ReadData.GetPassageContents(curData.SPDRDFilePath, curData.Level, contentType.SPDRD);
                
            

            passage = passage.Replace("\r", "");
            passage = passage.Replace("\n", " ");
            // Splitting on single spaces with None keeps empty entries for repeated spaces. Each
            // one still adds a space to its line.
            material = passage.Split(spaceSeparators, System.StringSplitOptions.None );
            int lineCount=0;
            int wordIndex = 0;
            SPDRDLine.Clear();
            while (wordIndex < material.GetLength(0))
            {
                SPDRDLine.Add("");
                // Adds words until the next one, with its trailing space, would pass charsPerLine.
                // That word then starts a new line on the next pass of the outer loop.
                while (SPDRDLine[lineCount].Length <= charsPerLine && wordIndex < material.GetLength(0))
                {
                    int length=SPDRDLine[lineCount].Length + material[wordIndex].Length+1;
                    if (length <= charsPerLine)
                    {
                        SPDRDLine[lineCount] += material[wordIndex] + " ";
                        wordIndex++;
                    }
                    else
                    {
                        break;
                    }
                }
                lineCount++;
            }
        }


        /// <summary>
        /// Runs the speed-reading drill, one step per timer1 tick. States 0 and 10 prepare and fill
        /// a page of up to 23 lines. Highlight mode alternates states 20 and 30, selecting
        /// HighlightWord words at a time. Margin mode cycles states 40, 45 and 50, moving a
        /// HighlightWidth-character selection one character per tick between two margin markers.
        /// State 60 ends the drill.
        /// </summary>
        private void SPDRD_Mode()
        {
            Point p = new Point();
            Size s = new Size();
            int line = 1;
            int newLine = 1;
            int curSPDIndex = 0;
            switch (SPDRDState)
            {
                case 0:
                    // Highlight mode always starts at the line's first character, so the item's
                    // Margin is set to 0 for it.
                    if(SPDRDMode==SPDRDMode.HighlightMode)
                        curData.Margin = 0;

                    ReadSPDMaterialIntoLines(curData.Margin);

                    //hide not needed labels and textbox
                    lbl_Word.Visible = false;
                    lbl_Sentence1.Visible = false;
                    lbl_Sentence2.Visible = false;

                    lbl_SV_Question.Visible = false;
                    lbl_Question.Visible = false;
                    lbl_FocalPoint.Visible = false;
                    lbl_LeftMargin.Visible = false;
                    lbl_RightMargin.Visible = false;

                    // A 740 by 440 page at (30, 70) holds the 23 lines of 72 characters in the
                    // fixed-width font.
                    s.Height=440;
                    s.Width = 740;
                    p.X = 30;
                    p.Y = 70;
                    tb_SPDRD.Location = p;
                    tb_SPDRD.Size = s;
                    tb_SPDRD.SelectionBackColor = Color.Azure;
                    tb_SPDRD.SelectionColor=Color.Black;
                    curSPDChar = 0;
                    curSPDRDLine = 0;
                    SPDRDSelectStart = 0;

                    SPDRDState = 10;
                    break;
                case 10:
                    tb_SPDRD.Clear();
                    // Each page gets the next 23 packed lines, or fewer at the end. curSPDRDLine
                    // remembers where the next page starts.
                    for (int i = 0; i < 23; i++)
                    {
                        if (curSPDRDLine < SPDRDLine.Count)
                        {   
                            tb_SPDRD.Text += SPDRDLine[curSPDRDLine] + "\n";
                            curSPDRDLine++;
                        }
                        else
                            break;
                    }
                    tb_SPDRD.Visible = true;
                    SPDRDSelectStart = 0;
                    if (SPDRDMode == SPDRDMode.HighlightMode)
                    {
                        curSPDChar = 0;
                        SPDRDState =20;
                    }
                    else
                    {
                        curSPDChar = 0;
                        // Margin mode selects the first character at once and goes to state 40 to
                        // set up the line's markers.
                        tb_SPDRD.Select(curSPDChar, 1);
                        SPDRDState = 40;
                    }
                    break;
                case 20:
                    {
                        // Moves curSPDChar past HighlightWord spaces. Since every packed word ends
                        // in a space, that covers HighlightWord whole words. Example:
                        // HighlightWord 2 on "the cat sat " selects "the cat ".
                        int highlightWord = 0;
                        SPDRDSelectStart = curSPDChar; 
                        while (highlightWord < curData.HighlightWord && curSPDChar < tb_SPDRD.Text.Length)
                        {
                            String letter = tb_SPDRD.Text.Substring(curSPDChar, 1);
                            if (letter == " ")
                            {
                                highlightWord++;
                            }
                            curSPDChar++;

                        }
                        // Gives the text now selected the box's own Azure and black formatting
                        // before the selection moves to the next group.
                        tb_SPDRD.SelectionBackColor = Color.Azure;
                        tb_SPDRD.SelectionColor = Color.Black;
                        tb_SPDRD.Focus();
                        tb_SPDRD.Select(SPDRDSelectStart, curSPDChar - SPDRDSelectStart);
                        testContinue = false;
                    }
                // States 20 and 30 take one tick each, so a new word group is highlighted every
                // second tick of timer1.
                SPDRDState = 30;
                break;
                case 30:
                    // Stays on this page while text is left, loads the next page while lines
                    // remain, and otherwise ends.
                    if (curSPDChar < tb_SPDRD.Text.Length)
                    {
                        SPDRDState = 20;
                    }
                    else
                    {
                        if (curSPDRDLine < SPDRDLine.Count)
                        {
                            SPDRDState = 10;
                        }
                        else
                            SPDRDState = 60;
                    }
                    break;
                case 40:
                    // State 40 starts a line in margin mode. It skips Margin characters and then
                    // scans forward with GetLineFromCharIndex until the line number changes, which
                    // gives the line's length.
                    SPDRD_ThisIsNewLine = true;
                    curSPDChar += curData.Margin;
                    curSPDIndex = curSPDChar;
                    line = tb_SPDRD.GetLineFromCharIndex(curSPDChar);
                    leftMarginMarker = tb_SPDRD.GetPositionFromCharIndex(curSPDChar);
                    
                    do
                    {
                        curSPDIndex++;
                        newLine = tb_SPDRD.GetLineFromCharIndex(curSPDIndex);
                    } while (newLine <= line && curSPDIndex < tb_SPDRD.Text.Length );
                    
                    // Example: a line starting at 0 with Margin 5 starts the highlight at 5. If
                    // the next line starts at 73, the count is 73 - 1 - 5 - 5 = 62 steps. A count
                    // of 0 or less falls back to HighlightWidth.
                    SPDRD_CharCountForThisLine=curSPDIndex-1-curSPDChar-curData.Margin;
                    if (SPDRD_CharCountForThisLine <= 0)
                        SPDRD_CharCountForThisLine = curData.HighlightWidth;

                    leftMarginMarker.X += tb_SPDRD.Location.X;
                    // Text positions are relative to the box, so the box location is added. The
                    // extra 18 pixels put the marker under the line's text.
                    leftMarginMarker.Y += tb_SPDRD.Location.Y + 18;
                    // Only the X of this position is used. The right marker takes the left
                    // marker's Y, so both sit on the same row.
                    rightMarginMarker = tb_SPDRD.GetPositionFromCharIndex(SPDRD_CharCountForThisLine+curData.Margin);
                    rightMarginMarker.X += tb_SPDRD.Location.X;
                    rightMarginMarker.Y = leftMarginMarker.Y;
                    lbl_LeftMargin.Location = leftMarginMarker;
                    lbl_RightMargin.Location = rightMarginMarker;

                    lbl_LeftMargin.Visible = true;
                    lbl_RightMargin.Visible = true;

                    SPDRD_CurLineChar = 0;
                    SPDRDState = 45;
                    break;

                case 45:
                    tb_SPDRD.SelectionBackColor = Color.Azure;
                    tb_SPDRD.SelectionColor = Color.Black;
                    tb_SPDRD.Focus();
                    // Selects HighlightWidth characters from the cursor and then moves the cursor
                    // one character. The selection slides along the line by one character per
                    // tick.
                    tb_SPDRD.Select(curSPDChar, curData.HighlightWidth);
                    curSPDChar++;
                    SPDRD_CurLineChar++;

                    // At the page end it loads the next page or ends the drill. After
                    // SPDRD_CharCountForThisLine steps on a line it goes to state 50 to jump to
                    // the next line.
                    if (curSPDChar >= tb_SPDRD.Text.Length)
                    {
                        if (curSPDRDLine < SPDRDLine.Count)             
                            SPDRDState = 10;                            
                        else
                            SPDRDState = 60;
                    }
                    else if (SPDRD_CurLineChar >= SPDRD_CharCountForThisLine)
                    {
                        
                        SPDRDState = 50;
                    }
                    // On the first step of each line it counts to 18,000,000 on the UI thread.
                    // This holds the first highlight a little longer, and the length of the pause
                    // depends on the machine's speed.
                    if (SPDRD_ThisIsNewLine == true)
                    {
                        long j = 0;
                        while (j <= 18000000)
                            j++;
                        SPDRD_ThisIsNewLine = false;
                    }
                    testContinue = false;
                     
                    break;

                case 50:
                    // Moves the cursor to the first character of the next visual line. State 40
                    // then adds the margin again.
                    line = tb_SPDRD.GetLineFromCharIndex(curSPDChar);
                    do
                    {
                        curSPDChar++;
                        newLine = tb_SPDRD.GetLineFromCharIndex(curSPDChar);
                    }
                    while (newLine <= line);
                    line = newLine;
                    SPDRDState = 40;
                    break;
                case 60:
                    materialFinish = true;
                    lbl_LeftMargin.Visible = false;
                    lbl_RightMargin.Visible = false;
                    timer1.Stop();
                    tb_SPDRD.Visible = false;
                    SPDRDState = -1;
                    break;
            }
        }

        /// <summary>
        /// Fills selectedQAList with up to QuestionCount QA strings, drawn at random without
        /// repeats.
        /// </summary>
        private void GetSVQA(int level)
        {
            List<string> randomList = new List<string>();
            List<string> testList = new List<string>();

            // The quick test removes each drawn entry from ReadData.pd, so it asks from the QA
            // entries that the constructor kept.
            if (curMode == TestMode.QuickTest)
                testList.AddRange(allQAList);
            else
            for (int i = 0; i < ReadData.pd.Count; i++)
            {
                ReadData.PV_Data data = ReadData.pd[i];
                if (data.Type == "SV - QA")
                {
                    randomList.Add(data.QAData); 
                    testList.Add(data.QAData);
                }
            }
            int random=0;
            int cnt=0;
            // When the pool is not larger than QuestionCount, QuestionCount is lowered to the pool
            // size minus 1 and written back to curData. Example: 5 entries and QuestionCount 8
            // give 4 questions.
            if (testList.Count <= curData.QuestionCount )
            {
                if(testList.Count>0)
                    curData.QuestionCount = testList.Count-1;
                else
                    curData.QuestionCount = 0;
            }

            // The loop runs at least once and gives up after QuestionCount * 50 passes. With an
            // empty pool, rand.Next(0) returns 0 and nothing is added.
            do
            {
                cnt++;

                random = rand.Next(testList.Count);
                if (testList.Count > 0)
                {
                    selectedQAList.Add(testList[random]);
                    testList.RemoveAt(random);
                }
            }
            while (selectedQAList.Count < curData.QuestionCount && cnt< curData.QuestionCount*50 );
            cnt = 0;
        }

        /// <summary>
        /// Builds the shuffled answer list for the QA drill. Each entry is split into [0] the
        /// question and [1] onward its answers. Every answer goes into the pool, and field 1 is
        /// taken as the right answer.
        /// </summary>
        private List<string> GetSVQAAnswers(int level)
        {
            List<string> randomList = new List<string>(); 
            correctQAAnswerList.Clear();
            
            foreach(String QA in selectedQAList)
            {
                String[] QAData = QA.Split(Main.chrSeparators, System.StringSplitOptions.None);
                for (int j = 1; j < QAData.GetLength(0); j++)
                {
                    randomList.Add(QAData[j]);
                    // QAData[1] is added once for each answer of the entry, so the list can hold
                    // repeats. Scoring only checks whether an answer is in it.
                    correctQAAnswerList.Add(QAData[1]);
                }
            }
            List<string> outputList = new List<string>();
            int cnt = 0;
            // Draws and removes one random answer per pass, a shuffle without repeats. Example: 2
            // questions with 4 answers each give 8 items, well under the 400-pass cap for
            // QuestionCount 2. With QuestionCount 0 the cap is 0 and the list comes back empty.
            while (randomList.Count>0 && cnt<curData.QuestionCount*200)
            {
                int random = rand.Next(randomList.Count);
                cnt++;
                outputList.Add(randomList[random]);
                randomList.RemoveAt(random);          
                
            }
            return outputList;
        }

        /// <summary>
        /// Lays out the two-list picker: choices in lv_SV on the left, picks in lv_SV_Correct on
        /// the right. Each list gets a background label 5 pixels larger on every side as a frame,
        /// and the Select and Deselect buttons are shown.
        /// </summary>
        private void ShowSVQAAnswers(List<string> randomList)
        {

             Size size = new Size(426,437);
             lv_SV.Size= size;

             lv_SV.Visible = true;
             lv_SV.Items.Clear();
             lv_SV.View = View.List;
             Font font = new Font("Arial", 14, FontStyle.Bold);
             lv_SV.Font = font;
             Point p = new Point();
             p.X = 30;
             p.Y = 70;
             lv_SV.Location = p;
             lbl_FocalPoint.Visible = false;
             

             lv_SV.Items.Clear();
             lv_SV_Correct.Items.Clear();

             foreach (string word in randomList)
             {
                 lv_SV.Items.Add(new ListViewItem(word));
             }
             p.X -= 5;
             p.Y -= 5;
             size.Width += 10;
             size.Height += 10;
             lbl_SV_Backgound1.Size = size;
             lbl_SV_Backgound1.Location = p;
             lbl_SV_Backgound1.Visible = true;
             
             size.Width = 247;
             size.Height = 325;
             lv_SV_Correct.Size = size;
             p.X = 524;
             p.Y = 109;
             lv_SV_Correct.Location = p;
             lv_SV_Correct.Font = font;
             lv_SV_Correct.View = View.List;
             lv_SV_Correct.Visible = true;
             p.X -= 5;
             p.Y -= 5;
             size.Width += 10;
             size.Height += 10;
             lbl_SV_Backgound2.Size = size;
             lbl_SV_Backgound2.Location = p;
             lbl_SV_Backgound2.Visible = true;

             btn_Deselect.Visible = true;
             btn_Select.Visible = true;

             lv_SV.Visible = true;
        }

        /// <summary>
        /// Shows the drawn questions on the first timer1 tick and ends the drill on the next one.
        /// The questions therefore stay for one timer1 interval, which is AppearTime milliseconds
        /// for this type.
        /// </summary>
        private void SVQA_Mode()
        {

            if (lbl_SV_Question.Visible == true)
            {
                materialFinish = true;
                timer1.Stop();
            }
            else
            {

                lbl_Word.Visible = false;
                lbl_Sentence1.Visible = false;
                lbl_Sentence2.Visible = false;
                lbl_Question.Visible = false;
                tb_SPDRD.Visible = false;

                lbl_FocalPoint.Visible = false;

                lbl_SV_Question.AutoSize = true;
                lbl_SV_Question.Font = new Font("Arial", 16, FontStyle.Bold);

                lbl_SV_Question.Text = "";
                    
                // Clears the previous draw so a retry asks a new set.
                selectedQAList.Clear();                
                GetSVQA(curData.Level);
                foreach (String QA in selectedQAList)
                {
                    String[] QAData = QA.Split(Main.chrSeparators, System.StringSplitOptions.None);
                    lbl_SV_Question.Text += QAData[0] + "\n";
                }

                Point p = new Point();
                // AutoSize has already fit the label to the text, so its width can centre it. The
                // frame label behind it is 8 pixels larger on every side.
                p.X = (this.Size.Width - lbl_SV_Question.Size.Width) / 2;
                p.Y = 200;
                lbl_SV_Question.Location = p;
                lbl_SV_Question.Visible = true;

                p.X -= 8;
                p.Y -= 8;

                Size s = new Size();
                s.Width = lbl_SV_Question.Size.Width + 16;
                s.Height = lbl_SV_Question.Size.Height + 16;

                lbl_SV_Backgound1.Size = s;
                lbl_SV_Backgound1.Location = p;
                lbl_SV_Backgound1.Visible = true;


            }
        }

        /// <summary>
        /// Picks count distinct characters from symbolList at random. Each pick is removed from the
        /// list, and what is left is stored in remainingSymbols as the source of wrong choices. A
        /// count above the list length is lowered to length minus 1. Example: 5 symbols and count 8
        /// give 4.
        /// </summary>
        private string GetRandomSymbols(string symbolList, int count)
        {
            string outputSymbolList = "";
            string thisSymbol = "";
            int position = 0;
            int cnt = 0;

            if (count > symbolList.Length)
                count = symbolList.Length - 1;
            do
            {
                cnt++;

                position = rand.Next(symbolList.Length);

                if (position >= symbolList.Length)
                    position = symbolList.Length - 1;

                thisSymbol = symbolList.Substring(position, 1);

                // A drawn character that is already in the output is skipped without removing it.
                // This only happens when symbolList holds the same character twice, and cnt limits
                // the passes to count * 50.
                if (!outputSymbolList.Contains(thisSymbol))
                {
                    symbolList = symbolList.Remove(position, 1);
                    outputSymbolList += thisSymbol;
                }
            }
            while (outputSymbolList.Length < count && cnt < count * 50);
            remainingSymbols = symbolList;
            return outputSymbolList;
        }
        /// <summary>
        /// Returns the Y positions for the answer buttons in random order. It shuffles the digits
        /// "123" or "1234" by swapping two different digits digits * 3 times, then maps each digit
        /// d to position[d - 1]. Example: "312" gives 334, 182, 258.
        /// </summary>
        private List<int> GetAnswerArrangements(int digits)
        {
            List<int> answers = new List<int>();
            int pos1 = 0;
            int pos2 = 0;
            int[] position = new int[5];
            position[0] = 182;
            position[1] = 258;
            position[2] = 334;
            position[3] = 410;
            
            string numbers = "";
            for (int i = 1; i <= digits; i++)
                numbers+=i.ToString();

            for (int i = 1; i <= digits * 3; i++)
            {
                pos1 = rand.Next(digits);
                pos2 = rand.Next(digits);
                // Equal positions would be no swap, so the pass is repeated.
                if (pos1 == pos2)
                {
                    i--;
                }
                else
                {
                    string num1 = numbers.Substring(pos1, 1);
                    string num2 = numbers.Substring(pos2, 1);

                    // Swaps the two digits through the placeholder "t". Example: swapping 1 and 3
                    // in "123" goes "t23", "t21", "321".
                    numbers = numbers.Replace(num1, "t");
                    numbers = numbers.Replace(num2, num1);
                    numbers = numbers.Replace("t", num2);
                }
            }

            answers.Add(position[Convert.ToInt16(numbers.Substring(0, 1))-1]);
            answers.Add(position[Convert.ToInt16(numbers.Substring(1, 1))-1]);
            answers.Add(position[Convert.ToInt16(numbers.Substring(2, 1))-1]);
            if (numbers.Length > 3)
                answers.Add(position[Convert.ToInt16(numbers.Substring(3, 1))-1]);
            return answers;
        }
        /// <summary>
        /// Fills the symbol picker. It takes CorrectSymbol of the symbols shown and WrongSymbol of
        /// the unshown ones, shuffles them together into lv_SV, and clears lv_SV_Correct for the
        /// user's picks.
        /// </summary>
        private void ShowSymbolsSelections()
        {
            Size size = new Size(426, 437);
            lv_SV.Size = size;

            lv_SV.Visible = true;
            int cnt = 0;
            string symbol = symbolShown;
            string symbolOut1 = "";
            string symbolOut2 = "";
            string symbolOut3 = "";
            string symbolOut = "";

            int randomPosition = 0;
            string symbolCharacter = "";

            lv_SV.Items.Clear();
            lv_SV_Correct.Items.Clear();
            

            
            lv_SV.View = View.SmallIcon;
            // material[0] names the font family for the symbols, so they are drawn in the same
            // face as when shown.
            Font font = new Font(material[0], 26, FontStyle.Bold);
            lv_SV.Font = font;
            Point p = new Point();
            p.X = 30;
            p.Y = 70;
            lv_SV.Location = p;
            lbl_FocalPoint.Visible = false;
           
            
            // CorrectSymbol is capped at one less than the number of symbols shown and written
            // back to curData. Example: 6 shown and CorrectSymbol 6 give 5 right choices.
            if (curData.CorrectSymbol >= symbolShown.Length)
                curData.CorrectSymbol= symbolShown.Length-1;
            do
            {
                cnt++;

                
                randomPosition = rand.Next(symbol.Length);
                

                //if last character selected
                //reassign random position to be last character
                if (randomPosition >= symbol.Length)
                    randomPosition =symbol.Length-1;

                symbolCharacter = symbol.Substring(randomPosition, 1);

                if (!symbolOut1.Contains(symbolCharacter))
                {
                    symbol = symbol.Remove(randomPosition, 1);
                    symbolOut1 += symbolCharacter;
                }
            }
            while (symbolOut1.Length< curData.CorrectSymbol && cnt < curData.CorrectSymbol * 50);
            
            cnt = 0;
            // Wrong choices come from remainingSymbols and are removed from it, with the same cap
            // as the right ones. A retry rebuilds remainingSymbols in state 20 through
            // GetRandomSymbols.
            if (curData.WrongSymbol >= remainingSymbols.Length)
                curData.WrongSymbol = remainingSymbols.Length - 1;
            do
            {
                cnt++;

                
                randomPosition = rand.Next(remainingSymbols.Length);
                

                //if last character selected
                //reassign random position to be last character
                if (randomPosition >= remainingSymbols.Length)
                    randomPosition = remainingSymbols.Length - 1;

                symbolCharacter = remainingSymbols.Substring(randomPosition, 1);

                if (!symbolOut2.Contains(symbolCharacter))
                {
                    remainingSymbols = remainingSymbols.Remove(randomPosition, 1);
                    symbolOut2 += symbolCharacter;
                }


            }
            while (symbolOut2.Length < curData.WrongSymbol && cnt < curData.WrongSymbol * 50);

            symbolOut = symbolOut1 + symbolOut2;
            cnt = 0;
            do
            {
                cnt++;


                // Draws and removes one symbol per pass, so the list order mixes right and wrong
                // choices.
                randomPosition = rand.Next(symbolOut.Length);
                symbolCharacter = symbolOut.Substring(randomPosition, 1);
                symbolOut = symbolOut.Remove(randomPosition, 1);

                symbolOut3 += symbolCharacter;
                lv_SV.Items.Add(new ListViewItem(symbolCharacter));



            }
            while (symbolOut.Length > 0 && cnt < (symbolOut1.Length + symbolOut2.Length) * 50);

            p.X -= 5;
            p.Y -= 5;
            size.Width += 10;
            size.Height += 10;
            lbl_SV_Backgound1.Size = size;
            lbl_SV_Backgound1.Location = p;
            lbl_SV_Backgound1.Visible = true;

            lv_SV_Correct.Items.Clear();
            size.Width = 247;
            size.Height = 325;
            lv_SV_Correct.Size = size;
            p.X = 524;
            p.Y = 109;
            lv_SV.View = View.SmallIcon;
            lv_SV_Correct.Location = p;
            lv_SV_Correct.Font = font;
            lv_SV_Correct.View = View.List;
            lv_SV_Correct.Visible = true;
            p.X -= 5;
            p.Y -= 5;
            size.Width += 10;
            size.Height += 10;
            lbl_SV_Backgound2.Size = size;
            lbl_SV_Backgound2.Location = p;
            lbl_SV_Backgound2.Visible = true;

            btn_Deselect.Visible = true;
            btn_Select.Visible = true;

            lv_SV.Visible = true;
        }
        /// <summary>
        /// Shows the symbols in a 300 by 300 box at the form's centre on the first timer1 tick and
        /// ends the drill on the next. It stores the symbols in symbolShown for scoring.
        /// </summary>
        private void SVSYM_Mode()
        {
            if (lbl_SV_Question.Visible == true)
            {
                materialFinish = true;
                timer1.Stop();
            }
            else
            {
                lbl_Word.Visible = false;
                lbl_Sentence1.Visible = false;
                lbl_Sentence2.Visible = false;

                lbl_SV_Question.Visible = true;
                lbl_Question.Visible = false;
                tb_SPDRD.Visible = false;

                Size size = new Size();
                size.Width = 300;
                size.Height = 300;
                lbl_SV_Question.AutoSize = false;
                lbl_SV_Question.Size = size;

                Point p = new Point();
                p.X = (this.Size.Width - lbl_SV_Question.Size.Width) / 2;
                p.Y = (this.Size.Height - lbl_SV_Question.Size.Height) / 2;

                lbl_FocalPoint.Visible = false;
                
                lbl_SV_Question.Font = new Font(material[0], 48, FontStyle.Bold);

                lbl_SV_Question.Location = p;
                // material[1] already holds the random symbols from GetRandomSymbols in state 20.
                // The first SymbolCount of them are shown.
                lbl_SV_Question.Text = material[1].Substring(0, curData.SymbolCount);
                symbolShown = material[1].Substring(0, curData.SymbolCount);

                p.X -= 8;
                p.Y -= 8;

                size.Width = lbl_SV_Question.Size.Width + 16;
                size.Height = lbl_SV_Question.Size.Height + 16;

                lbl_SV_Backgound1.Size = size;
                lbl_SV_Backgound1.Location = p;
                lbl_SV_Backgound1.Visible = true;


            }            
        }

        /// <summary>
        /// Runs the timed reading test at timer1's 100 ms ticks. It shows instructions, waits for
        /// ReadTestDlg's start to show the passage, waits for its stop, then shows a summary with
        /// words per minute and ends.
        /// </summary>
        private void RT_Mode()
        {
            Point p = new Point();
            Size s = new Size();
        switch (RTState)
            {
                case 0:
                    curData.Margin = 0;
                        //hide not needed labels and textbox
                    lbl_Word.Visible = false;
                    lbl_Sentence1.Visible = false;
                    lbl_Sentence2.Visible = false;

                    lbl_SV_Question.Visible = false;
                    lbl_Question.Visible = false;
                    lbl_FocalPoint.Visible = false;
                    lbl_LeftMargin.Visible = false;
                    lbl_RightMargin.Visible = false;

                    s.Height = 440;
                    s.Width = 740;
                    p.X = 30;
                    p.Y = 60;
                    tb_SPDRD.Location = p;
                    tb_SPDRD.Size = s;
                    tb_SPDRD.SelectionBackColor = Color.Azure;
                    tb_SPDRD.SelectionColor = Color.Black;


                    RTState = 10;
                    break;
                case 10:
                    tb_SPDRD.Clear();
                    tb_SPDRD.Text = "\nInstructions:\n1. Click on the 'START TIMER' button on the timer. \n2. Text will appear and read as fast as you can. \n3. After finish reading, click on the 'STOP TIMER' button.\n4. Answer all questions.";
                        
                    tb_SPDRD.Visible = true;
                    RTTimerStarted = false;
                    // Lets the timer window accept a start only now that the instructions are on
                    // screen.
                    ReadTestDlg.AllowStart();
                                
                    RTState = 20;
                    break;

                case 20:
                        if (RTTimerStarted)
                        {
                            // The passage appears only once the timer has started, so the measured
                            // time covers the reading.
                            tb_SPDRD.Text = ReadData.GetPassageContents(curData.RTFilePath, curData.Level, contentType.RT);
                            RTState = 30;
                        }
                    break;

                case 30:
                    if (RTTimerStarted == false)
                        RTState = 60;
                    break;
                
                case 60:
                    // Words are counted by splitting on single spaces. Example: 300 words in 120
                    // seconds give 300 / 2 = 150 words per minute. A zero time gives 0.
                    String[] wordCount = tb_SPDRD.Text.Split(spaceSeparators, System.StringSplitOptions.None);

                    double wpm = 0;

                    if (RTTime.TotalSeconds > 0)
                        wpm = wordCount.Length / (RTTime.TotalSeconds / 60);
                             
                    RTWPM = Convert.ToInt32 ( wpm);
                    String minutes = RTTime.Minutes.ToString();
                    String seconds = (RTTime.Seconds % 60).ToString();
                    tb_SPDRD.Text = "\n\n   Summary :\n      - Number of words in the passage : " + wordCount.Length.ToString()
                        + "\n      - Time needed to finish reading : " + minutes + " min " + seconds + " sec"
                        + "\n      - Reading Speed : " + RTWPM.ToString() + " Word Per Minute"
                        + "\n\n      Click on 'Continue' to proceed to the comprehension test.";
                    
                    bContinue = false;
                    // The summary waits for Continue. State 1100 sees materialFinish after states
                    // 70 and 80, and state 1200 waits for bContinue, since auto advance does not
                    // apply to reading tests.
                    gbtn_Continue.Enabled = true;

                    lbl_SV_Question.Visible = false;
                    lbl_SV_Backgound1.Visible = false;
                    RTState = 70;
                    break;
                case 70:
                    RTState = 80;
                    break;

                case 80:
                    timer1.Stop();
                    materialFinish = true;

                    lbl_Question.Visible = false;
                    RTState = -1;
                    break;

            }
        }
        /// <summary>
        /// curUser keeps the name as given, so an empty name still means quick test to
        /// gbtn_Report_Click. Only the label shows "Quick Test".
        /// </summary>
        public void SetCurUser(string user)
        {
            curUser = user;
            if (user == "")
                user = "Quick Test";

            lbl_UserName.Text = user;
        }

        public void SetMode(TestMode mode)
        {
            curMode = mode;
        }

        /// <summary>
        /// Asks for a reading test as the next regular item.
        /// </summary>
        public void RunReadTest()
        {
            bRunReadTest = true;
            
        }

        

        private void btn_Continue_Click(object sender, EventArgs e)
        {                        
            
        }

        

        /// <summary>
        /// Chooses curData for the user's current program entry. It reloads material when the level
        /// changed, then picks a random passage of that level whose Type matches the module,
        /// preferring passages the user has not read. When none match, it marks the item "End".
        /// </summary>
        public void GetNextUserMaterial()
        {
            // The program index and the entry it names come from the user's saved progress.
            curProgramIdx = UserProgress.GetProgramIdx(curUser);            
            UserProgress.ProgramData pgmData = UserProgress.GetProgramType(curProgramIdx);

            if (bRunReadTest)
            {
                pgmData.module = "READING TEST";
            }

            Random random = new Random();
            List<ReadData.PV_Data> levelPassages = new List<ReadData.PV_Data>();
            List<ReadData.PV_Data> levelAndReadPassages = new List<ReadData.PV_Data>();
            string module = "";

            // Both speed-reading variants use the same passages, so matching is on "SPDRD" alone.
            // The chosen passage's Type then takes the program's full module name, so the margin
            // or highlight variant follows the program.
            if (pgmData.module.Contains("SPDRD"))
            {
                module = "SPDRD";
            }
            else
                module=pgmData.module;
            
            List<string> usedPassage = UserProgress.GetAllUsedPassages(curUser);

            // Material is reloaded when none is loaded or the loaded set starts above the needed
            // level. The check below shows LevelAdvance and reloads when the user has moved past
            // the loaded level. Past the package's end the level is 0, which has no material to
            // read: nothing then matches and the type becomes "End".
            if (ReadData.pd.Count == 0)
                ReadData.ReadPVMaterial(pgmData.level, TestMode.Regular);
            else if (ReadData.pd[0].Level > pgmData.level && pgmData.level > 0)
                ReadData.ReadPVMaterial( pgmData.level, TestMode.Regular);

            if (ReadData.pd.Count > 0)
            {
                if (ReadData.pd[0].Level < pgmData.level)
                {
                    LevelAdvance level = new LevelAdvance();

                    
                    level.userName = curUser;
                    level.level = pgmData.level;
                    level.ShowDialog();
                    ReadData.ReadPVMaterial(pgmData.level, TestMode.Regular);
                   
                }
            }

 
                for (int i = 0; i <= ReadData.pd.Count - 1; i++)
                {

                    // Passages of the program level whose Type contains the module are split in
                    // two. levelPassages gets those not in the user's used list, or with no name;
                    // levelAndReadPassages gets those already used. The second list is drawn
                    // from only when the first is empty.
                    if (ReadData.pd[i].Level == pgmData.level && ReadData.pd[i].Type.Contains(module))
                    {
                        // Find returns null when the name is not in the list. The comparison
                        // ignores case.
                        string usedName= usedPassage.Find(p => p.Equals(ReadData.pd[i].passageName, StringComparison.OrdinalIgnoreCase));
                        if (usedName == "" || usedName==null||ReadData.pd[i].passageName=="")
                            levelPassages.Add(ReadData.pd[i]);
                        else if(usedName!="")
                            levelAndReadPassages.Add(ReadData.pd[i]);
                    }
                }

                int curRandom = 0;
                if (levelPassages.Count > 0)
                {
                    curRandom = random.Next(levelPassages.Count);
                    curData = levelPassages[curRandom];
                    
                    if (module.Contains("SPDRD"))
                        curData.Type = pgmData.module;
                }
                else if (levelAndReadPassages.Count > 0)
                {
                    curRandom = random.Next(levelAndReadPassages.Count);
                    curData = levelAndReadPassages[curRandom];
                    
                    if (module.Contains("SPDRD"))
                        curData.Type = pgmData.module;
                }
                else
                {
                    // State 0 sees "End", shows EndOfMaterial and closes the form.
                    curData.Level = pgmData.level;
                    curData.Type = "End";
                }
        }
        
        /// <summary>
        /// Quick test: takes a random item and removes it from ReadData.pd, so no item runs twice.
        /// When pd is empty the item becomes "End".
        /// </summary>
        public void GetRandomMaterial()
        {

            Random random = new Random();
            if (ReadData.pd.Count > 0)
            {
                int curRandom = random.Next(ReadData.pd.Count);
                curData = ReadData.pd[curRandom];
                ReadData.pd.RemoveAt(curRandom);
            }
            else
                curData.Type = "End";
        }

        /// <summary>
        /// Check if this is the first time running this test or not.
        /// READING TEST counts as first time until it has been run twice.
        /// </summary>
        /// <param name="user"> running user </param>
        /// <param name="module"> test module </param>
        /// <returns> true if the help screen should be shown </returns>
        private bool FirstTimeRunningThisTest(string user, string module)
        {

            int cnt = 0;
            // Loads the user's progress from Users\<user>.xml under the program folder into
            // UserProgress.userData.
            string path = Application.StartupPath + @"\Users\" + user + ".xml";
            UserProgress.GetUserProgress(path);
            for (int i = 0; i < UserProgress.userData.resultList.Count; i++)
            {
                if (UserProgress.userData.resultList[i].Module == module)
                {
                    // Reading tests count their earlier results. Any other module returns false at
                    // its first earlier result.
                    if (module.Contains("READING TEST"))
                    {
                        cnt++;
                        if (cnt > 2)
                            return false;
                    }
                    else
                        return false;
                }
            }
            // A user with no results at all gets no help screen.
            if (UserProgress.userData.resultList.Count == 0)
                return false;
            // Example: one earlier reading test leaves cnt at 1 and shows help. Two give cnt 2 and
            // return false here.
            if(module.Contains("READING TEST") && cnt>1 )
                return false;

            return true;
        }

        /// <summary>
        /// Shows a centred "Click 'Continue'" prompt with an 8-pixel frame when auto advance is
        /// off.
        /// </summary>
        private void ShowClickContinue()
        {
            lbl_SV_Question.AutoSize = true;
            lbl_SV_Question.Font = new Font("Arial", 16, FontStyle.Bold);

            lbl_SV_Question.Text = "Click 'Continue'";

            Point p = new Point();
            p.X = (this.Size.Width - lbl_SV_Question.Size.Width) / 2;
            p.Y = 200;
            lbl_SV_Question.Location = p;
            lbl_SV_Question.Visible = true;

            p.X -= 8;
            p.Y -= 8;

            Size s = new Size();
            s.Width = lbl_SV_Question.Size.Width + 16;
            s.Height = lbl_SV_Question.Size.Height + 16;

            lbl_SV_Backgound1.Size = s;
            lbl_SV_Backgound1.Location = p;
            lbl_SV_Backgound1.Visible = true;
        }


        /// <summary>
        /// One step of the session, called from timer2_Tick. Each case sets the next state or
        /// leaves it unchanged to wait. Waiting states poll materialFinish, bContinue or bRetry,
        /// and a retry sends the flow back to state 20 to rebuild the item.
        /// </summary>
        private void State()
        {
            Point p = new Point();
            int correctAnswer=0 ;
            switch (state)
            {
                case 0:

                    score = 0;
                    bflashButtons = false;
                    lbl_FocalPoint.Visible = true;
                    lbl_Question.Visible = false;
                    curCorrect = 0;
                    curIncorrect = 0;

                    // The average shown counts only the quick tests finished before this one,
                    // since totalQuickTest grows after it is shown.
                    if (curMode == TestMode.QuickTest)                    
                    {                        
                        GetRandomMaterial();

                        if (totalQuickTest > 0)
                            lbl_InfoScore.Text = (totalQuickTestScore / totalQuickTest).ToString("0.0");
                        else
                            lbl_InfoScore.Text = "0.0";

                        totalQuickTest++;
                        lbl_ProgramIndex.Text = totalQuickTest.ToString();
                    }
                    else
                    {
                        // Regular mode reloads the user's progress file first, so the average and
                        // program index reflect the last result saved.
                        string path = Application.StartupPath + @"\Users\" + curUser+ ".xml";
                        UserProgress.GetUserProgress(path);
                        lbl_InfoScore.Text = UserProgress.GetAverageScore().ToString("0.0");
                        GetNextUserMaterial();
                        lbl_ProgramIndex.Text = UserProgress.GetProgramIdx(curUser).ToString();
                    }

                    lbl_InfoLevel.Text = curData.Level.ToString();

                    if (curData.Type != "End")
                        state = 20;
                    else
                    {
                        // State 999 matches no case, so State() stays idle while the form closes.
                        EndOfMaterial eom = new EndOfMaterial();
                        eom.ShowDialog();
                        state = 999;
                        this.Close();
                    }
                    break;
                case 20:
                    if (curData.Type == "PV - SBS")
                    {
                        lbl_ModuleType.Text = "Peripheral Vision";
                        lbl_SubModuleType.Text = "Sentence mode";
                        // The sentence drill reads its own passage file and splits it into words
                        // for showSBSPassage.
                        material = ReadData.SBS_GetPassageContents(curData.SBSFilePath, curData.Level).Split(spaceSeparators, System.StringSplitOptions.None);
                        SBSState = 0;
                    }
                    else if (curData.Type == "PV - WBW")
                    {
                        lbl_ModuleType.Text = "Peripheral Vision";
                        lbl_SubModuleType.Text = "Word mode";
                        WBWData = curData.WBWData.Split(Main.chrSeparators, System.StringSplitOptions.None);
                        material = WBWData[0].Split(spaceSeparators, System.StringSplitOptions.None);
                        
                    }
                    else if (curData.Type == "SV - QA")
                    {
                        lbl_ModuleType.Text = "Sub Vocalization";
                        lbl_SubModuleType.Text = "Question/Answer mode";
                        material = curData.QAData.Split(commaSeparators, System.StringSplitOptions.None);                                                
                    }
                    else if (curData.Type == "SV - SYMBOL")
                    {
                        lbl_ModuleType.Text = "Sub Vocalization";
                        lbl_SubModuleType.Text = "Symbol mode";
                        symbolShown = "";
                        material = curData.SYMData.Split(commaSeparators, System.StringSplitOptions.None);
                        // Narrows the symbol pool to SymbolCount random distinct symbols. The rest
                        // go to remainingSymbols for the wrong choices.
                        material[1] = GetRandomSymbols(material[1], curData.SymbolCount);
                    }
                    else if (curData.Type.Contains("SPDRD"))
                    {
                        lbl_ModuleType.Text = "Speed Reading";
                        if (curData.Type.Contains("MARGIN"))
                        {
                            lbl_SubModuleType.Text = "Margin Mode";
                            SPDRDMode = SPDRDMode.MarginMode;
                        }
                        else
                        {
                            lbl_SubModuleType.Text = "Highlight Mode";
                            SPDRDMode = SPDRDMode.HighlightMode;
                        }
                        SPDRDState = 0;
                    }
                    else if (curData.Type.Contains("READING TEST"))
                    {
                        lbl_ModuleType.Text = "Reading Test";
                        lbl_SubModuleType.Text = "Level #" + curData.Level.ToString();
                        Point pnt=new Point();
                        // Puts the timer window 266 pixels left of this form and 50 below its top.
                        // It is clamped to X 0 at the screen edge.
                        pnt.X=this.Location.X-266;
                        if (pnt.X < 0)
                            pnt.X = 0;
                        pnt.Y = this.Location.Y + 50;
                        ReadTestDlg.Show();
                        ReadTestDlg.SetLocation(pnt);
                        
                        RTState = 0;
                    }

                    if (curMode==TestMode.Regular)
                    {
                        // Help is shown before the drill in regular mode, and only when
                        // FirstTimeRunningThisTest says so.
                        if (FirstTimeRunningThisTest(curUser, curData.Type))
                        {
                            Information inform = new Information();
                            inform.SetInformation(GetHelpScreenTitle(curData.Type));
                            inform.ShowDialog();
                        }
                    }

                    state = 50;
                    break;

                case 50:
                    curWord = 0;

                    // Puts the focal point back at its designer position, which the sentence drill
                    // moves. Speed reading keeps it hidden.
                    p = new Point(383, 300);
                    lbl_FocalPoint.Location = p;
                    if(!curData.Type.Contains("SPDRD"))
                        lbl_FocalPoint.Visible = true;
                        
                    lbl_CountDown.Visible = false;
                    lbl_CountDown.Text = countDown.ToString();

                    // A reading test skips the module dialog and state 1000 and goes straight to
                    // timing.
                    if (curData.Type.Contains("READING TEST"))
                        state = 1010;
                    else
                    {
                        ModuleType mt = new ModuleType();
                        mt.SetText(curData.Type);
                        mt.ShowDialog();
                        state = 1000;
                    }
                    
                    break;
                case 1000:

                    double result = 0;

                    lbl_SV_Backgound1.Visible = false;
                    lbl_SV_Question.Visible = false;
                    timer1.Enabled = true;

                    state = 1010;

                    break;
                case 1010:
                    
                    // Sets timer1's interval per type before starting it. Highlight mode uses
                    // HighlightTime milliseconds, clamped to 10 through 10000.
                    if (curData.Type.Contains("SPDRD"))
                    {
                        if (SPDRDMode == SPDRDMode.HighlightMode)
                        {
                            if (curData.HighlightTime< 10)
                                curData.HighlightTime = 10;
                            else if (curData.HighlightTime > 10000)
                                curData.HighlightTime = 10000;

                            timer1.Interval = curData.HighlightTime;
                        }
                        else
                        {
                            // Margin mode uses 600 / HighlightSpeed milliseconds per one-character
                            // step, with the speed clamped to 1 through 300. Example: speed 60
                            // gives 10 ms, and speed 300 gives 2 ms.
                            if (curData.HighlightSpeed < 1)
                                curData.HighlightSpeed = 1;
                            else if (curData.HighlightSpeed > 300)
                                curData.HighlightSpeed = 300;

                            result = 1.0 / curData.HighlightSpeed;
                            result *= 600;
                            timer1.Interval = (int)result;
                        }
                        
                    }
                    else if (curData.Type.Contains("READING TEST"))
                    {
                        timer1.Interval = 100;
                    }
                    else if (curData.Type == "PV - SBS")
                    {
                        // The sentence drill uses 200 / AppearTime milliseconds per pixel of focal
                        // movement, with AppearTime clamped to 1 through 100. Example: 10 gives 20
                        // ms.
                        if(curData.AppearTime<1)
                            curData.AppearTime= 1;
                        else if (curData.AppearTime > 100)
                            curData.AppearTime = 100;

                        result = 1.0 / curData.AppearTime;
                        result *= 200;

                        timer1.Interval = (int)result;
                    }
                    else
                    {
                        // The word, QA and symbol drills use AppearTime milliseconds directly, at
                        // least 1.
                        if (curData.AppearTime < 1)
                            curData.AppearTime=1;

                        
                        timer1.Interval = curData.AppearTime;
                    }
           

                    timer1.Start();
                    materialFinish = false;
                    state = 1100;
                    break;
                case 1100:
                    if (materialFinish)
                    {
                        bflashButtons = true;
                        bContinue = false;
                        bRetry = false;
                        // Without auto advance the prompt waits for Continue. Reading tests always
                        // wait, since their summary is already on screen.
                        if (!cb_AutoAdvance.Checked && !curData.Type.Contains("READING TEST"))
                        {
                            ShowClickContinue();                            
                        }
                        else
                        {
                            lbl_SV_Backgound1.Visible = false;
                            lbl_SV_Question.Visible = false;
                        }

                        lbl_Word.Visible = false;
                        lbl_FocalPoint.Visible = false;
                        lbl_Sentence1.Visible = false;
                        lbl_Sentence2.Visible = false;
                        state = 1200;

                    }
                    break;
                case 1200:
                    // Auto advance goes on by itself except for reading tests. Retry goes back to
                    // state 20 and reruns the same item.
                    if (bContinue || (cb_AutoAdvance.Checked && !curData.Type.Contains("READING TEST")))
                    {
                        lbl_SV_Question.Visible = false;
                        lbl_SV_Backgound1.Visible = false;
                        bflashButtons = false;
                        tb_SPDRD.Text = "";
                        tb_SPDRD.Visible = false;
                        // Sleeps 600 ms on the UI thread between the drill and its questions.
                        if (cb_AutoAdvance.Checked)
                            System.Threading.Thread.Sleep(600);
                        // Speed reading and reading tests share the multiple-choice states 5600 to
                        // 5720. They differ only in which question list they read.
                        if (curData.Type == "PV - WBW")
                            state = 2000;
                        else if (curData.Type == "PV - SBS")
                            state = 3000;
                        else if (curData.Type == "SV - QA")
                            state = 4000;
                        else if (curData.Type == "SV - SYMBOL")
                            state = 5000;
                        else if (curData.Type.Contains("SPDRD"))
                            state = 5600;
                        else if (curData.Type.Contains("READING TEST"))
                            state = 5600;
                    }
                    else if (bRetry)
                    {
                        bflashButtons = false;

                        lbl_Question.Visible = false;
                        lbl_SV_Question.Visible = false;
                        lbl_SV_Backgound1.Visible = false;
                        lbl_SV_Backgound2.Visible = false;
                        lv_SV.Visible = false;
                        lv_SV_Correct.Visible = false;
                        state = 20;
                    }

                    break;
                // Asks which sentence was shown. WBWData[0] is the right answer on rb_Answer1,
                // placed at a random one of three rows.
                case 2000:
                    lbl_Word.Visible = false;
                    lbl_FocalPoint.Visible = false;
                    bContinue = false;

                    lbl_Question.ForeColor = System.Drawing.Color.Black;

                    lbl_Question.Text = "What was the sentence shown in previous screen?";
                    answerLoc = GetAnswerArrangements(3);
                    lv_SV.Visible = false;
                    rb_Answer1.Checked = false;
                    rb_Answer2.Checked = false;
                    rb_Answer3.Checked = false;

                    rb_Answer1.Text = WBWData[0];
                    rb_Answer2.Text = WBWData[1];
                    rb_Answer3.Text = WBWData[2];

                    answerPos.X = 80;
                    answerPos.Y = answerLoc[0];
                    rb_Answer1.Location = answerPos;
                    answerPos.Y = answerLoc[1];
                    rb_Answer2.Location = answerPos;
                    answerPos.Y = answerLoc[2];
                    rb_Answer3.Location = answerPos;

                    p.X = 80;
                    p.Y = 100;
                    lbl_Question.Location = p;

                    lbl_Question.Visible = true;
                    rb_Answer1.Visible = true;
                    rb_Answer2.Visible = true;
                    rb_Answer3.Visible = true;
                    rb_Answer4.Visible = false;

                    bContinue = false;
                    bRetry = false;
                    state = 2100;
                    break;
                case 2100:
                    
                    if (bContinue)
                    {
                        bContinue = false;
                        rb_Answer1.Visible = false;
                        rb_Answer2.Visible = false;
                        rb_Answer3.Visible = false;
                        rb_Answer4.Visible = false;

                        // Only rb_Answer1 is right. No selection counts as wrong, and the single
                        // question gives 100 or 0.
                        if (rb_Answer1.Checked == true)
                        {
                            totalCorrect++;
                            lbl_Question.ForeColor = System.Drawing.Color.Green;
                            score = 100;
                            lbl_Question.Text = "CORRECT !";
                        }
                        else
                        {
                            totalInCorrect++;
                            lbl_Question.ForeColor = System.Drawing.Color.Red;
                            score = 0;
                            lbl_Question.Text = "INCORRECT !";
                        }

                        state = 2200;
                    }
                    else if (bRetry)
                    {
                        lbl_Question.Visible = false;
                        rb_Answer1.Visible = false;
                        rb_Answer2.Visible = false;
                        rb_Answer3.Visible = false;
                        rb_Answer4.Visible = false;
                        state = 20;
                    }
                    break;

                case 2200:
                    // Pauses 1000 ms with the result label set, then goes on to record the score.
                    System.Threading.Thread.Sleep(1000);
                    lbl_Question.Visible = false;
                    state = 6000;
                    break;

                   
                case 3000:
                    lbl_FocalPoint.Visible = false;
                    lbl_Sentence1.Visible = false;
                    lbl_Sentence2.Visible = false;
                    bContinue = false;
                    
                    curQA = 0;
                   
                    state = 3050;
                    break;

                case 3050:
                
                    // Each SBS_QA entry splits into [0] the question and [1] to [4] the answers.
                    // [1] is right and goes on rb_Answer1.
                    string[] SBS_QA = curData.SBS_QA[curQA].Split(Main.chrSeparators, System.StringSplitOptions.None);

                    lbl_Question.ForeColor = System.Drawing.Color.Black;
                    lbl_Question.Text = SBS_QA[0];
                    answerLoc = GetAnswerArrangements(4);
                    lv_SV.Visible = false;
                    rb_Answer1.Checked = false;
                    rb_Answer2.Checked = false;
                    rb_Answer3.Checked = false;
                    rb_Answer4.Checked = false;

                    rb_Answer1.Text = SBS_QA[1];
                    rb_Answer2.Text = SBS_QA[2];
                    rb_Answer3.Text = SBS_QA[3];
                    rb_Answer4.Text = SBS_QA[4];

                    answerPos.X = 80;
                    answerPos.Y = answerLoc[0];
                    rb_Answer1.Location = answerPos;
                    answerPos.Y = answerLoc[1];
                    rb_Answer2.Location = answerPos;
                    answerPos.Y = answerLoc[2];
                    rb_Answer3.Location = answerPos;
                    answerPos.Y = answerLoc[3];
                    rb_Answer4.Location = answerPos;

                    p.X = 80;
                    p.Y = 100;
                    lbl_Question.Location = p;

                    lbl_Question.Visible = true;
                    rb_Answer1.Visible = true;
                    rb_Answer2.Visible = true;
                    rb_Answer3.Visible = true;
                    rb_Answer4.Visible = true;

                    bContinue = false;
                    bRetry = false;
                    state = 3100;
                    break;
                case 3100:
                    if (bContinue)
                    {
                        bContinue = false;
                        lbl_Question.Visible = false;

                        rb_Answer1.Visible = false;
                        rb_Answer2.Visible = false;
                        rb_Answer3.Visible = false;
                        rb_Answer4.Visible = false;

                        // A missing selection counts as wrong.
                        if (rb_Answer1.Checked == true)
                        {                            
                            totalCorrect++;
                            curCorrect++;
                        }
                        else
                        {
                            totalInCorrect++;
                            curIncorrect++;
                        }

                        state = 3200;
                    }
                    else if (bRetry)
                    {

                        lbl_Question.Visible = false;
                        rb_Answer1.Visible = false;
                        rb_Answer2.Visible = false;
                        rb_Answer3.Visible = false;
                        rb_Answer4.Visible = false;
                        state = 20;
                    }





                    break;
                case 3200:
                    curQA++;
                    if (curQA >= curData.SBS_QA.Count)
                    {
                        System.Threading.Thread.Sleep(1000);
                        // Integer percent over all questions of the item. Example: 2 right of 3
                        // gives 66.
                        if (curCorrect + curIncorrect > 0)
                            score = (curCorrect * 100) / (curCorrect + curIncorrect);
                        else
                            score = 0;
                        lbl_Question.Visible = true;
                        lbl_Question.ForeColor = System.Drawing.Color.Green;
                        lbl_Question.Text = "Score: " + score.ToString() + " %" ;
                        state = 3210;
                    }
                    else
                    {
                        state = 3050;
                    }

                    break;

                case 3210:
                    lbl_Question.Visible = false;
                    System.Threading.Thread.Sleep(1000);
                    state = 6000;
                    break;


                case 4000:
                    lbl_FocalPoint.Visible = false;
                    bContinue = false;
                    
                    state = 4050;
                    break;
                
                case 4050:
                    p.X = 500;
                    p.Y = 70;
                    lbl_Question.Location = p;
                    lbl_Question.Visible = true;
                    ShowSVQAAnswers(GetSVQAAnswers(curData.Level));
                    bContinue = false;
                    bRetry = false;
                    lbl_Question.ForeColor = System.Drawing.Color.Black;
                    // The count of picks left is QuestionCount minus the items already moved to
                    // lv_SV_Correct. btn_Select_Click and btn_Deselect_Click keep it current.
                    lbl_Question.Text = "Picks all correct answers : " + (curData.QuestionCount-lv_SV_Correct.Items.Count).ToString() + " remains";
                    lbl_Question.ForeColor = System.Drawing.Color.Blue;
                    lbl_SV_Question.Visible = false;

                    state = 4100;
                    break;
                case 4100:
                    if (bContinue )
                    {
                        bContinue = false;
                        lbl_Question.Visible = true;
                        lv_SV.Visible = false;
                        lv_SV_Correct.Visible = false;
                        lbl_SV_Backgound1.Visible = false;
                        lbl_SV_Backgound2.Visible = false;
                        btn_Deselect.Visible = false;
                        btn_Select.Visible = false;
                        p.X = 340;
                        p.Y = 70;
                        lbl_Question.Location = p;

                        correctAnswer=0;
                        // Counts picked items whose text is among the right answers. The count is
                        // capped at the number of questions asked, and the label is red when it is
                        // short.
                        foreach(ListViewItem row in lv_SV_Correct.Items)
                        {
                            if (correctQAAnswerList.Contains(row.Text))
                            {
                                correctAnswer++;
                            }
                        }

                        p.X = 320;
                        p.Y = 170;
                        lbl_Question.Location = p;
                        if (correctAnswer < selectedQAList.Count)
                        {
                            lbl_Question.ForeColor = System.Drawing.Color.Red;
                            
                                            }
                        else
                        {
                            lbl_Question.ForeColor = System.Drawing.Color.Green;
                            
                        }
                        if (correctAnswer > selectedQAList.Count)
                            correctAnswer = selectedQAList.Count;

                        lbl_Question.Text = correctAnswer.ToString() + " out of " + selectedQAList.Count.ToString() + " is Correct."; 
                                
                        lbl_Question.Visible = true;

                        // Example: 3 questions with 2 right picks give 200 / 3 = 66.
                        if (selectedQAList.Count > 0)
                            score = (correctAnswer * 100) / selectedQAList.Count;
                        else
                            score = 0;

                        state = 4200;
                    }
                    else if (bRetry)
                    {
                        lbl_Question.Visible = false;
                        lv_SV.Visible = false;
                        lv_SV_Correct.Visible = false;
                        lbl_SV_Backgound1.Visible = false;
                        lbl_SV_Backgound2.Visible = false;
                        btn_Deselect.Visible = false;
                        btn_Select.Visible = false;
                        state = 20;
                    }
                    break;
                case 4200:
                    System.Threading.Thread.Sleep(1000);
                    lbl_Question.Visible = false;
                    state = 6000;
                    break;


                case 5000:
                    lbl_Question.Visible = true;
                    lbl_SV_Question.Visible = false;

                    rb_Answer1.Visible = false;
                    rb_Answer2.Visible = false;
                    rb_Answer3.Visible = false;
                    rb_Answer4.Visible = false;

                    ShowSymbolsSelections();

                    lbl_Question.ForeColor = System.Drawing.Color.Blue;
                    // The user picks as many symbols as CorrectSymbol. btn_Select_Click stops
                    // accepting picks at that count.
                    lbl_Question.Text = "Picks all symbols shown : " + (curData.CorrectSymbol - lv_SV_Correct.Items.Count).ToString() + " remains";

                    p.X = 500;
                    p.Y = 70;
                    lbl_Question.Location = p;
                    lv_SV.Visible = true;

                    bContinue = false;
                    bRetry = false;
                    correctAnswer = 0;
                    state = 5100;
                    break;
                case 5100:
                    lbl_Question.Visible = true;
                    if (bContinue )
                    {
                        // A pick counts when it is among the symbols shown. Example: CorrectSymbol
                        // 4 with 3 right picks gives 75.
                        foreach (ListViewItem row in lv_SV_Correct.Items)
                        {
                            if (symbolShown.Contains(row.Text))
                            {
                                correctAnswer++;
                            }
                        }

                        lv_SV.Visible = false;
                        lv_SV_Correct.Visible = false;
                        lbl_SV_Backgound1.Visible = false;
                        lbl_SV_Backgound2.Visible = false;
                        btn_Deselect.Visible = false;
                        btn_Select.Visible = false;
                        p.X = 320;
                        p.Y = 170;
                        lbl_Question.Location = p;
                        if (correctAnswer < curData.CorrectSymbol)
                        {
                            totalInCorrect++;
                            lbl_Question.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            totalCorrect++;
                            lbl_Question.ForeColor = System.Drawing.Color.Green;
                        }
                        lbl_Question.Text = correctAnswer.ToString() + " out of " + curData.CorrectSymbol.ToString() + " is Correct.";
                        lbl_Question.Visible = true;

                        if (curData.CorrectSymbol > 0)
                            score = (correctAnswer * 100) / curData.CorrectSymbol;
                        else
                            score = 0;


                        state = 5200;
                    }
                    else if (bRetry)
                    {
                        lbl_Question.Visible = false;
                        lv_SV.Visible = false;
                        lv_SV_Correct.Visible = false;
                        lbl_SV_Backgound1.Visible = false;
                        lbl_SV_Backgound2.Visible = false;
                        btn_Deselect.Visible = false;
                        btn_Select.Visible = false;
                        state = 20;
                    }
                    break;
                case 5200:
                    System.Threading.Thread.Sleep(1000);
                    lbl_Question.Visible = false;
                    state = 6000;
                    break;

                case 5600:
                    lbl_FocalPoint.Visible = false;
                    lbl_Sentence1.Visible = false;
                    lbl_Sentence2.Visible = false;
                    bContinue = false;
                    curQA = 0;
                    state=5650;
                    break;
                case 5650:

                    String[] RT_select_answers;
                    // Speed-reading items take questions from SPDRD_QA, and reading tests from
                    // RT_QA. Both use the SBS layout: question, then four answers with [1] right.
                    if (curData.Type.Contains("SPDRD"))
                        RT_select_answers = curData.SPDRD_QA[curQA].Split(Main.chrSeparators, System.StringSplitOptions.None);
                    else
                        RT_select_answers = curData.RT_QA[curQA].Split(Main.chrSeparators, System.StringSplitOptions.None);
                    
                    lbl_Question.ForeColor = System.Drawing.Color.Black;
                    lbl_Question.Text = RT_select_answers[0];
                    answerLoc = GetAnswerArrangements(4);
                    lv_SV.Visible = false;
                    rb_Answer1.Checked = false;
                    rb_Answer2.Checked = false;
                    rb_Answer3.Checked = false;
                    rb_Answer4.Checked = false;

                    rb_Answer1.Text = RT_select_answers[1];
                    rb_Answer2.Text = RT_select_answers[2];
                    rb_Answer3.Text = RT_select_answers[3];
                    rb_Answer4.Text = RT_select_answers[4];

                    answerPos.X = 80;
                    answerPos.Y = answerLoc[0];
                    rb_Answer1.Location = answerPos;
                    answerPos.Y = answerLoc[1];
                    rb_Answer2.Location = answerPos;
                    answerPos.Y = answerLoc[2];
                    rb_Answer3.Location = answerPos;
                    answerPos.Y = answerLoc[3];
                    rb_Answer4.Location = answerPos;

                    p.X = 80;
                    p.Y = 100;
                    lbl_Question.Location = p;

                    lbl_Question.Visible = true;
                    rb_Answer1.Visible = true;
                    rb_Answer2.Visible = true;
                    rb_Answer3.Visible = true;
                    rb_Answer4.Visible = true;

                    bContinue = false;
                    bRetry = false;
                    state = 5700;
                    break;
                case 5700:
                    if (bContinue )
                    {
                        bContinue = false;
                        lbl_Question.Visible = false;

                        rb_Answer1.Visible = false;
                        rb_Answer2.Visible = false;
                        rb_Answer3.Visible = false;
                        rb_Answer4.Visible = false;

                        if (rb_Answer1.Checked == true)
                        {
                            totalCorrect++;
                            curCorrect++;
                        }
                        else
                        {
                            totalInCorrect++;
                            curIncorrect++;
                        }

                        state = 5710;
                    }
                    else if (bRetry)
                    {

                        lbl_Question.Visible = false;
                        rb_Answer1.Visible = false;
                        rb_Answer2.Visible = false;
                        rb_Answer3.Visible = false;
                        rb_Answer4.Visible = false;
                        state = 20;
                    }
                    break;
                case 5710:
                    
                    curQA++;
                    System.Threading.Thread.Sleep(1000);
                    // The question list that ends the loop must match the one state 5650 reads
                    // from, chosen by the same Type test.
                    if (curData.Type.Contains("READING TEST"))
                    {
                        if (curQA >= curData.RT_QA.Count)
                        {

                            if (curCorrect + curIncorrect > 0)
                                score = (curCorrect * 100) / (curCorrect + curIncorrect);
                            else
                                score = 0;

                            lbl_Question.Visible = true;
                            lbl_Question.ForeColor = System.Drawing.Color.Green;
                            lbl_Question.Text = "Score: " + score.ToString() + " %";
                            state = 5720;
                        }
                        else
                        {
                            state = 5650;
                        }
                    }
                    else
                    {
                        if (curQA >= curData.SPDRD_QA.Count)
                        {

                            if (curCorrect + curIncorrect > 0)
                                score = (curCorrect * 100) / (curCorrect + curIncorrect);
                            else
                                score = 0;

                            lbl_Question.Visible = true;
                            lbl_Question.ForeColor = System.Drawing.Color.Green;
                            lbl_Question.Text = "Score: " + score.ToString() + " %";
                            state = 5720;
                        }
                        else
                        {
                            state = 5650;
                        }
                    }
                    break;

                case 5720:
                    lbl_Question.Visible = false;
                    System.Threading.Thread.Sleep(1000);
                    state = 6000;
                    break;
                    
                case 6000:                                        

                    // Regular mode moves the program on, unless this was an extra reading test,
                    // and then saves the result.
                    if (curMode == TestMode.Regular)
                    {
                        if(!bRunReadTest)
                             UserProgress.UpdateUserProgress(curUser, curData.Level, curProgramIdx);

                        // A reading test saves words per minute and score in one number, RTWPM *
                        // 1000 + score. Example: 250 wpm at 80 percent saves 250080.
                        if (curData.Type.Contains("READING TEST"))
                            UserProgress.UpdateUserProgress(curUser, curData.Type, curData.Level, (RTWPM*1000)+score, curData.passageName);
                        else
                            UserProgress.UpdateUserProgress(curUser, curData.Type, curData.Level, score, curData.passageName);
                        bRunReadTest = false;
                    }



                    // The quick-test sum grows in every mode, but only the quick-test branch of
                    // state 0 reads it.
                    totalQuickTestScore += score;
                    bContinue = false;
                    bflashButtons = true;
                    if (!cb_AutoAdvance.Checked)
                    {
                        ShowClickContinue();
                    }


                    state = 6010;
                    break;
                case 6010:
                    // Auto advance or Continue returns to state 0 for the next item.
                    if (bContinue || cb_AutoAdvance.Checked)
                    {
                        lbl_SV_Question.Visible = false;
                        lbl_SV_Backgound1.Visible = false;
                        bflashButtons = false;                        
                        state = 0;
                    }
                    break;

            }
        }



        /// <summary>
        /// Drives the drill for the current item. PV and SV types must match exactly, while
        /// speed-reading and reading-test Types only need to contain their marker, since they carry
        /// the program's module name.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            if (curData.Type == "PV - SBS")
                SBS_Mode();
            else if (curData.Type == "PV - WBW")
                WBW_Mode();
            else if (curData.Type == "SV - QA")
                SVQA_Mode();
            else if (curData.Type == "SV - SYMBOL")
                SVSYM_Mode();
            else if (curData.Type.Contains("SPDRD"))
                SPDRD_Mode();
            else if (curData.Type.Contains("READING TEST"))
                RT_Mode();
            
        }

        /// <summary>
        /// Stops timer2 while State() runs and restarts it afterward. A step that opens a modal
        /// dialog or sleeps is not entered again by ticks that arrive meanwhile.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            State();
            timer2.Start();
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // Post-decrement: from 3, the ticks show 2, then 1, then stop with countDown at 0.
            if (countDown-- > 1)
            {
                lbl_CountDown.Text = countDown.ToString();
                lbl_CountDown.Visible = true;
            }
            else
            {
                timer3.Stop();
                lbl_CountDown.Visible = false;
            }


        }

        /// <summary>
        /// Every 500 ms, while bflashButtons is set, blinks the Continue caption, and the Retry
        /// caption too except in state 6010. Otherwise both stay visible.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            if (bflashButtons)
            {
                if (lbl_Continue.Visible == true )
                {
                    this.lbl_Continue.Visible = false;
                    // After an item is recorded a retry no longer applies, so only Continue blinks
                    // and Retry stays lit.
                    if (state != 6010)
                        this.lbl_Retry.Visible = false;
                }
                else
                {
                    this.lbl_Continue.Visible = true;
                    this.lbl_Retry.Visible = true;
                }
            }
            else
            {                
                this.lbl_Continue.Visible = true;
                this.lbl_Retry.Visible = true;
            }

        }

        private void btn_Retry_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Timers are stopped and disposed so no further tick runs State() or a drill while the
        /// form closes. ReadTestDlg is a separate modeless window opened with Show, so it is disposed
        /// here as well; Close would leave it open while this modal form is the active one.
        /// </summary>
        private void PV_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
            timer3.Stop();
            timer4.Stop();
            timer1.Dispose();
            timer2.Dispose();
            timer3.Dispose();
            timer4.Dispose();

            if (ReadTestDlg.Visible)
                ReadTestDlg.Dispose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            testContinue = true;
        }

        private void btn_Report_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Maps an item Type to the title Information shows. Speed-reading Types are matched with
        /// Contains. An unknown Type gives an empty title.
        /// </summary>
        private string GetHelpScreenTitle(string module)
        {
            string temp = "";
            
            if (module == "PV - SBS")
                temp="Peripheral Vision - Sentence Mode";
            else if (module == "PV - WBW")
                temp="Peripheral Vision - Word Mode";
            else if (module == "SV - QA")
                temp= "Sub-vocalization - Questions";
            else if (module == "SV - SYMBOL")
                temp= "Sub-vocalization - Symbol";
            else if (module.Contains("SPDRD - MARGIN"))
                temp= "Speed Reading - Margin Mode";                    
            else if (module.Contains("SPDRD - HIGHLIGHT"))
                temp= "Speed Reading - Highlight Mode";
            else if (module.Contains("READING TEST"))
                temp= "Reading Test";

            return temp;
        }
        private void btn_Help_Click(object sender, EventArgs e)
        {
            

            
        }

        /// <summary>
        /// Moves the chosen item from the choices to the picks, while the picks are fewer than the
        /// type's limit. The remaining count on lbl_Question is updated to match.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            if (lv_SV.SelectedItems.Count > 0)
            {
                // && binds tighter than ||, so each type is checked against its own limit:
                // QuestionCount for QA and CorrectSymbol for symbols.
                if (   curData.Type == "SV - QA" && lv_SV_Correct.Items.Count < curData.QuestionCount
                    || curData.Type == "SV - SYMBOL" && lv_SV_Correct.Items.Count < curData.CorrectSymbol)
                {
                    string txt = lv_SV.SelectedItems[0].Text;

                    lv_SV.Items.RemoveAt(lv_SV.SelectedItems[0].Index);

                    lv_SV_Correct.Items.Add(new ListViewItem(txt));

                    if (curData.Type == "SV - QA")
                        lbl_Question.Text = "Picks all correct answers : " + (curData.QuestionCount - lv_SV_Correct.Items.Count).ToString() + " remains";
                    else
                        lbl_Question.Text = "Picks all symbols shown : " + (curData.CorrectSymbol - lv_SV_Correct.Items.Count).ToString() + " remains";

                }
            }
            
        }

        /// <summary>
        /// Moves a picked item back to the choices, with no limit, and updates the remaining count.
        /// Any Type other than QA gets the symbol wording.
        /// </summary>
        private void btn_Deselect_Click(object sender, EventArgs e)
        {
            if (lv_SV_Correct.SelectedItems.Count > 0)
            {
                string txt=lv_SV_Correct.SelectedItems[0].Text;
                lv_SV_Correct.Items.RemoveAt(lv_SV_Correct.SelectedItems[0].Index);

                lv_SV.Items.Add(new ListViewItem(txt));
                if (curData.Type == "SV - QA")
                    lbl_Question.Text = "Picks all correct answers : " + (curData.QuestionCount - lv_SV_Correct.Items.Count).ToString() + " remains";
                else
                    lbl_Question.Text = "Picks all symbols shown : " + (curData.CorrectSymbol - lv_SV_Correct.Items.Count).ToString() + " remains";
            }
        }

        private void gbtn_Report_Click(object sender, EventArgs e)
        {
            // Reports need a named user. Quick test leaves curUser empty.
            if (curUser != "" && curUser != "Quick Test")
            {
                Report rpt = new Report();
                    rpt.ShowReport(curUser);
                    rpt.ShowDialog();
            }
            else
                MessageBox.Show("Report not available under Quick Test mode", "Evo Reader", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Only raises the flag. State() acts on it at its next waiting step.
        /// </summary>
        private void gbtn_Retry_Click(object sender, EventArgs e)
        {
            bRetry = true;
        }

        private void gbtn_Continue_Click(object sender, EventArgs e)
        {
            bContinue = true;
        }

        /// <summary>
        /// Shows the help screen for the current item's Type on request, whatever the first-run
        /// check said.
        /// </summary>
        private void gbtn_Help_Click(object sender, EventArgs e)
        {
            Information help = new Information();
            help.SetInformation(GetHelpScreenTitle(curData.Type));
            help.ShowDialog();
        }        
    }
}
