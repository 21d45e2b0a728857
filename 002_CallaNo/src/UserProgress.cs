/*
 * Reads and writes per-user progress kept as XML files under the Users folder beside the
 * executable, and reads the module list from Contents\Package.xml. GetUserProgress loads a user
 * file into the static userData, and GetProgramIdx and GetAverageScore then read that shared
 * state. ConfirmUserFile checks that the user file exists, loads it, and then prepares ReadData
 * for the Contents folder. The two UpdateUserProgress overloads edit the file on disk and save it,
 * but leave userData in memory unchanged. The package lookups reload Package.xml on every call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace CallaNo
{
    class UserProgress
    {
        /// <summary>
        /// One Module entry from the package file, taken from its Type and Level attributes.
        /// </summary>
        public struct ProgramData {
            public string module;
            public int level;
        }

        /// <summary>
        /// Shared in-memory progress; GetUserProgress sets programIndex, highestLevel and
        /// resultList.
        /// </summary>
        public struct ProgressData {
            public int highestLevel;
            public string curActivity;
            public int curScore;
            public int programIndex;
            public List<ResultData> resultList;
        }

        /// <summary>
        /// One Report row of a user file; GetUserProgress reads its attributes by position 0 to 3.
        /// </summary>
        public struct ResultData {
            public string Module;
            public int Level;
            public DateTime Date;
            public int Score;
            
        }

        
        /// <summary>
        /// resultList stays null until GetUserProgress reaches a Detail node, which GetAverageScore
        /// guards against.
        /// </summary>
        public static UserProgress.ProgressData userData = new UserProgress.ProgressData();
       

        /// <summary>
        /// Ignores whether the load succeeded, so a missing file or Progress node leaves the
        /// earlier programIndex in place, or 0 if nothing was ever loaded.
        /// </summary>
        public static int GetProgramIdx( string userName) {
            string userFile = Application.StartupPath + "\\Users\\" + userName + ".xml";
            GetUserProgress(userFile);

            return userData.programIndex;
        }

        /// <summary>
        /// Returns an empty list if the package file is missing; otherwise one entry per Module in
        /// document order, and a missing or non-numeric Level attribute throws.
        /// </summary>
        public static List<UserProgress.ProgramData> GetAllPrograms()
        {
            List<UserProgress.ProgramData> userProgram = new List<UserProgress.ProgramData>();
            // The same struct is reused, but Add stores a copy, so every list item keeps its own
            // values.
            ProgramData progdata;
            progdata = new ProgramData();
            string packagefile = Application.StartupPath + "\\Contents\\Package.xml";
            if (!File.Exists(packagefile))
                return userProgram;

            XmlDocument doc = new XmlDocument();
            doc.Load(packagefile);

            XmlNodeList packageList = doc.SelectNodes("//PACKAGE//Module");
            if ( packageList != null)
            {
                foreach (XmlNode node in packageList)
                {
                    XmlElement el = (XmlElement)node;
                    progdata.level = Convert.ToInt16(el.Attributes["Level"].Value);
                    progdata.module = el.Attributes["Type"].Value;
                    userProgram.Add(progdata);
                }
            }

            return userProgram;
        }
        /// <summary>
        /// Returns the first Module whose Idx attribute matches, or level 0 and an empty module
        /// when the file is missing or nothing matches.
        /// </summary>
        public static ProgramData GetProgramType(int programIdx) {
            ProgramData progdata = new ProgramData();
            progdata.level = 0;
            progdata.module = "";

            string packagefile = Application.StartupPath + "\\Contents\\Package.xml";
            if (!File.Exists(packagefile))
                return progdata;

            XmlDocument doc = new XmlDocument();
            doc.Load(packagefile);

            XmlNodeList packageList = doc.SelectNodes("//PACKAGE//Module");
            if (packageList != null)
            {
                foreach (XmlNode node in packageList)
                {
                    XmlElement el = (XmlElement)node;

                    // This compares text, so programIdx 3 matches Idx="3" but not Idx="03".
                    if ( el.Attributes["Idx"].Value == programIdx.ToString())
                    {
                        progdata.level = Convert.ToInt16(el.Attributes["Level"].Value);
                        progdata.module = el.Attributes["Type"].Value;
                        break;
                    }
                }
            }

            return progdata;
        }
       

        /// <summary>
        /// Returns false if the file is missing or GetUserProgress fails; ReadData is set up only
        /// after progress has loaded.
        /// </summary>
        public static bool ConfirmUserFile(string userName)
        {
            bool bRV = true;
            string userFile = Application.StartupPath + "\\Users\\" + userName + ".xml";
            if (!File.Exists(userFile))
            {
                bRV = false;
            }
            else
            {
                if (GetUserProgress(userFile))
                {
                    ReadData.SetFilePath(Application.StartupPath + "\\Contents");
                    ReadData.OpenFiles();
                    ReadData.SetTestParameter("0,WBW,SBS,QA,SYM,HIGHLIGHT,MARGIN,RT");
                }
                else
                    bRV = false;
            }

            return bRV;
        }


        /// <summary>
        /// Collects the fifth attribute of each Detail element that has exactly five attributes,
        /// which is PassageName as written by the first UpdateUserProgress overload. Empty values
        /// are skipped and duplicates are kept.
        /// </summary>
        public static List<string> GetAllUsedPassages(string userName) {

            string userFile = Application.StartupPath + "\\Users\\" + userName + ".xml";
            List<string> usedPassages = new List<string>();
            XmlDocument doc = new XmlDocument();
            if (!File.Exists(userFile))
                return usedPassages;    //empty.

            doc.Load(userFile);
            XmlNode detailNode = doc.SelectSingleNode("//USER//Detail");
            if (detailNode == null)
                return usedPassages;

            foreach (XmlNode node in detailNode)
            {
                if (node is XmlElement)
                {
                    if (node.Attributes.Count != 5)
                        continue;

                    string passage = node.Attributes[4].Value;
                    if (passage != "" && passage != null)
                        usedPassages.Add(passage);
                }
            }

            return usedPassages;

        }



        /// <summary>
        /// Returns false on a missing file, Progress node or Detail node. Idx and Level are written
        /// to userData before Detail is checked, so a false result can still have changed them.
        /// Failed conversions throw.
        /// </summary>
        public static bool GetUserProgress(string path)
        {

            List<string> result = new List<string>();
            bool bRV = true;

            XmlDocument doc = new XmlDocument();
            // Reused for each row; Add copies the struct value.
            ResultData rdata = new ResultData();

            if (!File.Exists(path))
            {
                return false;
            }

            doc.Load(path);
            XmlNode progressNode = doc.SelectSingleNode("//USER//Progress");
            if (progressNode == null)
                return false;


            userData.programIndex = Convert.ToInt16(progressNode.Attributes["Idx"].Value);
            userData.highestLevel = Convert.ToInt16(progressNode.Attributes["Level"].Value);


            XmlNode resultNodes = doc.SelectSingleNode("//USER//Detail");
            if (resultNodes == null)
                return false;

            userData.resultList = new List<ResultData>();
            userData.resultList.Clear();
            foreach (XmlNode node in resultNodes)
            {
                if (node is XmlElement)
                {
                    // Rows with fewer than four attributes are skipped, and a fifth attribute such
                    // as PassageName is ignored.
                    if (node.Attributes.Count < 4)
                        continue;

                    rdata.Module = node.Attributes[0].Value;
                    rdata.Level = Convert.ToInt16(node.Attributes[1].Value);
                    // Parses with the current culture, the same culture whose short date and time
                    // formats UpdateUserProgress used to write this value.
                    rdata.Date = Convert.ToDateTime(node.Attributes[2].Value);
                    rdata.Score = Convert.ToInt32(node.Attributes[3].Value);

                    userData.resultList.Add(rdata);

                }
            }

            return bRV;
        }
        
        /// <summary>
        /// Appends a Report row and saves the file, returning silently if the file is missing; the
        /// file must contain a USER Detail node or AppendChild fails on null. The attributes are
        /// set in the positional order that GetUserProgress and GetAllUsedPassages read back.
        /// </summary>
        public static void UpdateUserProgress( string userName, string module, int level, int result, string passageName) {
            XmlDocument doc = new XmlDocument();
            string userProgFile = Application.StartupPath + "\\Users\\" + userName + ".xml";
            if (File.Exists(userProgFile))
                doc.Load(userProgFile);
            else
                return;

            XmlNode detailNode = doc.SelectSingleNode("//USER//Detail");

            XmlElement el = doc.CreateElement("Report");
            el.SetAttribute("Module", module);
            el.SetAttribute("Level", level.ToString());
            // Stores today's short date and the current short time, separated by one space.
            el.SetAttribute("DateTime", DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() );
            el.SetAttribute("Result", result.ToString());
            el.SetAttribute("PassageName", passageName);
            detailNode.AppendChild(el);

            doc.Save(userProgFile);
        }

        /// <summary>
        /// A negative level leaves the stored Level unchanged. Idx is written one higher than
        /// given, so idx 4 stores "5". The Progress node must exist, or SetAttribute fails on null.
        /// </summary>
        public static void UpdateUserProgress(string userName, int level, int idx) {
            XmlDocument doc = new XmlDocument();
            string userProgFile = Application.StartupPath + "\\Users\\" + userName + ".xml";
            if (File.Exists(userProgFile)) 
                doc.Load(userProgFile);
            else
                return;

            XmlNode progressNode = doc.SelectSingleNode("//USER//Progress");
            XmlElement el = (XmlElement)progressNode;
            if ( level >= 0)
                el.SetAttribute("Level", level.ToString());

            el.SetAttribute("Idx", (idx + 1).ToString());
            doc.Save(userProgFile); 
        }
        
        public static ReadData.PV_Data GetNextMaterial(int Idx) {
             ReadData.PV_Data retData = new ReadData.PV_Data();

             return retData;
        }

        /// <summary>
        /// Takes the mean Score over every loaded result, or 0 when nothing is loaded.
        /// </summary>
        public static double GetAverageScore() {

            double avgScore = 0;
            int total = 0;
            int cnt = 0;

            if (userData.resultList != null && userData.resultList.Count > 0)
            {
                for (int i = 0; i <= userData.resultList.Count - 1; i++)
                {
                    if (userData.resultList[i].Module.Contains("READING TEST") == false)
                    {
                        total = total + userData.resultList[i].Score;
                        cnt++;
                    }
                    else
                    {
                        // Only the last three digits count for reading tests. For example, a Score
                        // of 2075 gives 75; with one other Score of 80 the total is 155 over 2
                        // rows, an average of 77.5.
                        int rscore = userData.resultList[i].Score % 1000;
                        total = total + rscore;
                        cnt++;
                    }
                }

                if (cnt > 0)
                    avgScore = (double)total / cnt;
                else
                    avgScore = 0;
            }

            return avgScore;
        }

        public static int GetPassScore( int level) {
                return 0;
        }
    }
}
