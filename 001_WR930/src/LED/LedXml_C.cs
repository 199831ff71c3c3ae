/*
 * Keeps one XML file of sign settings loaded in memory and serves every lookup from it. Each sign
 * is a "Led" element directly under the root, found by comparing trimmed Name attributes. Add,
 * update, rename and delete change the loaded document and save the whole file before returning,
 * so file and memory stay in step. The tree view is built from the same document.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using WR930.General;

namespace WR930.LED
{
    /// <summary>
    /// Led屏信息文件: one "Led" element per sign under the root, its values in attributes. Names
    /// compare trimmed, and each change is written to the file at once.
    /// </summary>
    public class LedXml_C
    {
        private string xmlPath;
        private XmlDocument xmlDoc = new XmlDocument();

        public LedXml_C(string path)
        {
            xmlPath = path;
            // Load throws where the file is missing or is not well-formed XML, so the object
            // cannot exist without a readable file.
            xmlDoc.Load(path);
        }

        /// <summary>
        /// A root node, then each sign under it with ImageIndex 1.
        /// </summary>
        public void showLedTree(TreeView tree)
        {
            tree.Nodes.Clear();
            TreeNode rootND = tree.Nodes.Add("所有Led屏");
            // Only direct children of the root named "Led" count; other elements are ignored here
            // and by every lookup.
            foreach (XmlElement led in xmlDoc.DocumentElement.SelectNodes("Led"))
            {
                TreeNode ledND = rootND.Nodes.Add(led.GetAttribute("Name"));
                ledND.ImageIndex = 1;
            }
            rootND.Expand();
        }

        private XmlElement findLedND(string name)
        {
            foreach (XmlElement led in xmlDoc.DocumentElement.SelectNodes("Led"))
            {
                // Both sides are trimmed, so " Gate " and "Gate" name the same sign. The first
                // match wins.
                if (led.GetAttribute("Name").Trim() == name.Trim())
                    return led;
            }
            return null;
        }

        /// <summary>
        /// Writes every attribute except Name, so updLedND can never rename a sign; only
        /// updLedNDName does.
        /// </summary>
        private void setLedND(XmlElement led, Struct_C.LedInfo_T ledInfo_T)
        {
            led.SetAttribute("IP", ledInfo_T.IP);
            led.SetAttribute("Port", ledInfo_T.Port.ToString());
            led.SetAttribute("ShowTxt", ledInfo_T.ShowTxt);
            led.SetAttribute("RunSpeed", ledInfo_T.RunSpeed.ToString());
            led.SetAttribute("ShowType", ledInfo_T.ShowType.ToString());
            led.SetAttribute("DelayTime", ledInfo_T.DelayTime.ToString());
            led.SetAttribute("SpanTime", ledInfo_T.SpanTime.ToString());
            led.SetAttribute("IsFlash", ledInfo_T.IsFlash.ToString());
        }

        /// <summary>
        /// 1 when added; 0 when the name is empty or already there.
        /// </summary>
        public int addLedND(Struct_C.LedInfo_T ledInfo_T)
        {
            // The name is trimmed before the duplicate check and before it is stored, so stored
            // names never carry outer spaces.
            string name = ledInfo_T.Name.Trim();
            if (name == "" || findLedND(name) != null)
                return 0;
            XmlElement led = xmlDoc.CreateElement("Led");
            led.SetAttribute("Name", name);
            setLedND(led, ledInfo_T);
            xmlDoc.DocumentElement.AppendChild(led);
            // Saving right after the change keeps the file and the document in step; there is no
            // separate save call.
            xmlDoc.Save(xmlPath);
            return 1;
        }

        /// <summary>
        /// The sign's values; empty ones where the name is absent.
        /// </summary>
        public Struct_C.LedInfo_T getLedInfo(string name)
        {
            Struct_C.LedInfo_T ledInfo_T = new Struct_C.LedInfo_T();
            XmlElement led = findLedND(name);
            // An unknown name returns the default struct: string fields null, numbers 0 and
            // IsFlash false.
            if (led == null)
                return ledInfo_T;
            ledInfo_T.Name = led.GetAttribute("Name");
            ledInfo_T.IP = led.GetAttribute("IP");
            // GetAttribute answers "" for a missing attribute, and int.Parse then throws. Every
            // numeric attribute must therefore be present, as setLedND writes them.
            ledInfo_T.Port = int.Parse(led.GetAttribute("Port"));
            ledInfo_T.ShowTxt = led.GetAttribute("ShowTxt");
            ledInfo_T.RunSpeed = int.Parse(led.GetAttribute("RunSpeed"));
            ledInfo_T.ShowType = int.Parse(led.GetAttribute("ShowType"));
            ledInfo_T.DelayTime = int.Parse(led.GetAttribute("DelayTime"));
            ledInfo_T.SpanTime = int.Parse(led.GetAttribute("SpanTime"));
            // bool.Parse reads the "True" and "False" that bool.ToString wrote in setLedND.
            ledInfo_T.IsFlash = bool.Parse(led.GetAttribute("IsFlash"));
            return ledInfo_T;
        }

        /// <summary>
        /// Finds the sign by name and rewrites its values. The Name inside ledInfo_T is ignored.
        /// </summary>
        public bool updLedND(string name, Struct_C.LedInfo_T ledInfo_T)
        {
            XmlElement led = findLedND(name);
            if (led == null)
                return false;
            setLedND(led, ledInfo_T);
            xmlDoc.Save(xmlPath);
            return true;
        }

        /// <summary>
        /// False where oldName is absent or newName is empty or taken.
        /// </summary>
        public bool updLedNDName(string oldName, string newName)
        {
            XmlElement led = findLedND(oldName);
            // Renaming to the same name fails. For oldName "A" and newName " A ", findLedND finds
            // the same element and the method returns false.
            if (led == null || newName.Trim() == "" || findLedND(newName) != null)
                return false;
            led.SetAttribute("Name", newName.Trim());
            xmlDoc.Save(xmlPath);
            return true;
        }

        public bool delLedND(string name)
        {
            XmlElement led = findLedND(name);
            if (led == null)
                return false;
            // Removes the element and saves the file at once.
            xmlDoc.DocumentElement.RemoveChild(led);
            xmlDoc.Save(xmlPath);
            return true;
        }
    }
}
