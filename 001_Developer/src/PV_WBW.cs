/*
 * Reads and rewrites level data in the PV_WBW XML file named by PV_File, which SetFilePath must
 * set before any other call. Each method loads the whole file, finds LEVELn by the level number
 * and, if it writes, saves the file back, so no document is held between calls. A level's first
 * child holds its settings, and its CONTENT_LIST holds Content elements. PV_WBW_GetLevelContents
 * returns one comma-joined settings string followed by one '^'-joined string per Content, the same
 * forms that PV_WBW_UpdateLevelParameter and PV_WBW_UpdateContent take in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Developer
{
    class PV_WBW
    {
        public static string PV_File = "";

        public static void SetFilePath(string path)
        {
            PV_File = path;
        }

        /*
         * PV_WBW Module Function
         */
        public static void PV_WBW_RemoveLevelContents(int level)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(PV_File);

            // A missing level gives an empty list, so nl[0] is null and RemoveAll throws before
            // anything is saved.
            XmlNodeList nl = doc.SelectNodes("//PV_WBW/LEVEL" + level.ToString() + "/CONTENT_LIST");
            XmlNode node = nl[0];

            // RemoveAll drops the Content children and also any attributes on CONTENT_LIST itself.
            node.RemoveAll();

            doc.Save(PV_File);

        }

        /*
         * PV_WBW Module Function
         */
        public static void PV_WBW_UpdateContent(int level, List<String> SentenceList)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(PV_File);

            // The old Content elements are cleared in the document saved below, so the new ones
            // replace them, and an item that throws leaves the file as it was.
            XmlNode root = doc.SelectSingleNode("//PV_WBW/LEVEL" + level.ToString() + "/CONTENT_LIST");
            root.RemoveAll();
            
            foreach (string item in SentenceList)
            {
                // Each item must be Sentence^Answer1^Answer2. Fewer parts throw before anything
                // is saved.
                string[] strData = item.Split(Main.chrSeparators);
                XmlElement myElement = doc.CreateElement("Content");
               
                myElement.SetAttribute("Sentence", strData[0]);
                myElement.SetAttribute("Answer1", strData[1]);
                myElement.SetAttribute("Answer2", strData[2]);

                root.AppendChild(myElement);

            }

            doc.Save(PV_File);

        }

        /*
         * PV_WBW Module Function
         */
        public static void PV_WBW_UpdateLevelParameter(int level, string pList)
        {

            char[] commaSeparators = { ',' };
            // A pList of "500,80,2,5" sets AppearTime 500, PassScore 80, FPDistanceFrom 2 and
            // FPDistanceTo 5. Fewer than four values throw IndexOutOfRangeException before the
            // save, and extra values are ignored.
            string[] list = pList.Split(commaSeparators);
            
            XmlDocument doc = new XmlDocument();
            doc.Load(PV_File);

            XmlNode root = doc.SelectSingleNode("//PV_WBW/LEVEL" + level.ToString());
            // The settings element is the level's first child node, the same node
            // PV_WBW_GetLevelContents reads. A missing level leaves root null, so this throws.
            XmlElement element = (XmlElement)root.FirstChild;
            element.SetAttribute("AppearTime", list[0]);
            element.SetAttribute("PassScore", list[1]);
            element.SetAttribute("FPDistanceFrom", list[2]);
            element.SetAttribute("FPDistanceTo", list[3]);

            doc.Save(PV_File);
            
        }

        /*
         * PV_WBW Module Function
         */
        public static List<string> PV_WBW_GetLevelContents(int level)
        {
            List<string> list = new List<string>();

            XmlDocument doc = new XmlDocument();
            doc.Load(PV_File);

            XmlNode root = doc.SelectSingleNode("//PV_WBW/LEVEL" + level.ToString());
            
            // An absent level returns an empty list, so index 0 holds the settings only when the
            // level exists.
            if(root != null)
            {
                XmlNode node = root.FirstChild;
                // Settings are joined in the same order PV_WBW_UpdateLevelParameter reads them.
                list.Add(node.Attributes["AppearTime"].Value + "," + node.Attributes["PassScore"].Value + "," + node.Attributes["FPDistanceFrom"].Value
                    + "," + node.Attributes["FPDistanceTo"].Value);
                
                XmlNode nl = doc.SelectSingleNode("//PV_WBW/LEVEL" + level.ToString() + "/CONTENT_LIST");

                // Attributes are read by position, so the Sentence, Answer1 and Answer2 that
                // PV_WBW_UpdateContent writes come back as "Sentence^Answer1^Answer2".
                foreach (XmlElement childNode in nl)
                    list.Add(childNode.Attributes[0].Value + "^" + childNode.Attributes[1].Value + "^" + childNode.Attributes[2].Value);
            }

            return list;
        }
    }
}
