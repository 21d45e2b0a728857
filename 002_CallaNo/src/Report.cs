/*
 * Shows one user's saved test results as summary labels, a detail list and a paged bar chart.
 * ShowReport loads the user file through UserProgress and fills the labels and list; the chart
 * side reads the same UserProgress.userData, so it depends on ShowReport having run first.
 * Generate, Prev and Next each work out a 1-based inclusive range in chartStartIdx and chartMaxIdx
 * over GetSingleModuleData's level-sorted scores, at most 20 wide, and hand it to ShowChart, which
 * writes it into a 20-row chart grid. Reading test results pack two numbers into one integer,
 * speed * 1000 + percent, and the code splits them wherever it shows them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CallaNo
{
    public partial class Report : Form
    {
        /// <summary>
        /// Indexed by cb_ReportProgram.SelectedIndex, so its order must match the combo box items;
        /// GetSingleModuleData compares these strings for exact equality with each result's Module.
        /// </summary>
        private String[] moduleName;
        /// <summary>
        /// Filled in the constructor and used only by btn_Chart_Click to place the form
        /// horizontally after a resize.
        /// </summary>
        private Rectangle WorkArea = new Rectangle();
        /// <summary>
        /// 1074 is the expanded width that shows the chart, and 402 is the collapsed width that
        /// shows only the list and totals. The constructor starts the form collapsed.
        /// </summary>
        private Int32 chartWidth = 1074, noChartWidth = 402;
        /// <summary>
        /// Bounds of the chart page, 1-based and inclusive, so 21 and 40 mean the 21st to 40th
        /// result; both are 0 until the first page is drawn.
        /// </summary>
        private Int32 chartStartIdx = 0, chartMaxIdx = 0;
        public Report()
        {
            moduleName = new string[] { "READING TEST", "PV - WBW", "PV - SBS","SV - QA","SV - SYMBOL", "SPDRD - HIGHLIGHT","SPDRD - MARGIN" };
            
            InitializeComponent();

            WorkArea = Screen.GetWorkingArea(WorkArea);  
            
            cb_ReportProgram.SelectedIndex = 0;
            nm_Level.Value = 1;
            // Starts collapsed.
            Size = new Size(noChartWidth, 495);
            btn_Chart.Text = "More >";
            // Row 0 holds series names and column 0 the row labels T1 to T20, so this draws one
            // all-zero Score series until a real page is generated.
            object[,] data = new object[21, 3];
            for( Int32 i = 0; i <= 20; i++ )
            {
                if (i == 0)
                {
                    data[i, 0] = null;
                    data[i, 1] = "Score";
                }
                else
                {
                    data[i, 0] = "T" + i.ToString();
                    data[i, 1] = 0;
                }
                    
            }
            m_Chart.ChartData = data;
            m_Chart.Plot.Axis[MSChart20Lib.VtChAxisId.VtChAxisIdX].AxisTitle.Text = "Recent Tests Taken";
            m_Chart.Plot.Axis[MSChart20Lib.VtChAxisId.VtChAxisIdY].AxisTitle.Text = "Result";
        }
        
        private List<Int32> GetSingleModuleData( String module )
        {
            List<Int32> result = new List<int>();
            if (UserProgress.userData.resultList == null)
                return result;
            
            // A copy ordered by level; OrderBy is stable, so results of one level keep the order
            // of the user file, and UserProgress.userData.resultList stays as it is.
            List<UserProgress.ResultData> sortedData = UserProgress.userData.resultList.OrderBy(d => d.Level).ToList();
            
            for (Int32 i = 0; i <= sortedData.Count - 1; i++)
            {
                if (sortedData[i].Module == module)
                {
                    result.Add(sortedData[i].Score);
                }
            }

            return result;
        }
        
        public void ShowChart(String UserName, Int32 from, Int32 to)
        {
            Int32 i = 0;
            // The chart title is the selected combo box text, and the grid shape below depends on
            // which program it is.
            m_Chart.TitleText = "Chart : " + cb_ReportProgram.SelectedItem.ToString();
            m_Chart.Plot.Axis[MSChart20Lib.VtChAxisId.VtChAxisIdX].AxisTitle.Text = "Recent Tests Taken";
            m_Chart.Plot.Axis[MSChart20Lib.VtChAxisId.VtChAxisIdY].AxisTitle.Text = "Result";
            if (cb_ReportProgram.SelectedIndex == 0)
            {
                // Index 0 is the reading test, whose packed result becomes two series, speed and
                // score, so the grid needs three columns.
                object[,] data = new object[21, 3];
                List<Int32> resultData = GetSingleModuleData(moduleName[cb_ReportProgram.SelectedIndex]);
                for (i = 0; i <= 20; i++)
                {
                    if (i == 0)
                    {
                        data[i, 0] = null;
                        data[i, 1] = "Speed";
                        data[i, 2] = "Score";
                    }
                    else
                    {
                        data[i, 0] = "T" + i.ToString();
                        // Row i shows result number from + i - 1, which is list index from + i -
                        // 2; with from 21 and to 40, rows 1 to 20 read indices 20 to 39. Rows
                        // beyond the range are zero, and an empty list gives from 1 and to 0, so
                        // no row reads the list.
                        if (i <= (to - from) + 1)
                        {
                            // For example, a stored 250087 splits into 250 for the first series
                            // and 87 for the second.
                            Int32 number = resultData[from + i - 2] / 1000;
                            Int32 score = resultData[from + i - 2] % 1000;

                            if (score > 1500)
                                score = 1500;

                            data[i, 1] = number;
                            data[i, 2] = score;
                        }
                        else
                        {
                            data[i, 1] = 0;
                            data[i, 2] = 0;
                        }
                    }

                }
                // The legend picture is shown only for this two-series chart and hidden for the
                // single-series one.
                pb_Legend.Visible = true;
                m_Chart.ChartData = data;
                // Series 1 is filled green and series 2 orange; the single-series branch sets only
                // the green.
                m_Chart.Plot.SeriesCollection[1].DataPoints[-1].Brush.FillColor.Set(10, 128, 10);
                m_Chart.Plot.SeriesCollection[2].DataPoints[-1].Brush.FillColor.Set(225, 105, 0);
                if (resultData.Count > 0)
                {
                    lbl_CurSet.Text = "Showing : " + from.ToString() + " to " + to.ToString() + " of " + resultData.Count;
                }
                else
                    lbl_CurSet.Text = "No record";
            }
            else
            {
                object[,] data = new object[21, 2];
                List<Int32> resultData = GetSingleModuleData(moduleName[cb_ReportProgram.SelectedIndex]);
                for (i = 0; i <= 20; i++)
                {
                    if (i == 0)
                    {
                        data[i, 0] = null;
                        data[i, 1] = "Score";
                    }
                    else
                    {
                        data[i, 0] = "T" + i.ToString();
                        // Other programs store a plain score, so it is charted as it is.
                        if (i <= (to - from) + 1)
                            data[i, 1] = resultData[from + i - 2];
                        else
                            data[i, 1] = 0;
                    }

                }
                pb_Legend.Visible = false;
                m_Chart.ChartData = data;
                m_Chart.Plot.SeriesCollection[1].DataPoints[-1].Brush.FillColor.Set(10, 128, 10);
                if (resultData.Count > 0)
                {
                    lbl_CurSet.Text = "Showing : " + from.ToString() + " to " + to.ToString() + " of " + resultData.Count;
                }
                else
                    lbl_CurSet.Text = "No record";
            }
        }
        
        public void ShowReport(String userName)
        {
            // The user file is Users\<name>.xml under the application's startup folder, and every
            // label below reads what UserProgress loaded from it.
            String path = Application.StartupPath + "\\Users\\" + userName + ".xml";
            UserProgress.GetUserProgress(path);
            lbl_Level.Text = "Current Level : " + UserProgress.userData.highestLevel.ToString();
            lbl_Score.Text = "Average Score : " + GetScore().ToString("0.0") + "%";
            lbl_TotalTest.Text = "Total Tests : " + GetTotalTest().ToString();
            lbl_AveReadSpeed.Text = "Average Read Speed : " + GetAveReadSpeed() .ToString() + " WPM";
            lbl_FastReadSpeed.Text = "Fastest Read Speed : " + GetFastestReadSpeed().ToString() + " WPM";
            lbl_UserName.Text = userName;
            // Any highest level below 2 shows as 1, the control's minimum.
            if (UserProgress.userData.highestLevel > 1)
            nm_Level.Value = UserProgress.userData.highestLevel;
            else
                nm_Level.Value = 1;
            ShowOverallDetail();
        }
        private Int32 GetFastestReadSpeed()
        {
            Int32 result = 0;
            if( UserProgress.userData.resultList != null && UserProgress.userData.resultList.Count > 0 )
            {
                for( Int32 i = 0; i <= UserProgress.userData.resultList.Count - 1; i++ )
                {
                    // Any module whose name contains READING counts, and the speed is the
                    // thousands part of its packed score.
                    if (UserProgress.userData.resultList[i].Module.Contains("READING"))
                    {
                        if( result < UserProgress.userData.resultList[i].Score/1000 )
                            result = UserProgress.userData.resultList[i].Score / 1000;
                    }
                }
            }
            return result;
        }
        private Int32 GetAveReadSpeed()
        {
            Int32 result = 0;
            Int32 total = 0;//total test
            if (UserProgress.userData.resultList != null && UserProgress.userData.resultList.Count > 0)
            {
                for (Int32 i = 0; i <= UserProgress.userData.resultList.Count - 1; i++)
                {
                    if (UserProgress.userData.resultList[i].Module.Contains("READING"))
                    {
                        total++;
                        // Speeds are summed as integers and the division below truncates: 250 and
                        // 301 give 551 / 2 = 275. No reading result gives 0.
                        result += UserProgress.userData.resultList[i].Score / 1000;
                    }
                }
            }
            if( total > 0 )
                return result/total;
            return 0;
        }
        private void ShowOverallDetail()
        {
            lv_Overall.Items.Clear();
            if (UserProgress.userData.resultList != null && UserProgress.userData.resultList.Count > 0)
            {
                // One row per result in file order, numbered from 1, unlike the chart, which
                // orders by level.
                for (Int32 i = 0; i <= UserProgress.userData.resultList.Count - 1; i++)
                {
                    ListViewItem lv_Item = new ListViewItem((i + 1).ToString());
                    lv_Item.SubItems.Add(UserProgress.userData.resultList[i].Date.ToShortDateString());
                    lv_Item.SubItems.Add(UserProgress.userData.resultList[i].Level.ToString());
                    lv_Item.SubItems.Add(UserProgress.userData.resultList[i].Module);
                    // A reading test shows as speed,percent: 250087 becomes "250,87%".
                    if (UserProgress.userData.resultList[i].Module.Contains("READING TEST"))
                    {
                        Int32 number = UserProgress.userData.resultList[i].Score / 1000;
                        Int32 score = UserProgress.userData.resultList[i].Score % 1000;
                        lv_Item.SubItems.Add(number.ToString() + "," + score.ToString() + "%");
                    }
                    else
                    {
                        lv_Item.SubItems.Add(UserProgress.userData.resultList[i].Score.ToString() + "%");
                    }
                    // Every row goes into the single DetailTestProgress group defined on
                    // lv_Overall.
                    lv_Item.Group = lv_Overall.Groups["DetailTestProgress"];
                    lv_Overall.Items.Add(lv_Item);
                }
            }
        }
        private Int32 GetTotalTest()
        {
            Int32 total = 0;
            if (UserProgress.userData.resultList != null && UserProgress.userData.resultList.Count > 0)
            {
                total = UserProgress.userData.resultList.Count();
            }
            return total;
        }
        private Double GetScore()
        {
            // The average comes from UserProgress; this form does not compute it.
            return UserProgress.GetAverageScore();
        }
        
        private void lv_Overall_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btn_Chart_Click(object sender, EventArgs e)
        {
            // The button text holds the state: "More" means the form is collapsed and this click
            // widens it to show the chart.
            if (btn_Chart.Text.Contains("More"))
            {
                Size = new Size(chartWidth, 495);
                btn_Chart.Text = "< Less";
                // The new x is (WorkArea.Right - width) / 2, and y is kept; with a right edge of
                // 1920 and width 1074 the form moves to x 423.
                SetBounds((WorkArea.Right - Size.Width) / 2, Location.Y, Size.Width, Size.Height);
            }
            else
            {
                Size = new Size(noChartWidth, 495);
                btn_Chart.Text = "More >";
                SetBounds((WorkArea.Right - Size.Width) / 2, Location.Y, Size.Width, Size.Height);
            }
        }
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            List<Int32> resultData = GetSingleModuleData(moduleName[cb_ReportProgram.SelectedIndex]);
            // This redraws the page that ends at chartMaxIdx, kept within this program's results,
            // or the first page when that is 21 or less. For example, the first click with 50
            // results shows items 1 to 20.
            chartMaxIdx = Math.Min(chartMaxIdx, resultData.Count);
            if (chartMaxIdx - 20 > 1)
                chartStartIdx = chartMaxIdx - 19;
            else
                chartStartIdx = 1;
            // The page ends 19 past its start, capped at the result count: with 7 results it is 1
            // to 7, and with none it is 1 to 0, which ShowChart reports as No record.
            if( chartStartIdx + 19 < resultData.Count )
                chartMaxIdx = chartStartIdx + 19;
            else
                chartMaxIdx = resultData.Count;
            ShowChart(lbl_UserName.Text,chartStartIdx,chartMaxIdx);
        }



        private void nm_Level_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btn_Prev_Click(object sender, EventArgs e)
        {
            // Any exception here is caught and dropped, so the chart and indices stay as they
            // were.
            try
            {
                // Nothing happens on the first page. Otherwise the start moves back 20, not below
                // 1; from 31 it goes to 11 and the page becomes 11 to 30.
                if (chartStartIdx > 1)
                {
                    List<Int32> resultData = GetSingleModuleData(moduleName[cb_ReportProgram.SelectedIndex]);
                    if (chartStartIdx - 20 > 1)
                        chartStartIdx = chartStartIdx - 20;
                    else
                        chartStartIdx = 1;
                    if (chartStartIdx + 19 < resultData.Count)
                        chartMaxIdx = chartStartIdx + 19;
                    else
                        chartMaxIdx = resultData.Count;
                    ShowChart(lbl_UserName.Text, chartStartIdx, chartMaxIdx);
                }
            }
            catch
            {
            }
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            try
            {
                List<Int32> resultData = GetSingleModuleData(moduleName[cb_ReportProgram.SelectedIndex]);
                // Nothing happens on the last page. With 50 results and a page ending at 20, the
                // next page is 21 to 40.
                if (chartMaxIdx < resultData.Count )
                {
                    if (chartMaxIdx + 20 < resultData.Count)
                    {
                        chartStartIdx = chartMaxIdx + 1;
                        chartMaxIdx = chartMaxIdx + 20;
                    }
                    else
                    {
                        // The last page is kept 20 wide when possible, so from 21 to 40 of 50 the
                        // next page is 31 to 50, overlapping the one before.
                        chartMaxIdx = resultData.Count;
                        chartStartIdx = Math.Max(1, resultData.Count - 19);
                    }
                    ShowChart(lbl_UserName.Text, chartStartIdx, chartMaxIdx);
                }
            }
            catch
            {
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }
    }
}
