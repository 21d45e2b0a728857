/*
 * Edits passage-based level material for three modes, chosen by a type index: 0 uses folder SBS
 * and extension .sbs, 1 uses SPDRD and .spd, and 2 uses RT and .rt. SetFilePath records the XML
 * path and root element name for one type. Each other method looks these up by type, shows an
 * error box and stops if the file is absent, and otherwise loads the whole file and finds LEVELn
 * under that root. Inside CONTENT_LIST, each PASSAGE holds a File element carrying Filename,
 * followed by a QA element of five-attribute Content items. AddNewPassage builds this shape, and
 * the other methods walk it with FirstChild and NextSibling, while the passage text itself is kept
 * in a separate file beside the XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Developer
{
    /*
    * Small Passage With Five Questions Module Functions
    * Speed Passage Display with Questions Module Function
    * Peripheral Vision Module Functions
    */
    class SBS_SPD_RT
    {
        /// <summary>
        /// These arrays are indexed by the type argument and filled only through SetFilePath. For a
        /// type whose path was never set, the slot is null and File.Exists returns false.
        /// </summary>
        public static string[] materialFile = new string[4];
        public static string[] xmlRoot = new string[4];
        public static string[] contentFolder = new string[4];
        public static string[] contentExt = new string[4];

        /// <summary>
        /// Each call stores the path and root name for its own type and refills the folder and
        /// extension tables for types 0 to 2, so calls for different types can come in any order.
        /// </summary>
        public static void SetFilePath(string path, string rootName, int type)
        {
            materialFile[type] = path;
            xmlRoot[type] = rootName;
            contentFolder[2] = "RT";
            contentFolder[0] = "SBS";
            contentFolder[1] = "SPDRD";
            contentExt[2] = ".rt";
            contentExt[0] = ".sbs";
            contentExt[1] = ".spd";
        }

        /*
         * Function Display Passage Questions
         */
        public static List<string> DisplayPassageQA(string filename, int level, int type)
        {
            List<string> strQA = new List<string>();

            if (File.Exists(materialFile[type]) == false)
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return strQA;
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(materialFile[type]);

                XmlNodeList nodelist = doc.SelectNodes("//" + xmlRoot[type] + "/LEVEL" + level.ToString() + "/CONTENT_LIST/PASSAGE");
                if (nodelist == null) return strQA;
                foreach (XmlNode node in nodelist)
                {
                    if (node is XmlElement)
                    {
                        // The passage's first child is its File element. Its first attribute is
                        // compared with filename ignoring case, so "Story1" matches "story1".
                        XmlNode innode = node.FirstChild;
                        if (innode != null)
                        {
                            string strContent = innode.Attributes[0].Value;

                            if (string.Compare(strContent, filename, true) == 0)
                            {
                                // The sibling after File is the QA element. Its Content children
                                // are returned in document order as
                                // "Question^Answer1^Answer2^Answer3^Answer4", reading the
                                // attributes by position.
                                XmlNode nl = innode.NextSibling;

                                foreach (XmlElement childNode in nl)
                                    strQA.Add(childNode.Attributes[0].Value + "^" + childNode.Attributes[1].Value + "^" + childNode.Attributes[2].Value + "^"
                                        + childNode.Attributes[3].Value + "^" + childNode.Attributes[4].Value);

                                // Only the first matching passage is used. No match returns an
                                // empty list, as a missing file does.
                                return strQA;
                            }
                        }
                    }
                }

                return strQA;
            }
        }

        /*
         * Function Display Selected Passage Contents
         */
        public static string DisplayPassageContents(string filename, int level, int type)
        {
            if (File.Exists(materialFile[type]) == false)
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(materialFile[type]);

                XmlNodeList nodelist = doc.SelectNodes("//" + xmlRoot[type] + "/LEVEL" + level.ToString() + "/CONTENT_LIST/PASSAGE");
                if (nodelist == null) return "";


                // The text file sits in a subfolder beside the XML. With materialFile[0] =
                // "Material\sbs.xml" and filename "p1", the path built below is
                // "Material\SBS\p1.sbs".
                string strDIR = Path.GetDirectoryName(materialFile[type]);
                foreach (XmlNode node in nodelist)
                {
                    if (node is XmlElement)
                    {
                        XmlNode innode = node.FirstChild;
                        if (innode != null)
                        {
                            string strContent = innode.Attributes[0].Value;

                            if (string.Compare(strContent, filename, true) == 0)
                            {
                                XmlNode root = innode.NextSibling;
                                string strSBSfilepath = strDIR + "\\" + contentFolder[type] + "\\" + filename + contentExt[type];

                                // The found text is returned whole. A missing text file returns
                                // the string "File Not Found" as an ordinary value.
                                if (File.Exists(strSBSfilepath))
                                {
                                    TextReader sbsReader = new StreamReader(strSBSfilepath);
                                    string data = sbsReader.ReadToEnd();
                                    sbsReader.Close();
                                    return data;
                                }
                                else
                                    return "File Not Found";
                            }

                        }
                    }
                }

                // Reached when no passage in the level has this file name. A missing XML file
                // returns "" instead.
                return "Invalid File Specified in XML File";
            }
        }

        /*
         * Function Remove Passages
         */
        public static void RemovePassages(string filename, int level, int type)
        {
            if (File.Exists(materialFile[type]) == false)
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(materialFile[type]);

                XmlNodeList nodelist = doc.SelectNodes("//" + xmlRoot[type] + "/LEVEL" + level.ToString() + "/CONTENT_LIST/PASSAGE");
                if (nodelist == null) return;
                foreach (XmlNode node in nodelist)
                {
                    // The first child must be an element or absent, since any other node kind
                    // makes the cast throw.
                    XmlElement item = (XmlElement)node.FirstChild;
                    if (item != null)
                    {
                        // The first passage whose Filename matches, ignoring case, is removed and
                        // the scan stops, so a duplicate name needs another call.
                        if (string.Compare(item.GetAttribute("Filename"), filename, true) == 0)
                        {
                            XmlNode root = node.ParentNode;
                            root.RemoveChild(node);
                            break;
                        }
                    }
                    else
                    {
                        // A passage with no child at all is removed as the scan passes it, whether
                        // or not a match comes later.
                        XmlNode root = node.ParentNode;
                        root.RemoveChild(node);
                    }
                }
                // The file is saved even when no passage matched.
                doc.Save(materialFile[type]);
            }
        }

        /*
         * Function Remove Specific Passage Questions
         */
        public static void RemoveQA(string filename, int level, int type)
        {
            if (File.Exists(materialFile[type]) == false)
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(materialFile[type]);

                XmlNodeList nodelist = doc.SelectNodes("//" + xmlRoot[type] + "/LEVEL" + level.ToString() + "/CONTENT_LIST/PASSAGE");
                if (nodelist == null) return;
                foreach (XmlNode node in nodelist)
                {
                    XmlElement item = (XmlElement)node.FirstChild;
                    if (item != null)
                    {
                        if (string.Compare(item.GetAttribute("Filename"), filename, true) == 0)
                        {
                            // Only the QA element of the first match is emptied and the File
                            // element stays, so ShowLevelContents still lists the passage, now
                            // with no questions.
                            XmlNode root = item.NextSibling;
                            root.RemoveAll();
                            break;
                        }
                    }
                }
                doc.Save(materialFile[type]);
            }
        }

        /*
         * Function Update Passage Parameters
         */
        public static void UpdateParameter(int level, string pList, int type)
        {
            char[] commaSeparators = { ',' };
            // Values are comma-separated and are taken by position, depending on type.
            string[] list = pList.Split(commaSeparators);

            if (File.Exists(materialFile[type]) == false)
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(materialFile[type]);

                // A missing level leaves root null, and the next line then throws before anything
                // is saved.
                XmlNode root = doc.SelectSingleNode("//" + xmlRoot[type] + "/LEVEL" + level.ToString());
                XmlElement element = (XmlElement)root.FirstChild;
                // For type 0, "500,80,20,300" sets AppearTime 500, PassScore 80, Margin 20 and
                // WordCount 300. Type 1 takes six values, from HighlightWord to QuestionCount, and
                // any other type uses only the first value, as QuestionCount.
                if (type == 0)
                {
                    // A list shorter than this type needs changes nothing, yet the file is still
                    // saved below.
                    if (list.Length >= 4)
                    {
                        element.SetAttribute("AppearTime", list[0]);
                        element.SetAttribute("PassScore", list[1]);
                        element.SetAttribute("Margin", list[2]);
                        element.SetAttribute("WordCount", list[3]);
                    }
                }
                else if (type == 1)
                {
                    if (list.Length >= 6)
                    {
                        element.SetAttribute("HighlightWord", list[0]);
                        element.SetAttribute("HighlightTime", list[1]);
                        element.SetAttribute("HighlightSpeed", list[2]);
                        element.SetAttribute("Margin", list[3]);
                        element.SetAttribute("HighlightWidth", list[4]);
                        element.SetAttribute("QuestionCount", list[5]);
                    }
                }
                else
                {
                    if (list.Length >= 1)
                        element.SetAttribute("QuestionCount", list[0]);
                }

                doc.Save(materialFile[type]);
            }

        }

        /*
         * Function Update Passage Questions
         */
        public static void UpdateQA(string filename, int level, List<String> QAList, int type)
        {

            if (File.Exists(materialFile[type]) == false)
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(materialFile[type]);


                XmlNodeList nodelist = doc.SelectNodes("//" + xmlRoot[type] + "/LEVEL" + level.ToString() + "/CONTENT_LIST/PASSAGE");
                if (nodelist == null) return;
                foreach (XmlNode node in nodelist)
                {
                    XmlElement item = (XmlElement)node.FirstChild;
                    if (item != null)
                    {
                        // There is no break here, so every PASSAGE with this name gets its QA
                        // replaced by the list, in the document saved below.
                        if (string.Compare(item.GetAttribute("Filename"), filename, true) == 0)
                        {
                            XmlNode root = item.NextSibling;
                            root.RemoveAll();
                            foreach (string chItem in QAList)
                            {
                                // Each item needs five '^'-separated parts. Fewer throw before
                                // anything is saved.
                                string[] strData = chItem.Split(Main.chrSeparators);
                                XmlElement myElement = doc.CreateElement("Content");

                                myElement.SetAttribute("Question", strData[0]);
                                myElement.SetAttribute("Answer1", strData[1]);
                                myElement.SetAttribute("Answer2", strData[2]);
                                myElement.SetAttribute("Answer3", strData[3]);
                                myElement.SetAttribute("Answer4", strData[4]);

                                root.AppendChild(myElement);
                            }
                        }
                    }
                }
                // The file is saved even when no passage matched, in which case its content is
                // unchanged.
                doc.Save(materialFile[type]);
            }
        }

        /*
         * Function Add a New Passage
         */
        public static void AddNewPassage(string filename, int level, int type)
        {
            if (File.Exists(materialFile[type]) == false)
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(materialFile[type]);

                // A missing level or CONTENT_LIST returns with no message and no save.
                XmlNode root = doc.SelectSingleNode("//" + xmlRoot[type] + "/LEVEL" + level.ToString() + "/CONTENT_LIST");
                if (root == null) return;
                // The new passage takes the shape the readers expect: File first, QA as its next
                // sibling, and one placeholder Content with the five attributes.
                XmlElement xelement = doc.CreateElement("PASSAGE");
                XmlElement xFilename = doc.CreateElement("File");
                XmlElement xQA = doc.CreateElement("QA");
                XmlElement yelement = doc.CreateElement("Content");

                xFilename.SetAttribute("Filename", filename);

                yelement.SetAttribute("Question", "question 1");
                yelement.SetAttribute("Answer1", "corrent answer");
                yelement.SetAttribute("Answer2", "wrong answer 1");
                yelement.SetAttribute("Answer3", "wrong answer 2");
                yelement.SetAttribute("Answer4", "wrong answer 3");

                xelement.AppendChild(xFilename);
                xelement.AppendChild(xQA);
                xQA.AppendChild(yelement);


                // The passage is appended last, with no check for an existing passage of that
                // name. DisplayPassageQA and RemovePassages then act on the earlier one, while
                // UpdateQA rewrites both.
                root.AppendChild(xelement);

                doc.Save(materialFile[type]);

            }
        }

        /*
         * Function Display Level Contents
         */
        public static List<string> ShowLevelContents(int level, int type)
        {
            List<string> passages = new List<string>();

            if (File.Exists(materialFile[type]) == false)
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return passages;
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(materialFile[type]);

                XmlNode root = doc.SelectSingleNode("//" + xmlRoot[type] + "/LEVEL" + level.ToString());

                if (root != null)
                {
                    // The first entry joins the level settings with commas. For type 0 the order
                    // is AppearTime, PassScore, WordCount, Margin; type 1 gives six values; other
                    // types give QuestionCount alone. A missing attribute throws
                    // NullReferenceException.
                    XmlNode node = root.FirstChild;

                    if (type == 0)
                    {
                        passages.Add(node.Attributes["AppearTime"].Value + "," + node.Attributes["PassScore"].Value + "," +
                            node.Attributes["WordCount"].Value + "," + node.Attributes["Margin"].Value);
                    }
                    else if (type == 1)
                    {
                        passages.Add(node.Attributes["HighlightWord"].Value + "," + node.Attributes["HighlightTime"].Value + "," +
                            node.Attributes["HighlightSpeed"].Value + "," + node.Attributes["Margin"].Value + "," +
                            node.Attributes["HighlightWidth"].Value + "," + node.Attributes["QuestionCount"].Value);
                    }
                    else
                        passages.Add(node.Attributes["QuestionCount"].Value);

                    XmlNode nl = doc.SelectSingleNode("//" + xmlRoot[type] + "/LEVEL" + level.ToString() + "/CONTENT_LIST");

                    // After the settings comes one file name per passage, in document order.
                    // Passages with no child are skipped, and an absent level returns an empty
                    // list.
                    foreach (XmlElement childNode in nl)
                        if (childNode.FirstChild != null) passages.Add(childNode.FirstChild.Attributes["Filename"].Value);
                }

                return passages;
            }
        }
    }
}
