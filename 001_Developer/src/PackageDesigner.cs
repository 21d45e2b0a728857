using System;
using System.Collections.Generic;
using System.Xml;

namespace Developer
{
    /// <summary>
    /// All methods load the whole file at PKG_File, edit it and save it back, so SetFilePath must
    /// be called first.
    /// </summary>
    class PackageDesigner
    {
        // Set file path
        public static void SetFilePath(string path)
        {
            PKG_File = path;
        }

        // Removes all the contents in PACKAGE unordered list
        public static void PKG_RemoveContents()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PKG_File);

            XmlNodeList nList = xDoc.SelectNodes("//PACKAGE");
            XmlNode node = nList[0];
            // RemoveAll drops the attributes of PACKAGE as well as its Module children.
            node.RemoveAll();

            // Save changes
            xDoc.Save(PKG_File);
        }

        // Removes all contents and update them with a new contents' list send from developer system
        public static void PKG_UpdateContent(List<string> contentList)
        {
            // Initialize xml document
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PKG_File);

            // Select a node in the file and store
            XmlNode xPackage = xDoc.SelectSingleNode("//PACKAGE");

            // Set delimiter
            char[] delimiterChars = { ',' };
            string[] splitString;

            if (xPackage == null)
                return;

            // Remove old content list in the document saved below, so an item that throws leaves
            // the file as it was. RemoveAll drops the attributes of PACKAGE as well.
            xPackage.RemoveAll();

            int index = 1;
            foreach (string item in contentList)
            {
                // Each item is "Type,Level", e.g. "PV,3" gives Type="PV" and Level="3". An item
                // without a comma throws here, before anything is saved. Idx restarts at 1 on
                // every update.
                splitString = item.Split(delimiterChars);
                XmlElement mNode = xDoc.CreateElement("Module");
                mNode.SetAttribute("Idx", index.ToString());
                mNode.SetAttribute("Type", splitString[0]);
                mNode.SetAttribute("Level", splitString[1]);
                xPackage.AppendChild(mNode);
                index++;
            }
            xDoc.Save(PKG_File);
        }

        // Collect the content list
        public static List<string> PKG_GetContents()
        {
            List<string> cList = new List<string>();
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PKG_File);

            XmlNode xPackage = xDoc.SelectSingleNode("//PACKAGE");
            if (xPackage != null)
            {
                foreach (XmlElement xNodeRoot in xPackage)
                {
                    // Attributes are read by position, relying on the Idx, Type, Level order
                    // written by PKG_UpdateContent. The result has the same "Type,Level" form that
                    // method takes.
                    cList.Add(xNodeRoot.Attributes[1].Value + "," + xNodeRoot.Attributes[2].Value); // Store the type and its level
                }
            }
            return cList;
        }

        public static string PKG_File = "";
    }
}
