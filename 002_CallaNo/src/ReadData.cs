/*
 * Loads six XML settings documents from one folder and builds from them a flat list of PV_Data
 * test items for one level. Callers set the folder with SetFilePath, load it with OpenFiles and
 * store a comma-separated selector with SetTestParameter, then call ReadPVMaterial. For each
 * selected content type, that method takes numeric settings from GetParameter and content from the
 * list helpers, and adds one entry per content item to the shared pd list. All state is static, so
 * every caller shares the documents, paths, selector and list. The two passage readers load text
 * files from a Contents folder under the startup directory.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CallaNo
{
    class ReadData
    {
        /// <summary>
        /// There is one document per content type, and each stays empty until OpenFiles finds its
        /// file. Every query expects the layout root/LEVELn/CONTENT_LIST, where n is the level
        /// number.
        /// </summary>
        static public XmlDocument WBWDoc = new XmlDocument();
        static public XmlDocument SBSDoc = new XmlDocument();
        static public XmlDocument SVQADoc = new XmlDocument();
        static public XmlDocument SVSYMDoc = new XmlDocument();
        static public XmlDocument SPDRDDoc = new XmlDocument();
        static public XmlDocument RTDoc = new XmlDocument();
        /// <summary>
        /// These are empty until SetFilePath runs, and File.Exists is false for an empty path, so
        /// OpenFiles loads nothing before that.
        /// </summary>
        static public string WBWFile = "";
        static public string SBSFile = "";
        static public string SVQAFile = "";
        static public string SVSYMFile = "";
        static public string SPDRDFile = "";
        static public string RTFile = "";

        /// <summary>
        /// ReadPVMaterial clears and refills this list on each call.
        /// </summary>
        static public List<PV_Data> pd = new List<PV_Data>();
        /// <summary>
        /// ReadPVMaterial reads this comma-separated selector by position. Field 0 is never read;
        /// fields 1 to 7 switch the content types on.
        /// </summary>
        static public string testParameter = "";

        #region Variable
        /// <summary>
        /// One test item. ReadPVMaterial sets only the fields for its Type and reuses one variable,
        /// so fields it does not set keep values from earlier items.
        /// </summary>
        public struct PV_Data
        {
            public int Level;
            /// <summary>
            /// ReadPVMaterial sets this to "PV - WBW", "PV - SBS", "SV - QA", "SV - SYMBOL", "SPDRD
            /// - MARGIN", "SPDRD - HIGHLIGHT" or "READING TEST". The two SPDRD values differ from
            /// the "SPDRD" key given to GetParameter.
            /// </summary>
            public string Type;

            //PV & SV
            //COMMON
            public int AppearTime;
            public int PassScore;
            //PV - WBW
            public int FocalDistanceFrom;
            /// <summary>
            /// FocalDistanceFrom and FocalDistanceTo come from the FPDistanceFrom and FPDistanceTo
            /// attributes.
            /// </summary>
            public int FocalDistanceTo;
            //PV - SBS
            public int Margin;
            public int WordCount;
            //SV - QA
            public int QuestionCount;
            //SV - SYMBOL
            public int SymbolCount;
            public int CorrectSymbol;
            public int WrongSymbol;

            //SPDRD
            public int HighlightWord;
            /// <summary>
            /// The highlight fields, Margin and QuestionCount of SPDRD items are filled from
            /// GetParameter's six SPDRD values, read as indexes 0 to 5.
            /// </summary>
            public int HighlightTime;
            public int HighlightSpeed;
            public int HighlightWidth;

            //DATA
            public string WBWData;
            /// <summary>
            /// Holds the first part of a WBW item, or the filename for SBS, SPDRD and reading test
            /// items. It is empty for QA and symbol items.
            /// </summary>
            public string passageName;

            //COMMON DATA - QA
            public string SBSFilePath;
            /// <summary>
            /// Holds GetQA results, one question per entry as five attribute values joined by '^'.
            /// It is empty when no passage name matches.
            /// </summary>
            public List<string> SBS_QA;
            /// <summary>
            /// One SV_GetQA entry, made of five attribute values joined by '^'.
            /// </summary>
            public string QAData;
            /// <summary>
            /// One SV_GetSymbols entry, made of two attribute values joined by a comma.
            /// </summary>
            public string SYMData;

            /// <summary>
            /// ReadPVMaterial stores the Filename attribute value here, the same string as
            /// passageName. SBSFilePath and RTFilePath are filled the same way.
            /// </summary>
            public string SPDRDFilePath;
            public List<string> SPDRD_QA;

            public string RTFilePath;
            public List<string> RT_QA;

        }


        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        //PATH

        #region SetFilePath

        static public void SetFilePath(string path)
        {
            // Each type gets a fixed file name under path, and the SPDRD document comes from
            // SPD.xml.
            WBWFile = path + "\\WBW.xml";
            SBSFile = path + "\\SBS.xml";
            SVQAFile = path + "\\SVQA.xml";
            SVSYMFile = path + "\\SVSYM.xml";
            SPDRDFile = path + "\\SPD.xml";
            RTFile = path + "\\RT.xml";
        }
        #endregion

        #region OpenFiles
        /// <summary>
        /// Needs SetFilePath first.
        /// </summary>
        static public void OpenFiles()
        {
            // A missing file is skipped, and that document keeps what it held, either nothing or
            // earlier content. A malformed file makes Load throw XmlException, and the remaining
            // documents are then not loaded.
            if (File.Exists(WBWFile)) WBWDoc.Load(WBWFile);
            if (File.Exists(SBSFile)) SBSDoc.Load(SBSFile);
            if (File.Exists(SVQAFile)) SVQADoc.Load(SVQAFile);
            if (File.Exists(SVSYMFile)) SVSYMDoc.Load(SVSYMFile);
            if (File.Exists(SPDRDFile)) SPDRDDoc.Load(SPDRDFile);
            if (File.Exists(RTFile)) RTDoc.Load(RTFile);
        }
        #endregion


        ///////////////////////////////////////////////////////////////////////////////////////
        //GET TEST PARAMETER

        #region SetTestParameter
        static public void SetTestParameter(string parameter)
        {
            // Must be set before ReadPVMaterial, which splits it on commas and indexes the parts
            // directly.
            testParameter = parameter;
        }

        #endregion

        #region GetParameter
        /// <summary>
        /// Returns one content type's numeric settings for a level, in a fixed order that
        /// ReadPVMaterial reads by index. An unknown Type or a missing level gives an empty list.
        /// </summary>
        static public List<int> GetParameter(string Type, int level)
        {
            List<int> parameters = new List<int>();

            switch (Type)
            {
                #region PV - WBW
                case "PV - WBW":
                    // For level 3 this selects //PV_WBW/LEVEL3 and reads the attributes of its
                    // first child, so that child must carry the settings.
                    XmlNode tmp_wbw = WBWDoc.SelectSingleNode("//PV_WBW/LEVEL" + level.ToString());
                    XmlNode root_wbw;
                    if (tmp_wbw != null)
                    {
                        root_wbw = tmp_wbw.FirstChild;
                        // Convert.ToInt16 throws FormatException on non-numeric text and
                        // OverflowException outside -32768 to 32767. A missing attribute throws
                        // NullReferenceException.
                        parameters.Add(Convert.ToInt16(root_wbw.Attributes["AppearTime"].Value));
                        parameters.Add(Convert.ToInt16(root_wbw.Attributes["PassScore"].Value));
                        parameters.Add(Convert.ToInt16(root_wbw.Attributes["FPDistanceFrom"].Value));
                        parameters.Add(Convert.ToInt16(root_wbw.Attributes["FPDistanceTo"].Value));
                    }
                    break;
                #endregion

                #region PV - SBS
                case "PV - SBS":
                    XmlNode tmp_sbs = SBSDoc.SelectSingleNode("//PV_SBS/LEVEL" + level.ToString());
                    XmlNode root_sbs;
                    if (tmp_sbs != null)
                    {
                        root_sbs = tmp_sbs.FirstChild;
                        parameters.Add(Convert.ToInt16(root_sbs.Attributes["AppearTime"].Value));
                        parameters.Add(Convert.ToInt16(root_sbs.Attributes["PassScore"].Value));
                        parameters.Add(Convert.ToInt16(root_sbs.Attributes["Margin"].Value));
                        parameters.Add(Convert.ToInt16(root_sbs.Attributes["WordCount"].Value));
                    }
                    break;
                #endregion

                #region SV - QA
                case "SV - QA":
                    XmlNode tmp_svqa = SVQADoc.SelectSingleNode("//SV_QA/LEVEL" + level.ToString());
                    XmlNode root_svqa;
                    if (tmp_svqa != null)
                    {
                        root_svqa = tmp_svqa.FirstChild;
                        parameters.Add(Convert.ToInt16(root_svqa.Attributes["AppearTime"].Value));
                        parameters.Add(Convert.ToInt16(root_svqa.Attributes["PassScore"].Value));
                        parameters.Add(Convert.ToInt16(root_svqa.Attributes["QuestionCount"].Value));
                    }
                    break;
                #endregion

                #region SV - SYMBOL
                case "SV - SYMBOL":
                    // This root is named SVSYM, without the underscore the other roots have.
                    XmlNode tmp_svsym = SVSYMDoc.SelectSingleNode("//SVSYM/LEVEL" + level.ToString());
                    XmlNode root_svsym;
                    if (tmp_svsym != null)
                    {
                        root_svsym = tmp_svsym.FirstChild;
                        parameters.Add(Convert.ToInt16(root_svsym.Attributes["AppearTime"].Value));
                        parameters.Add(Convert.ToInt16(root_svsym.Attributes["PassScore"].Value));
                        parameters.Add(Convert.ToInt16(root_svsym.Attributes["SymbolCount"].Value));
                        parameters.Add(Convert.ToInt16(root_svsym.Attributes["CorrectSymbol"].Value));
                        parameters.Add(Convert.ToInt16(root_svsym.Attributes["WrongSymbol"].Value));
                    }

                    break;
                #endregion

                #region SPDRD
                case "SPDRD":
                    XmlNode tmp_spdrd = SPDRDDoc.SelectSingleNode("//SPDRD/LEVEL" + level.ToString());
                    XmlNode root_spdrd;
                    if (tmp_spdrd != null)
                    {
                        root_spdrd = tmp_spdrd.FirstChild;
                        // The order HighlightWord, HighlightTime, HighlightSpeed, Margin,
                        // HighlightWidth, QuestionCount is the one ReadPVMaterial expects.
                        parameters.Add(Convert.ToInt16(root_spdrd.Attributes["HighlightWord"].Value));
                        parameters.Add(Convert.ToInt16(root_spdrd.Attributes["HighlightTime"].Value));
                        parameters.Add(Convert.ToInt16(root_spdrd.Attributes["HighlightSpeed"].Value));
                        parameters.Add(Convert.ToInt16(root_spdrd.Attributes["Margin"].Value));
                        parameters.Add(Convert.ToInt16(root_spdrd.Attributes["HighlightWidth"].Value));
                        parameters.Add(Convert.ToInt16(root_spdrd.Attributes["QuestionCount"].Value));
                    }
                    break;
                #endregion

                #region READING TEST
                case "READING TEST":
                    XmlNode tmp_rt = RTDoc.SelectSingleNode("//RT/LEVEL" + level.ToString());
                    XmlNode root_rt;
                    if (tmp_rt != null)
                    {
                        root_rt = tmp_rt.FirstChild;
                        // The reading test reads only QuestionCount.
                        parameters.Add(Convert.ToInt16(root_rt.Attributes["QuestionCount"].Value));
                    }
                    break;
                #endregion

                default:
                    break;

            }

            return parameters;
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        //GET WBW

        #region GetWBWSentence
        static public List<string> GetWBWSentence(int level)
        {
            List<string> list_wbw = new List<string>();
            // Each child of CONTENT_LIST is one sentence item.
            XmlNode tmp_wbw = WBWDoc.SelectSingleNode("//PV_WBW/LEVEL" + level.ToString() + "/CONTENT_LIST");

            if (tmp_wbw != null)
            {
                // Every child must be an element; a comment or text node makes the foreach cast
                // throw InvalidCastException.
                foreach (XmlElement node in tmp_wbw)
                {
                    // Attributes are taken by position, so the first three in document order form
                    // the item, joined by '^'.
                    list_wbw.Add(node.Attributes[0].Value + "^" + node.Attributes[1].Value + "^" + node.Attributes[2].Value);
                }
            }
            return list_wbw;
        }

        #endregion


        ///////////////////////////////////////////////////////////////////////////////////////
        //GET FILES

        #region GetFilename
        static public List<string> GetFilename(int level, contentType type)
        {
            List<string> list = new List<string>();
            XmlNode tmp_spdrd;
            // Only SPDRD selects the SPDRD document; every other contentType value reads the RT
            // document.
            if (type == contentType.SPDRD) tmp_spdrd = SPDRDDoc.SelectSingleNode("//SPDRD/LEVEL" + level.ToString() + "/CONTENT_LIST");
            else tmp_spdrd = RTDoc.SelectSingleNode("//RT/LEVEL" + level.ToString() + "/CONTENT_LIST");

            if (tmp_spdrd != null)
            {
                foreach (XmlElement node in tmp_spdrd)
                {
                    // Children without a child of their own are skipped. The first child must have
                    // a Filename attribute, or this throws.
                    if (node.FirstChild != null) list.Add(node.FirstChild.Attributes["Filename"].Value);
                }
            }

            return list;
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        //READ PV MATERIAL

        #region ReadPVMaterial
        public static void ReadPVMaterial(int Level, TestMode mode)
        {
            PV_Data pd_tc = new PV_Data();
            char[] delimiter = { ',' };
            string[] DataSet;

            // Example: "x,WBW,SBS,-,-,HIGHLIGHT,MARGIN,RT" turns on WBW, SBS, both SPDRD kinds and
            // the reading test. A selector with fewer fields than an index that gets checked
            // throws IndexOutOfRangeException.
            string[] tparas = testParameter.Split(delimiter);
            // Clearing first keeps entries from a previous level or selector out of the list.
            pd.Clear(); 
                                      
            //PV - WBW
            if (tparas[1] == "WBW")
            {
                List<int> listparam_wbw = GetParameter("PV - WBW", Level);
                List<string> wbw = GetWBWSentence(Level);

                foreach (string wbwdata in wbw)
                {
                    // pd_tc is a struct, so each Add stores a copy. Later changes to pd_tc do not
                    // alter entries already in pd.
                    pd_tc.AppearTime  = listparam_wbw[0];
                    pd_tc.PassScore = listparam_wbw[1];
                    pd_tc.FocalDistanceFrom = listparam_wbw[2];
                    pd_tc.FocalDistanceTo = listparam_wbw[3];                                        
                    pd_tc.Type = "PV - WBW";
                    pd_tc.Level = Level;
                    // The stored item is split with Main.chrSeparators, and its first three parts
                    // are joined again with '^'. The first part becomes passageName.
                    DataSet = wbwdata.Split(Main.chrSeparators, StringSplitOptions.None);
                    pd_tc.WBWData = DataSet[0] + "^" + DataSet[1] + "^" + DataSet[2];                    
                    pd_tc.passageName = DataSet[0];
                    pd.Add(pd_tc);
                }

            }

            //PV - SBS
            if (tparas[2] == "SBS")
            {
                List<int> listparam_sbs = GetParameter("PV - SBS", Level);
                List<string> sbs = SBS_GetPassageList(Level);
                foreach (string node in sbs)
                {
                    pd_tc.AppearTime = listparam_sbs[0];
                    pd_tc.PassScore = listparam_sbs[1];
                    pd_tc.Margin = listparam_sbs[2];
                    pd_tc.WordCount = listparam_sbs[3];
                    pd_tc.Type = "PV - SBS";
                    pd_tc.Level = Level;
                    pd_tc.passageName = node;
                    // GetQA finds this passage's questions in the SBS document by the same name.
                    pd_tc.SBS_QA = GetQA(node, Level, contentType.SBS);                    
                    pd_tc.SBSFilePath = node;
                    pd.Add(pd_tc);
                }

            }

            //SV - QA
            if (tparas[3] == "QA")
            {
                List<int> listparam_svqa = GetParameter("SV - QA", Level);
                List<string> svqa = SV_GetQA(Level);

                foreach (string svqadata in svqa)
                {
                    pd_tc.AppearTime = listparam_svqa[0];
                    pd_tc.PassScore = listparam_svqa[1];
                    pd_tc.QuestionCount= listparam_svqa[2];                    
                    pd_tc.Type = "SV - QA";
                    pd_tc.Level = Level;
                    // passageName is reset so the name from an earlier item does not carry into QA
                    // entries.
                    pd_tc.passageName = "";
                    pd_tc.QAData = svqadata;
                    pd.Add(pd_tc);
                }

            }

            //SV - SYMBOL
            if (tparas[4] == "SYM")
            {
                List<int> listparam_svsym = GetParameter("SV - SYMBOL", Level);
                List<string> svsym = SV_GetSymbols(Level);

                foreach (string node in svsym)
                {
                    pd_tc.AppearTime = listparam_svsym[0];
                    pd_tc.PassScore = listparam_svsym[1];
                    pd_tc.SymbolCount = listparam_svsym[2];
                    pd_tc.CorrectSymbol = listparam_svsym[3];
                    pd_tc.WrongSymbol = listparam_svsym[4];                    
                    pd_tc.Type = "SV - SYMBOL";
                    pd_tc.Level = Level;
                    pd_tc.passageName = "";
                    pd_tc.SYMData = node;
                    pd.Add(pd_tc);

                }

            }


            //SPDRD [Highlight Test]
            if (tparas[5] == "HIGHLIGHT" || tparas[6] == "MARGIN")
            {
                // The block runs if either SPDRD kind is selected. When tparas[5] is HIGHLIGHT,
                // tparas[6] is not evaluated in the condition.
                List<int> listparam_spdrd = GetParameter("SPDRD", Level);
                List<string> spdrd = GetFilename(Level, contentType.SPDRD);
                int cnt = 0;

                foreach (string spdrd_filename in spdrd)
                {
                    pd_tc.HighlightWord = listparam_spdrd[0];
                    pd_tc.HighlightTime = listparam_spdrd[1];                    
                    pd_tc.HighlightSpeed = listparam_spdrd[2];
                    pd_tc.Margin = listparam_spdrd[3];
                    pd_tc.HighlightWidth = listparam_spdrd[4];
                    pd_tc.QuestionCount = listparam_spdrd[5];
                    pd_tc.passageName = spdrd_filename;
                    // Even positions prefer MARGIN and odd positions prefer HIGHLIGHT. With both
                    // selected, files 0, 2, 4 are margin and 1, 3, 5 are highlight; with only one
                    // selected, every file gets that kind.
                    if (cnt % 2 == 0)
                    {
                        if (tparas[6] == "MARGIN") pd_tc.Type = "SPDRD - MARGIN";
                        else pd_tc.Type = "SPDRD - HIGHLIGHT";
                    }
                    else
                    {
                        if (tparas[5] == "HIGHLIGHT") pd_tc.Type = "SPDRD - HIGHLIGHT";
                        else pd_tc.Type = "SPDRD - MARGIN";
                    }

                    cnt++;
                    pd_tc.Level = Level;
                    // GetQA finds this passage's questions in the SPDRD document by the same name.
                    pd_tc.SPDRD_QA = GetQA(spdrd_filename, Level, contentType.SPDRD);                    
                    pd_tc.SPDRDFilePath = spdrd_filename;
                    pd.Add(pd_tc);

                }
            }
            //READING TEXT            
            if (mode == TestMode.Regular || tparas[7] == "RT")
            {
                // Regular mode always includes the reading test; the || short-circuits, so
                // tparas[7] is read only in other modes.
                List<int> listparam_rt = GetParameter("READING TEST", Level);
                List<string> rt = GetFilename(Level, contentType.RT);

                int rtcnt = 0;
                foreach (string rt_filename in rt)
                {
                    // Only QuestionCount is refreshed here. The highlight, margin and other
                    // numeric fields keep what earlier sections set.
                    pd_tc.QuestionCount = listparam_rt[0];
                    pd_tc.Type = "READING TEST";
                    rtcnt++;
                    pd_tc.Level = Level;
                    pd_tc.RT_QA = GetQA(rt_filename, Level, contentType.RT);
                    pd_tc.RTFilePath = rt_filename;
                    pd_tc.passageName = rt_filename;
                    pd.Add(pd_tc);
                }

            }

        }
        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        //GET QA



        #region GetQA
        static public List<string> GetQA(string filename, int level, contentType type)
        {
            // Collects the questions of the passage whose name matches filename, from the SBS,
            // SPDRD or RT document; any other type reads RT.
            List<string> qalist = new List<string>();
            XmlNodeList tmp;
            if (type == contentType.SBS) tmp = SBSDoc.SelectNodes("//PV_SBS/LEVEL" + level.ToString() + "/CONTENT_LIST/PASSAGE");
            else if (type == contentType.SPDRD) tmp = SPDRDDoc.SelectNodes("//SPDRD/LEVEL" + level.ToString() + "/CONTENT_LIST/PASSAGE");
            else tmp = RTDoc.SelectNodes("//RT/LEVEL" + level.ToString() + "/CONTENT_LIST/PASSAGE");


            try
            {
                if (tmp != null)
                {
                    foreach (XmlNode node2 in tmp)
                    {
                        if (node2 is XmlElement)
                        {
                            XmlNode root = node2.FirstChild;
                            // The name is compared, ignoring case, with the first attribute of the
                            // passage's first child. A passage therefore matches only when that
                            // attribute holds the same value as the Filename the list methods
                            // return.
                            string root_val = root.Attributes[0].Value;
                            if (string.Compare(root_val, filename, true) == 0)
                            {
                                // The element after the name element holds the question list, and
                                // each of its children gives five attributes, by position, joined
                                // by '^'.
                                XmlNode qalist_node = root.NextSibling;
                                foreach (XmlElement node3 in qalist_node)
                                {
                                    qalist.Add(node3.Attributes[0].Value + "^" + node3.Attributes[1].Value + "^" + node3.Attributes[2].Value + "^" + node3.Attributes[3].Value + "^" + node3.Attributes[4].Value);
                                }
                                // Returns at the first matching passage, so later passages with
                                // the same name are ignored.
                                return qalist;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a missing attribute or a missing question-list element,
                // returns the entries gathered so far, which may be only part of the list.
                return qalist;
            }

            return qalist;
        }
        #endregion

        #region SBS_GetPassageContents
        static public string SBS_GetPassageContents(string filename, int level)
        {
            // Passage files are read from Contents\SBS under the executable's folder, with an .sbs
            // extension.
            string path = System.Windows.Forms.Application.StartupPath + "\\Contents\\SBS\\" + filename + ".sbs";
            if (File.Exists(path))
            {
                // A StreamReader without an encoding detects a byte order mark and otherwise reads
                // UTF-8, unlike GetPassageContents, which passes Encoding.Default.
                TextReader tr = new StreamReader(path);
                string ret = tr.ReadToEnd();
                tr.Close();
                return ret;
            }
            else return "File Not Found";


        }
        #endregion

        #region SBS_GetPassageList
        static public List<string> SBS_GetPassageList(int level)
        {
            List<string> list = new List<string>();
            XmlNode tmp = SBSDoc.SelectSingleNode("//PV_SBS/LEVEL" + level.ToString() + "/CONTENT_LIST");

            if (tmp != null)
            {
                foreach (XmlElement node in tmp)
                {
                    if (node.FirstChild != null) list.Add(node.FirstChild.Attributes["Filename"].Value);
                }
            }

            return list;
        }

        #endregion

        #region SV_GetQA
        static private List<string> SV_GetQA(int level)
        {
            List<string> qalist = new List<string>();
            try
            {
                // If the level is missing, tmp is null and the foreach throws
                // NullReferenceException, which the catch turns into an empty list.
                XmlNode tmp = SVQADoc.SelectSingleNode("//SV_QA/LEVEL" + level.ToString() + "/CONTENT_LIST");
                foreach (XmlElement node in tmp)
                {
                    qalist.Add(node.Attributes[0].Value + "^" + node.Attributes[1].Value + "^" + node.Attributes[2].Value + "^" + node.Attributes[3].Value + "^" + node.Attributes[4].Value);
                }
            }
            catch (Exception e)
            {
                return qalist;
            }

            return qalist;
        }

        #endregion

        #region SV_GetSymbols
        static private List<string> SV_GetSymbols(int level)
        {
            List<string> symbolist = new List<string>();

            XmlNode tmp = SVSYMDoc.SelectSingleNode("//SVSYM/LEVEL" + level.ToString() + "/CONTENT_LIST");
            if (tmp != null)
            {
                foreach (XmlElement node in tmp)
                {
                    // Two attributes by position, joined by a comma rather than '^'.
                    symbolist.Add(node.Attributes[0].Value + "," + node.Attributes[1].Value);
                }
            }

            return symbolist;
        }

        #endregion


        #region GetPassageContents
        static public string GetPassageContents(string filename, int level, contentType type)
        {

            string path;
            // SPDRD passages use .spd files under Contents\SPDRD; every other type reads .rt files
            // under Contents\RT.
            if (type == contentType.SPDRD) path = System.Windows.Forms.Application.StartupPath + "\\Contents\\SPDRD\\" + filename + ".spd";
            else path = System.Windows.Forms.Application.StartupPath + "\\Contents\\RT\\" + filename + ".rt";
            try
            {

                if (File.Exists(path))
                {
                    // Encoding.Default depends on the runtime: the system ANSI code page on .NET
                    // Framework, UTF-8 on .NET Core and later.
                    TextReader tr = new StreamReader(path, System.Text.Encoding.Default);
                    string ret = tr.ReadToEnd();
                    tr.Close();
                    return ret;
                }
            }
            catch (Exception e)
            {
                // Any read failure returns this message text in place of content, so callers
                // always get a string.
                return "File is opened and locked by other applications";
            }

            // Reached when the file does not exist.
            return "File Not Found";
        }

        #endregion
    }



}
