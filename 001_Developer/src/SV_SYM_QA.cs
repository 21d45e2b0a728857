/*
 * Reads and rewrites level settings and content entries in two XML files, one per class, whose
 * paths sit in static fields set through SetFilename or SetFilePath before any other call. Each
 * method first checks that the file exists and, if not, shows an error box and returns, with an
 * empty list for the getters. Otherwise it loads the whole document, works on the LEVELn element
 * picked by the level number, and the update methods save it back. A level's first child element
 * holds its parameters as attributes, and its CONTENT_LIST child holds one Content element per
 * entry. The getters flatten a level into strings, parameters first and then one string per
 * Content element, and the update methods take such field lists and split them into attributes.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Collections.Generic;

namespace Developer
{
    /// <summary>
    /// Works on a file rooted at SVSYM, whose levels carry AppearTime, PassScore, SymbolCount,
    /// CorrectSymbol and WrongSymbol, and whose Content entries have Symbol and Font attributes.
    /// </summary>
    class SV_SYM
    {
        /// <summary>
        /// Shared by every method of the class and read afresh on each call, so a new path takes
        /// effect at the next call.
        /// </summary>
        public static string fileName = "";
        //Used to specify the xml file
        public static void SetFilename(string name)
        {
            fileName = name;
        }

        /// <summary>
        /// Empties a level's CONTENT_LIST; XmlNode.RemoveAll drops the element's attributes as well
        /// as its children, so only the bare element stays.
        /// </summary>
        public static void RemoveLevelContents(int level)
        {
            XmlDocument xdocument = new XmlDocument();
            // With no resolver, Load fetches no external DTDs or entities.
            xdocument.XmlResolver = null;

            if (!System.IO.File.Exists(fileName))
            {
                MessageBox.Show("Speed reading module file SV_SYM.xml not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            xdocument.Load(fileName);//Load the xml file
            XmlNodeList V_nodes = xdocument.SelectNodes("//SVSYM/LEVEL" + level.ToString() + "/CONTENT_LIST");//Select the content list of the level

            if (V_nodes == null) return;

            // Indexing past the end of an XmlNodeList gives null, so a level with no CONTENT_LIST
            // is left alone, though the document is still saved below.
            XmlNode V_topnode = V_nodes[0];
            if (V_topnode != null) V_topnode.RemoveAll();

            xdocument.Save(fileName);
        }

        public static void UpdateContent(int level, List<string> contentList)
        {
            if (!System.IO.File.Exists(fileName))
            {
                MessageBox.Show("Speed reading file 'SV_SYM.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XmlDocument xdocument = new XmlDocument();
            xdocument.XmlResolver = null;

            xdocument.Load(fileName);//Load the xml file
            XmlNode V_topnode = xdocument.SelectSingleNode("//SVSYM/LEVEL" + level.ToString() + "/CONTENT_LIST");

            if (V_topnode == null)
            {
                MessageBox.Show("Content list is null", "Developer Module");
                return;
            }

            // The old entries are cleared in the document saved below, so the new entries replace
            // them, and an entry that throws leaves the file as it was.
            V_topnode.RemoveAll();

            char[] commaSeparators = new char[] { ',' };

            foreach (string content in contentList)
            {
                // Only the first two fields are used. An entry with no comma has no raw[1] and
                // throws, before anything is saved.
                string[] raw = content.Split(commaSeparators);
                XmlElement eWord = xdocument.CreateElement("Content");

                // For the entry "A,B" this appends a Content element with Symbol="A" then
                // Font="B", in that attribute order, which GetLevelContents relies on when it
                // reads attributes by position.
                eWord.SetAttribute("Symbol", raw[0]);
                eWord.SetAttribute("Font", raw[1]);
                V_topnode.AppendChild(eWord);
            }

            xdocument.Save(fileName);
        }

        /// <summary>
        /// Overwrites the level's parameters from a comma list in the order AppearTime, PassScore,
        /// SymbolCount, CorrectSymbol, WrongSymbol; for example "2,80,6,X,O" sets AppearTime="2"
        /// through WrongSymbol="O".
        /// </summary>
        public static void UpdateLevelParameter(int level, string pList)
        {
            char[] commaSeparators = new char[] { ',' };

            if (!System.IO.File.Exists(fileName))
            {
                MessageBox.Show("Speed reading file for SV_SYM not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A list with fewer than five fields throws at the matching index below, after some
            // attributes are set but before Save, so the file keeps its old values; extra fields
            // are ignored.
            string[] parameters = pList.Split(commaSeparators);

            XmlDocument xdocument = new XmlDocument();
            xdocument.XmlResolver = null;
            xdocument.Load(fileName);
            XmlNode level1 = xdocument.SelectSingleNode("//SVSYM/LEVEL" + level.ToString());

            if (level1 == null)
            {
                MessageBox.Show("Node is null", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The cast throws if the first child is a comment or text node rather than an element.
            XmlElement parameterElement = (XmlElement)level1.FirstChild;
            if (parameterElement == null)
            {
                MessageBox.Show("Parameter is null", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            parameterElement.SetAttribute("AppearTime", parameters[0]);
            parameterElement.SetAttribute("PassScore", parameters[1]);
            parameterElement.SetAttribute("SymbolCount", parameters[2]);
            parameterElement.SetAttribute("CorrectSymbol", parameters[3]);
            parameterElement.SetAttribute("WrongSymbol", parameters[4]);

            xdocument.Save(fileName);
        }

        /// <summary>
        /// Returns the parameter string first, in the comma form UpdateLevelParameter takes, then
        /// one "Symbol,Font" string per Content element, the form UpdateContent takes; a missing
        /// level gives an empty list.
        /// </summary>
        public static List<string> GetLevelContents(int level)
        {
            List<string> contentList = new List<string>();
            if (!System.IO.File.Exists(fileName))
            {
                MessageBox.Show("Speed reading file 'SV_SYM.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return contentList;
            }

            XmlDocument xdocument = new XmlDocument();
            xdocument.XmlResolver = null;
            xdocument.Load(fileName);
            XmlNode level1 = xdocument.SelectSingleNode("//SVSYM/LEVEL" + level.ToString());
            
            if (level1 != null)
            {
                XmlNode x1 = level1.FirstChild;
                // Each of the five attributes must exist on the first child, or reading Value
                // throws.
                contentList.Add(x1.Attributes["AppearTime"].Value + "," + 
                                x1.Attributes["PassScore"].Value + "," +
                                x1.Attributes["SymbolCount"].Value + "," +
                                x1.Attributes["CorrectSymbol"].Value + "," +
                                x1.Attributes["WrongSymbol"].Value);

                XmlNode contentListNode = xdocument.SelectSingleNode("//SVSYM/LEVEL" + level.ToString() + "/CONTENT_LIST");
                // The foreach casts every child to XmlElement, so a comment inside CONTENT_LIST
                // throws, as does a level without CONTENT_LIST, where the node is null. Attributes
                // are read by position rather than by name, so they must keep the Symbol, Font
                // order that UpdateContent writes.
                foreach (XmlElement xe in contentListNode)
                {
                    contentList.Add(xe.Attributes[0].Value + "," + xe.Attributes[1].Value);
                }
            }
            

            return contentList;
        }
    }


    /// <summary>
    /// Same pattern for a file rooted at SV_QA, whose levels carry AppearTime, PassScore and
    /// QuestionCount, and whose Content entries hold a question and four answers.
    /// </summary>
    class SV_QA
    {
        /// <summary>
        /// Path used by every SV_QA method; SetFilePath must run before them.
        /// </summary>
        public static string SV_File = "";
        public static void SetFilePath(string path)
        {
            SV_File = path;
        }
        /// <summary>
        /// As in SV_SYM.RemoveLevelContents, a level with no CONTENT_LIST makes V_nodes[0] null, so
        /// nothing is removed and the unchanged document is saved anyway.
        /// </summary>
        public static void SV_QA_RemoveLevelContents(int level)
        {
            XmlDocument xdocument = new XmlDocument();
            xdocument.XmlResolver = null;

            if (!System.IO.File.Exists(SV_File))
            {
                MessageBox.Show("Subvocalization Module File 'svqa.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            xdocument.Load(SV_File);//Load the SV_QA file
            XmlNodeList V_nodes = xdocument.SelectNodes("//SV_QA/LEVEL" + level.ToString() + "/CONTENT_LIST");//Select the content list of the level

            XmlNode V_topnode = V_nodes[0];
            if (V_topnode != null) V_topnode.RemoveAll();

            xdocument.Save(SV_File);
        }

        /// <summary>
        /// Replaces the level's content as SV_SYM.UpdateContent does. Each entry needs at least five
        /// fields when split on Main.chrSeparators.
        /// </summary>
        public static void SV_QA_UpdateContent(int level, List<string> SentenceList)
        {
            if (!System.IO.File.Exists(SV_File))
            {
                MessageBox.Show("Subvocalization Module File 'svqa.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XmlDocument xdocument = new XmlDocument();
            xdocument.XmlResolver = null;
            
            xdocument.Load(SV_File);//Load the SV_QA file
            XmlNode V_topnode = xdocument.SelectSingleNode("//SV_QA/LEVEL" + level.ToString() + "/CONTENT_LIST");

            if (V_topnode == null)
            {
                MessageBox.Show("SVQA content list is null", "Developer Module");
                return;
            }
            V_topnode.RemoveAll();

            foreach (string content in SentenceList)
            {
                // Fields go by position, the first as the question and the next four as answers,
                // and any sixth field or beyond is dropped.
                string[] raw = content.Split(Main.chrSeparators);
                XmlElement eWord = xdocument.CreateElement("Content");

                eWord.SetAttribute("Question", raw[0]);
                eWord.SetAttribute("Answer1", raw[1]);
                eWord.SetAttribute("Answer2", raw[2]);
                eWord.SetAttribute("Answer3", raw[3]);
                eWord.SetAttribute("Answer4", raw[4]);
                V_topnode.AppendChild(eWord);
            }

            xdocument.Save(SV_File);
        }

        /// <summary>
        /// Takes a comma list of three fields, AppearTime, PassScore and QuestionCount; "5,60,10"
        /// sets those three attributes. Fewer fields throw before Save, so the file is not changed.
        /// </summary>
        public static void SV_QA_UpdateLevelParameter(int level, string pList)
        {
            char[] commaSeparators = new char[] { ',' };
            
            if (!System.IO.File.Exists(SV_File))
            {
                MessageBox.Show("Subvocalization Module File 'svqa.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string[] parameters = pList.Split(commaSeparators);

            XmlDocument xdocument = new XmlDocument();
            xdocument.XmlResolver = null;
            xdocument.Load(SV_File);
            XmlNode level1 = xdocument.SelectSingleNode("//SV_QA/LEVEL" + level.ToString());
            if (level1 == null)
            {
                MessageBox.Show("Node is null", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The first child of the level must be an element, since the cast throws otherwise; it
            // holds the three parameters.
            XmlElement parameterElement = (XmlElement)level1.FirstChild;

            parameterElement.SetAttribute("AppearTime", parameters[0]);
            parameterElement.SetAttribute("PassScore", parameters[1]);
            parameterElement.SetAttribute("QuestionCount", parameters[2]);

            xdocument.Save(SV_File);
        }

        /// <summary>
        /// Returns "AppearTime,PassScore,QuestionCount" first, then one string per Content element
        /// with its first five attributes joined by '^' in document order, such as "Q^A1^A2^A3^A4";
        /// a missing file or level gives an empty list.
        /// </summary>
        public static List<string> SV_QA_GetLevelContents(int level)
        {
            List<string> SentenceList = new List<string>();
            if (!System.IO.File.Exists(SV_File))
            {
                MessageBox.Show("Subvocalization Module File 'svqa.xml' not found\nin the folder specified", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return SentenceList;
            }

            XmlDocument xdocument = new XmlDocument();
            xdocument.XmlResolver = null;
            xdocument.Load(SV_File);
            XmlNode level1 = xdocument.SelectSingleNode("//SV_QA/LEVEL" + level.ToString());
            if (level1 != null)
            {
                XmlNode x1 = level1.FirstChild;
                SentenceList.Add(x1.Attributes["AppearTime"].Value + "," + 
                                 x1.Attributes["PassScore"].Value + "," +
                                 x1.Attributes["QuestionCount"].Value);

                XmlNode contentListNode = xdocument.SelectSingleNode("//SV_QA/LEVEL" + level.ToString() + "/CONTENT_LIST");
                // As in SV_SYM.GetLevelContents, every child must be an element with at least five
                // attributes, and a level with no CONTENT_LIST throws here.
                foreach (XmlElement xe in contentListNode)
                {
                    SentenceList.Add(xe.Attributes[0].Value + "^" + xe.Attributes[1].Value + "^" + xe.Attributes[2].Value + "^" + xe.Attributes[3].Value + "^" + xe.Attributes[4].Value);
                }
            }
            

            return SentenceList;
        }
    }
}
