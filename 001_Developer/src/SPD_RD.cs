/*
 * Edits one LEVELn at a time in the SPDRD XML file at SPD_File, which SetFilePath sets. A level's
 * first child holds PassScore and QuestionCount, and its CONTENT_LIST holds Content elements, each
 * with one question and four answers. GetLevelContents returns the settings string first and then
 * one string per Content. UpdateLevelParameter and UpdateContent write the same data back, and
 * each method shows an error box instead when the file is missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Developer
{
    /// <summary>
    /// Static helpers for the SPDRD XML file at SPD_File. Every call loads the file from disk and
    /// saves it again, so nothing is cached between calls.
    /// </summary>
    class SPD_RD
    {

        public static string SPD_File = "";

        public static void SetFilePath(string path)
        {
            SPD_File = path;
        }

        /*
         * SPD_RD Module Function
         */
        public static void RemoveLevelContents(int level)
        {
            XmlDocument doc = new XmlDocument();

            if (File.Exists(SPD_File) == false)
                MessageBox.Show("Subvocalization Module File 'svqa.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                doc.Load(SPD_File);
                XmlNodeList nl = doc.SelectNodes("//SPDRD/LEVEL" + level.ToString() + "/CONTENT_LIST");
                // With no matching level, nl[0] is null and the check skips the clear, yet the
                // file is still saved.
                XmlNode node = nl[0];
                if (node != null)
                    node.RemoveAll();
                doc.Save(SPD_File);
            }
        }

        /*
         * SPD_RD Module Function
         */
        public static void UpdateContent(int level, List<String> SentenceList)
        {
            if (File.Exists(SPD_File) == false)
                MessageBox.Show("SPDRD Module File 'spdrd.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(SPD_File);

                XmlNode root = doc.SelectSingleNode("//SPDRD/LEVEL" + level.ToString() + "/CONTENT_LIST");

                // A missing level or CONTENT_LIST shows a message and leaves the file unsaved.
                if(root == null)
                    MessageBox.Show("SPDRD content list is null", "Developer Module");
                else
                {
                    // The old elements are cleared in this document, saved once below, so the new
                    // ones replace them.
                    root.RemoveAll();
                    foreach (string item in SentenceList)
                    {
                        // Each item must be Question^Answer1^Answer2^Answer3^Answer4. With fewer
                        // than five parts this throws IndexOutOfRangeException, and the file stays
                        // as it was, since nothing is saved yet.
                        string[] strData = item.Split(Main.chrSeparators);
                        XmlElement myElement = doc.CreateElement("Content");
                    
                        myElement.SetAttribute("Question", strData[0]);
                        myElement.SetAttribute("Answer1", strData[1]);
                        myElement.SetAttribute("Answer2", strData[2]);
                        myElement.SetAttribute("Answer3", strData[3]);
                        myElement.SetAttribute("Answer4", strData[4]);

                        root.AppendChild(myElement);

                    }

                    doc.Save(SPD_File);
                }
            }
        }

        /*
         * SPD_RD Module Function
         */
        public static void UpdateLevelParameter(int level, string pList)
        {
            char[] commaSeparators = { ',' };

            if (File.Exists(SPD_File) == false)
                MessageBox.Show("SPDRD Module File 'spdrd.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // A pList of "80,10" sets PassScore 80 and QuestionCount 10. Fewer than two values
                // throw before the save, and extra values are ignored.
                string[] list = pList.Split(commaSeparators);

                XmlDocument doc = new XmlDocument();
                doc.Load(SPD_File);

                XmlNode root = doc.SelectSingleNode("//SPDRD/LEVEL" + level.ToString());
                // The settings element is the level's first child. A missing level leaves root
                // null, and this line throws.
                XmlElement element = (XmlElement)root.FirstChild;
                element.SetAttribute("PassScore", list[0]);
                element.SetAttribute("QuestionCount", list[1]);

                doc.Save(SPD_File);
            }
        }

        /*
         * SPD_RD Module Function
         */
        public static List<string> GetLevelContents(int level)
        {
            List<string> QuestionList = new List<string>();

            if (File.Exists(SPD_File) == false)
            {
                MessageBox.Show("Subvocalization Module File 'svqa.xml' not found\nin the folder specified", "Developer Module",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return QuestionList;
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(SPD_File);

                XmlNode root = doc.SelectSingleNode("//SPDRD/LEVEL" + level.ToString());

                if(root != null)
                {

                    XmlNode node = root.FirstChild;
                    // The first entry is "PassScore,QuestionCount", for example "80,10".
                    QuestionList.Add(node.Attributes["PassScore"].Value + "," + node.Attributes["QuestionCount"].Value);
                    
                    XmlNode nl = doc.SelectSingleNode("//SPDRD/LEVEL" + level.ToString() + "/CONTENT_LIST");

                    // Each Content comes back as its five attribute values, read by position and
                    // joined with commas, in the order Question, Answer1 to Answer4 that
                    // UpdateContent writes.
                    foreach (XmlElement childNode in nl)
                        QuestionList.Add(childNode.Attributes[0].Value + "," + childNode.Attributes[1].Value + "," + childNode.Attributes[2].Value + ","
                            + childNode.Attributes[3].Value + "," + childNode.Attributes[4].Value);
                }
                // An absent level returns an empty list. A missing file returns one too, after the
                // error box.
                return QuestionList;
            }
        }
    }
}
