using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Developer
{
    /// <summary>
    /// Expected layout: PV_SBS/LEVELn holds a parameters element as its first child and a
    /// CONTENT_LIST of PASSAGE elements. Each PASSAGE has a File element (Filename) first and a QA
    /// element (Content items) as its next sibling. All methods rely on these positions.
    /// </summary>
    class PV_SBS
    {
        /// <summary>
        /// This path is passed straight to File.Exists and XmlDocument.Load, so it names the XML
        /// file itself.
        /// </summary>
        public static string PV_File = "";

        // Set file path
        public static void SetFilePath(string path)
        {
            PV_File = path;
        }

        // Show the QA of the passage specified
        public static List<string> PV_SBS_DisplayPassageQA(string filename, int level)
        {
            List<string> displayContents = new List<string>();

            // If the file doesn't exist
            if (!File.Exists(PV_File))
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return displayContents;
            }

            // Initialize xml document
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PV_File);

            // The level number becomes part of the element name, e.g. level 2 gives
            // "//PV_SBS/LEVEL2/CONTENT_LIST/PASSAGE".
            XmlNodeList nodes = xDoc.SelectNodes("//PV_SBS/LEVEL" + level + "/CONTENT_LIST/PASSAGE");
            if (nodes == null)
                return displayContents;

            // Look for the passage with the filename specified
            foreach (XmlNode node in nodes)
            {
                if (node is XmlElement)
                {
                    XmlNode node1 = node.FirstChild;
                    // Filename is read as the first attribute of File. Matching ignores case.
                    string fileName = node1.Attributes[0].Value;
                    if (String.Compare(fileName, filename, true) == 0)
                    {
                        XmlNode node2 = node1.NextSibling;
                        foreach(XmlElement qaNode in node2)
                        {
                            // Each entry joins Question and Answer1 to Answer4 with commas, the
                            // order PV_SBS_UpdateQA splits on. A value holding a comma would shift
                            // the fields when fed back.
                            displayContents.Add(qaNode.Attributes[0].Value + "," + qaNode.Attributes[1].Value + "," + qaNode.Attributes[2].Value + "," + qaNode.Attributes[3].Value + "," + qaNode.Attributes[4].Value);
                        }
                        // Only the first passage with this file name is used.
                        return displayContents;
                    }
                }
            }
            return displayContents;
        }

        // Show the content of the sbs file (file in sbs directory)
        public static string PV_SBS_DisplayPassageContents(string filename, int level)
        {
            // If the file doesn't exist
            if (!File.Exists(PV_File))
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }

            // Initialize xml document
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PV_File);

            XmlNodeList nodes = xDoc.SelectNodes("//PV_SBS/LEVEL" + level + "/CONTENT_LIST/PASSAGE");
            if (nodes == null)
                return "";

            // Look for the passage with the filename specified
            foreach (XmlNode node in nodes)
            {
                if (node is XmlElement)
                {
                    XmlNode node1 = node.FirstChild;
                    string fileName = node1.Attributes[0].Value;
                    if (String.Compare(fileName, filename, true) == 0)
                    {
                        // Read the file, in the SBS folder beside the XML file
                        string fPath = Path.GetDirectoryName(PV_File) + "\\SBS\\" + filename + ".sbs";
                        if (File.Exists(fPath))
                        {
                            StreamReader reader = new StreamReader(fPath);
                            string output = reader.ReadToEnd();
                            reader.Close();
                            return output;
                        }
                        // Status strings come back in place of the text: this one when the passage
                        // is listed but its .sbs file is absent, the last one when no passage
                        // matches.
                        return "File Not Found";
                    }
                }
            }
            return "Invalid File Specified in XML File";
        }

        // Remove the passage specified
        public static void PV_SBS_RemovePassages(string filename, int level)
        {
            // If the file doesn't exist
            if (!File.Exists(PV_File))
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Initialize xml document
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PV_File);

            XmlNodeList nodes = xDoc.SelectNodes("//PV_SBS/LEVEL" + level + "/CONTENT_LIST/PASSAGE");
            if (nodes == null)
                return;

            // Check whether there is a match of the filename
            foreach (XmlNode node in nodes)
            {
                XmlElement node1 = (XmlElement)(node.FirstChild);
                if (String.Compare(node1.GetAttribute("Filename"), filename, true) == 0)
                {
                    XmlNode parentNode = node.ParentNode;
                    parentNode.RemoveChild(node);
                    // Only the first matching passage is removed. Duplicates added by
                    // PV_SBS_AddNewPassage stay.
                    break;
                }
            }
            // The file is saved even when nothing matched.
            xDoc.Save(PV_File);
        }

        // Remove the QA of passage specified
        public static void PV_SBS_RemoveQA(string filename, int level)
        {
            // If the file doesn't exist
            if (!File.Exists(PV_File))
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Initialize xml document
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PV_File);

            XmlNodeList nodes = xDoc.SelectNodes("//PV_SBS/LEVEL" + level + "/CONTENT_LIST/PASSAGE");
            if (nodes == null)
                return;

            // Check whether there is a match of the filename
            foreach (XmlNode node in nodes)
            {
                XmlElement eNode = (XmlElement)(node.FirstChild);
                if (String.Compare(eNode.GetAttribute("Filename"), filename, true) == 0)
                {
                    XmlNode qNode = eNode.NextSibling;
                    // The QA element itself is kept, so PV_SBS_UpdateQA can append new Content
                    // items into it.
                    qNode.RemoveAll(); // Leave this blank, used to create a new qa list
                    break;
                }
            }
            xDoc.Save(PV_File);
        }

        // Update the level information
        public static void PV_SBS_UpdateParameter(int level, string pList)
        {
            char[] delimiter = { ',' };
            // pList is "AppearTime,PassScore,Margin,WordCount", e.g. "5,70,2,300".
            // PV_SBS_ShowLevelContents returns WordCount before Margin, so its string cannot be
            // passed back unchanged. Fewer than four fields throws.
            string[] pValue = pList.Split(delimiter);

            // If the file doesn't exist
            if (!File.Exists(PV_File))
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Initialize xml document
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PV_File);

            XmlNode parentNode = xDoc.SelectSingleNode("//PV_SBS/LEVEL" + level);
            // The parameters element is the first child of LEVELn. Its four attributes are
            // overwritten or created.
            XmlElement pNode = (XmlElement)(parentNode.FirstChild);
            pNode.SetAttribute("AppearTime", pValue[0]);
            pNode.SetAttribute("PassScore", pValue[1]);
            pNode.SetAttribute("Margin", pValue[2]);
            pNode.SetAttribute("WordCount", pValue[3]);
            xDoc.Save(PV_File);
        }

        // Update the QA of the passage sepcified
        public static void PV_SBS_UpdateQA(string filename, int level, List<string> QAList)
        {
            // If the file doesn't exist
            if (!File.Exists(PV_File))
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Initialize xml document
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PV_File);

            XmlNodeList nodes = xDoc.SelectNodes("//PV_SBS/LEVEL" + level + "/CONTENT_LIST/PASSAGE");
            if (nodes == null)
                return;

            // Set delimiter
            char[] delimiterChars = { ',' };
            string[] splitString;

            // Check whether there is a match of the filename
            foreach (XmlNode node in nodes)
            {
                XmlElement eNode = (XmlElement)(node.FirstChild);
                if (String.Compare(eNode.GetAttribute("Filename"), filename, true) == 0)
                {
                    XmlNode qNode = eNode.NextSibling;
                    // This loop does not stop at the first match, so every passage with this file
                    // name gets its old QA list cleared and the new list appended, in the document
                    // saved below.
                    qNode.RemoveAll();
                    foreach (string item in QAList)
                    {
                        // Each item is "Question,Correct,Wrong1,Wrong2,Wrong3". Answer1 always
                        // holds the correct answer. Fewer than five fields throws before anything is
                        // saved.
                        splitString = item.Split(delimiterChars);
                        XmlElement iNode = xDoc.CreateElement("Content");
                        iNode.SetAttribute("Question", splitString[0]); // Question
                        iNode.SetAttribute("Answer1", splitString[1]); // Correct Answer
                        iNode.SetAttribute("Answer2", splitString[2]); // Answer 1
                        iNode.SetAttribute("Answer3", splitString[3]); // Answer 2
                        iNode.SetAttribute("Answer4", splitString[4]); // Answer 3
                        qNode.AppendChild(iNode);
                    }
                }
            }
            xDoc.Save(PV_File);
        }

        // Add new passage to the list
        public static void PV_SBS_AddNewPassage(string filename, int level)
        {
            // If the file doesn't exist
            if (!File.Exists(PV_File))
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Initialize xml document
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PV_File);

            XmlNode hNode = xDoc.SelectSingleNode("//PV_SBS/LEVEL" + level + "/CONTENT_LIST"); // Target Node
            // The passage is added without checking for an existing one with the same file name.
            if (hNode == null)
                return;

            XmlElement pNode = xDoc.CreateElement("PASSAGE");
            XmlElement fNode = xDoc.CreateElement("File");
            XmlElement qNode = xDoc.CreateElement("QA");
            XmlElement cNode = xDoc.CreateElement("Content");
            fNode.SetAttribute("Filename", filename);
            cNode.SetAttribute("Question", "question 1");
            cNode.SetAttribute("Answer1", "corrent answer");
            cNode.SetAttribute("Answer2", "wrong answer 1");
            cNode.SetAttribute("Answer3", "wrong answer 2");
            cNode.SetAttribute("Answer4", "wrong answer 3");

            // File must be appended before QA, since readers take FirstChild as File and its
            // NextSibling as QA.
            pNode.AppendChild(fNode);
            pNode.AppendChild(qNode);
            // A placeholder question is added so the new passage starts with one Content item.
            qNode.AppendChild(cNode);
            hNode.AppendChild(pNode);
            xDoc.Save(PV_File);
        }

        // Collect the Parameters of the levels
        public static List<string> PV_SBS_ShowLevelContents(int level)
        {
            List<string> value = new List<string>();

            // If the file doesn't exist
            if (!File.Exists(PV_File))
            {
                MessageBox.Show("Peripheral Vision Module 'sbs.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return value;
            }

            // Initialize xml document
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PV_File);

            XmlNode pNode = xDoc.SelectSingleNode("//PV_SBS/LEVEL" + level);

            if (pNode != null)
            {
                XmlNode par = pNode.FirstChild;
                // The first entry is the parameter string "AppearTime,PassScore,WordCount,Margin".
                // Every later entry is a passage file name.
                value.Add(par.Attributes["AppearTime"].Value + "," + par.Attributes["PassScore"].Value +
                    "," + par.Attributes["WordCount"].Value + "," + par.Attributes["Margin"].Value);

                XmlNode node = xDoc.SelectSingleNode("//PV_SBS/LEVEL" + level + "/CONTENT_LIST"); // Target Node
                foreach (XmlElement eNode in node)
                {
                    // A passage with no children is skipped, so it lists no name.
                    if(eNode.FirstChild != null)
                        value.Add(eNode.FirstChild.Attributes["Filename"].Value);
                }
            }
            return value;
        }
    }
}
