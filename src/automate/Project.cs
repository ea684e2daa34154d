/*
 * Holds a project's name, folder and station list. When isLoaded is false, it also creates the
 * folder's datafunct subfolder and writes interface.xml with an empty project root named after the
 * project.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace automate
{
    public class Project
    {
        public string name;
        public string dir;
        public List<Station> stationList;

        public Project(string name, string dir, List<Station> stationList, bool isLoaded)
        {
            this.name = name;
            this.dir = dir;
            this.stationList = stationList;
            // Loaded projects skip this block, so opening one writes nothing to disk.
            if (!isLoaded)
            {
                Directory.CreateDirectory(dir + "/datafunct");
                XmlDocument interfaceXml = new XmlDocument();
                XmlElement root = interfaceXml.CreateElement("project");
                root.SetAttribute("name", name);
                interfaceXml.AppendChild(root);
                XmlTextWriter xWrite = new XmlTextWriter(dir + "/interface.xml", Encoding.UTF8);
                xWrite.Formatting = Formatting.Indented;
                interfaceXml.WriteTo(xWrite);
                xWrite.Close();
            }
        }
    }
}
