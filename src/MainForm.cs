/*
 * Main window of a test automation tool: it creates or opens a project folder, lists the cases of
 * its testlist.xml, and opens the editors and dialogs for tests, interface maps, functions and run
 * stations. Running turns each selected test's steps into execute elements built from
 * interface.xml templates and condition data, writes them to the chosen station's folder, then
 * starts run.bat or uploads final.xml over SFTP. Downloading runs on a worker thread that fetches
 * zip packages from SFTP stations, unpacks them and merges status and reports back into the
 * project. Rows of testCaseList map to case nodes by their position in the searchXpath result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Renci.SshNet;
using Ionic.Zip;


namespace automate
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Signature of populateTestCases, so the worker thread can run it on the UI thread through
        /// Invoke with popTestCaseDel.
        /// </summary>
        public delegate void populateTestCasesDel();

        /// <summary>
        /// Null until New Project or Load Project sets it; projectLoaded guards most handlers, and
        /// every file path below starts from project.dir.
        /// </summary>
        public Project project;
        public List<string> testFiles;
        public populateTestCasesDel popTestCaseDel;
        /// <summary>
        /// XPath over testlist.xml that both fills testCaseList and turns a selected row index back
        /// into a case node, so both uses see the same order; it starts as every case and
        /// searchButton_Click narrows it.
        /// </summary>
        private string searchXpath;
        private SaveTestEvent saveTestEvent;
        /// <summary>
        /// Kept from the last Map menu click; obtained through InterfaceView.GetInstance instead of
        /// a constructor.
        /// </summary>
        private InterfaceView interfaceView;
        /// <summary>
        /// Passed as is into each NewTestCase opened from this form.
        /// </summary>
        public List<XmlNode> copiedNode;
        
        public MainForm()
        {
            InitializeComponent();
            testFiles = new List<string>();
            saveTestEvent = new SaveTestEvent();
            // Stays disabled until testCaseList first reports a selection change.
            modifyButton.Enabled = false;
            searchXpath = "//case";
            // Built once here so code on another thread can hand it to Invoke.
            this.popTestCaseDel = new populateTestCasesDel(populateTestCases);
        }

        //refuses, with a message, while no project is loaded or created
        private bool projectLoaded()
        {
            if (project == null)
                MessageBox.Show("Project is not found. Load or create a project.");
            return project != null;
        }

        private void newTestCase()
        {
            if (!projectLoaded())
                return;
            // The dialog supplies the test's name; Cancel or any other result opens no editor.
            NewTestID testIDDlg = new NewTestID();
            if (testIDDlg.ShowDialog() == DialogResult.OK)
            {
                NewTestCase test = new NewTestCase(project.dir, testIDDlg.name, "new", copiedNode, null);
                test.Show();
                // When this button is clicked, addTestCaseItem reads project.dir/tmp.txt, so that
                // file must exist by then.
                test.getButton().Click += new EventHandler(addTestCaseItem);
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newTestCase();
        }

        /// <summary>
        /// Inserts or updates one case in testlist.xml from tmp.txt, then deletes tmp.txt and
        /// reloads the list. The file holds the id and the description separated by '~', so
        /// "login~Checks the login form" gives id login and text Checks the login form; text
        /// without '~' has no second part, and indexing it throws.
        /// </summary>
        public void addTestCaseItem(Object sender, EventArgs e)
        {
            string[] tmpStrings = File.ReadAllText(project.dir + "/tmp.txt").Split('~');
            XmlDocument xDoc = new XmlDocument();
            XmlElement tmpCase, tmpList;
            if (File.Exists(project.dir + "/testlist.xml"))
            {
                xDoc.Load(project.dir + "/testlist.xml");
                // Indexing an empty XmlNodeList returns null, which is how a missing id is
                // detected; the id goes through xpathLiteral so quotes in it keep the expression
                // valid.
                if (xDoc.DocumentElement.SelectNodes("//case[@id=" + xpathLiteral(tmpStrings[0]) + "]")[0] == null)
                {
                    tmpCase = xDoc.CreateElement("case");
                    tmpCase.SetAttribute("id", tmpStrings[0]);
                    tmpCase.SetAttribute("start_date", "");
                    tmpCase.SetAttribute("end_date", "");
                    tmpCase.SetAttribute("status", "");
                    tmpCase.SetAttribute("tag", "");
                    tmpCase.InnerText = tmpStrings[1];
                    // New cases start with empty date, status and tag attributes and go under the
                    // first list element.
                    xDoc.DocumentElement.SelectNodes("//list")[0].AppendChild(tmpCase);
                }
                else
                {
                    // An existing id keeps its dates, status and tag; only its description is
                    // replaced.
                    xDoc.DocumentElement.SelectNodes("//case[@id=" + xpathLiteral(tmpStrings[0]) + "]")[0].InnerText = tmpStrings[1];
                }
            }
            else
            {
                // No testlist.xml yet: a fresh document with a list root holding just this case.
                tmpList = xDoc.CreateElement("list");
                tmpCase = xDoc.CreateElement("case");       //new element for new test case
                tmpCase.SetAttribute("id", tmpStrings[0]);
                tmpCase.SetAttribute("start_date", "");
                tmpCase.SetAttribute("end_date", "");
                tmpCase.SetAttribute("status", "");
                tmpCase.SetAttribute("tag", "");
                tmpCase.InnerText = tmpStrings[1];
                tmpList.AppendChild(tmpCase);
                xDoc.AppendChild(tmpList);
            }
            // tmp.txt is consumed here, so a later click without a new tmp.txt makes ReadAllText
            // throw FileNotFoundException.
            File.Delete(project.dir + "/tmp.txt");
            // XmlTextWriter replaces the whole file with the updated document.
            XmlTextWriter xWrite = new XmlTextWriter(project.dir + "/testlist.xml", Encoding.UTF8);
            xWrite.Formatting = Formatting.Indented;
            xDoc.WriteTo(xWrite);
            xWrite.Close();
            populateTestCases();
            return;
        }

        public void addToCopy(Object sender, EventArgs e)
        {

        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (project != null)
            {
                interfaceView = InterfaceView.GetInstance(project.dir);
                interfaceView.Show();
            }
            else
            {
                MessageBox.Show("Project is not found. Load or create a project.");
            }
        }

        /// <summary>
        /// Creates the project object and writes four skeleton files under project.dir:
        /// functions.xml with a template root, datafunct.xml with functlist, testlist.xml with list
        /// and runareas.xml with runareas. interface.xml, which Load Project requires, is not among
        /// them, and the test list is not refreshed.
        /// </summary>
        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewProjectDlg newProjDlg = new NewProjectDlg();
            if (newProjDlg.ShowDialog() == DialogResult.OK)
            {
                project = new Project(newProjDlg.name, newProjDlg.dirName, null, false);
                XmlDocument functXml = new XmlDocument();
                functXml.AppendChild(functXml.CreateElement("template"));
                XmlTextWriter xWrite = new XmlTextWriter(project.dir + "/functions.xml", Encoding.UTF8);
                xWrite.Formatting = Formatting.Indented;
                functXml.WriteTo(xWrite);
                xWrite.Close();

                XmlDocument dataFunctXml = new XmlDocument();
                dataFunctXml.AppendChild(dataFunctXml.CreateElement("functlist"));
                xWrite = new XmlTextWriter(project.dir + "/datafunct.xml", Encoding.UTF8);
                xWrite.Formatting = Formatting.Indented;
                dataFunctXml.WriteTo(xWrite);
                xWrite.Close();

                XmlDocument testListXml = new XmlDocument();
                testListXml.AppendChild(testListXml.CreateElement("list"));
                xWrite = new XmlTextWriter(project.dir + "/testlist.xml", Encoding.UTF8);
                xWrite.Formatting = Formatting.Indented;
                testListXml.WriteTo(xWrite);
                xWrite.Close();

                XmlDocument runAreasXml = new XmlDocument();
                runAreasXml.AppendChild(runAreasXml.CreateElement("runareas"));
                xWrite = new XmlTextWriter(project.dir + "/runareas.xml", Encoding.UTF8);
                xWrite.Formatting = Formatting.Indented;
                runAreasXml.WriteTo(xWrite);
                xWrite.Close();
                MessageBox.Show("Project Created");
            }
            return;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Maximizes the window each time it loads.
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Copies every file of sourceDirName into destDirName and, when copySubDirs is true,
        /// recurses into each subfolder with the same flag, so reports/r1/img lands in dest/img.
        /// CopyTo is called with overwrite false, so a file already present at the destination
        /// throws IOException and stops the copy.
        /// </summary>
        static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                // Creates each level's destination, including those reached by the recursive
                // calls.
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location. 
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }
        /// <summary>
        /// Rebuilds testCaseList from the cases matched by searchXpath, in document order. A
        /// missing testlist.xml leaves the list empty; a matched case lacking id, start_date,
        /// end_date or status throws NullReferenceException.
        /// </summary>
        public void populateTestCases()
        {
            testCaseList.Items.Clear();
            // Repaints the cleared list before the file is read.
            this.testCaseList.Update();
            XmlDocument xDoc = new XmlDocument();
            if (File.Exists(project.dir + "/testlist.xml"))
            {
                xDoc.Load(project.dir + "/testlist.xml");
                XmlNodeList testList = xDoc.DocumentElement.SelectNodes(searchXpath);
                for (int i = 0; i < testList.Count; i++)
                {
                    string testname = testList[i].Attributes["id"].Value;
                    string caseDescription = testList[i].InnerText;
                    string startdata = testList[i].Attributes["start_date"].Value;
                    string enddata = testList[i].Attributes["end_date"].Value;
                    string status = testList[i].Attributes["status"].Value;
                    // Column order follows the headers Name, Status, Start Date, End Date; the
                    // Name column shows the case's description text, not its id.
                    ListViewItem testItem = new ListViewItem(new string[] { caseDescription, status, startdata, enddata });
                    testCaseList.Items.Add(testItem);
                }
            }
            // Processes pending window messages so the new rows paint before returning, also when
            // reached through Invoke from the download thread.
            Application.DoEvents();
            return;
        }

        /// <summary>
        /// Reads every station element of dir/runareas.xml into a Station with its FtpData. All
        /// nine attributes are required, since a missing one makes Attributes[...] null and throws;
        /// a missing file throws from Load. An empty runareas root yields an empty list, which
        /// runButton_Click reports to the user.
        /// </summary>
        private List<Station> populateRunStations(string dir)
        {
            List<Station> stationList = new List<Station>();
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(dir + "/runareas.xml");
            XmlNodeList runners = xDoc.DocumentElement.SelectNodes("//station");
            for (int i = 0; i < runners.Count; i++)
            {
                string name = runners[i].Attributes["name"].Value;
                string dirVal = runners[i].Attributes["dir"].Value;
                string os = runners[i].Attributes["os"].Value;
                string method = runners[i].Attributes["method"].Value;

                string ftpPort = runners[i].Attributes["ftpport"].Value;
                string ftpHost = runners[i].Attributes["ftphost"].Value;
                string ftpUser = runners[i].Attributes["ftpuser"].Value;
                string ftpPass = runners[i].Attributes["ftppass"].Value;
                string ftpDir = runners[i].Attributes["ftpdir"].Value;

                // The port stays a string here; the SFTP methods convert it with Convert.ToInt32.
                stationList.Add(new Station(name, dirVal, os, method, new FtpData(ftpHost, ftpPort, ftpUser, ftpPass, ftpDir)));
            }

            return stationList;
        }
        private void loadProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (loadDlg.ShowDialog() == DialogResult.OK)
            {
                string name;
                string dir = loadDlg.SelectedPath;
                // A folder counts as a project only if it has interface.xml.
                if (File.Exists(dir + "/interface.xml"))
                {
                    using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(loadDlg.SelectedPath + "/interface.xml"))
                    {
                        reader.ReadToFollowing("project");
                        // Takes the first attribute of the first project element as the name, so
                        // <project name="Demo" ...> gives Demo only while name is listed first.
                        reader.MoveToFirstAttribute();
                        name = reader.Value;
                    }

                    // Stations are read once here; runButton_Click and grabFiles reread
                    // runareas.xml themselves.
                    project = new Project(name, loadDlg.SelectedPath, populateRunStations(loadDlg.SelectedPath), true);
                    populateTestCases();
                }
                else
                    MessageBox.Show("The selected folder is not a project");
            }
        }

        /// <summary>
        /// Reloads interface.xml on each call and returns the condition with conditionKey under the
        /// element with elementKey, or null when there is none; both keys are placed inside single
        /// quotes as they are.
        /// </summary>
        private XmlNode getCondition(string elementKey, string conditionKey)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(project.dir + "/interface.xml");
            return xDoc.DocumentElement.SelectNodes("//element[@key='" + elementKey + "']/condition[@key='" + conditionKey + "']")[0];
        }

        /// <summary>
        /// Returns the enter template for action enter and the verify template for any other
        /// action, so an unknown action falls back to verify; null when the element has no such
        /// child.
        /// </summary>
        private XmlNode getActionNode(string key, string actionType)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(project.dir + "/interface.xml");
            if (actionType == "enter")
                return xDoc.DocumentElement.SelectNodes("//element[@key='" + key + "']/enter")[0];
            else
                return xDoc.DocumentElement.SelectNodes("//element[@key='" + key + "']/verify")[0];
        }

        /// <summary>
        /// Maps the first selected row back to its case id through searchXpath, loads
        /// tests/&lt;id&gt;/&lt;id&gt;.xml and opens the editor in load mode on the id read from
        /// that file's test root. Its save button feeds addTestCaseItem just as for a new test.
        /// </summary>
        private void modifyButton_Click(object sender, EventArgs e)
        {
            if (testCaseList.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Select a test case");
                return;
            }
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(project.dir + "/testlist.xml");
            XmlNodeList testLists = xDoc.DocumentElement.SelectNodes(searchXpath);
            string testname = testLists[testCaseList.SelectedIndices[0]].Attributes["id"].Value;
            XmlDocument testXml = new XmlDocument();
            testXml.Load(project.dir + "/tests/" + testname + "/" + testname + ".xml");
            string testid = testXml.DocumentElement.SelectNodes("/test")[0].Attributes["id"].Value;
            NewTestCase test = new NewTestCase(project.dir, testid, "load", copiedNode, null);
            test.Show();
            test.getCopyButton().Click += new EventHandler(addToCopy);
            test.getButton().Click += new EventHandler(addTestCaseItem);
        }

        /// <summary>
        /// Converts date to UTC (Unspecified kinds count as local), takes seconds since the Unix
        /// epoch, and rounds with Convert.ToInt64, which goes to the nearest integer with ties to
        /// even: 90.6 s becomes 91, 2.5 s becomes 2. The whole number is returned as a double.
        /// </summary>
        public static double DateTimeToUnixTimestamp(DateTime date)
        {
            DateTime unixStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return Convert.ToInt64((date.ToUniversalTime() - unixStart).TotalSeconds);
        }

        /// <summary>
        /// Builds and dispatches a run for the selected cases on one station. Each test is expanded
        /// into commands, marked running in testlist.xml, written to the station as run.xml and
        /// gathered into final.xml; a local station then starts run.bat, an SFTP station gets
        /// final.xml uploaded. No test is processed unless the dialog reports run == 1.
        /// </summary>
        private void runButton_Click(object sender, EventArgs e)
        {
            if (!projectLoaded())
                return;
            // Placeholder replaced by single-value condition data in enter-type templates.
            string firstVar = "${var1}";
            // Separator for multi-value condition data; piece k fills ${var(k+1)}.
            string multVarTok = "@!";
            XmlDocument runXml = new XmlDocument();
            // Collects every test processed in this click under one run root.
            runXml.AppendChild(runXml.CreateElement("run"));

            // Read from runareas.xml on each click rather than from project.stationList.
            List<Station> stationList = populateRunStations(project.dir);
            if (stationList.Count <= 0)
            {
                MessageBox.Show("No run stations are found. Please set up a run station.");
            }
            else
            {
                RunDlg runDlg = new RunDlg(stationList);
                if (runDlg.ShowDialog() == DialogResult.Cancel)
                    return;
                string stationDir = runDlg.selStation.dir;
                string method = runDlg.selStation.method;
                FtpData ftpData = runDlg.selStation.ftpData;

                // Counts tests that found final.xml empty and started it afresh; run.bat is
                // started only when this ends at exactly 1.
                int runCheck = 0;
                if (runDlg.run == 1)
                {
                    for (int i = 0; i < testCaseList.SelectedItems.Count; i++)
                    {
                        // testlist.xml is reloaded per test, so the running marks written for
                        // earlier tests are kept.
                        XmlDocument testListXml = new XmlDocument();
                        testListXml.Load(project.dir + "/testlist.xml");
                        XmlNodeList testLists = testListXml.DocumentElement.SelectNodes(searchXpath);
                        // SelectedIndices[i] pairs with SelectedItems by position and indexes the
                        // searchXpath result, which matches the rows only while the list reflects
                        // the current file and expression.
                        string testname = testLists[testCaseList.SelectedIndices[i]].Attributes["id"].Value;
                        XmlDocument testXml = new XmlDocument();
                        XmlDocument interfaceXml = new XmlDocument();
                        testXml.Load(project.dir + "/tests/" + testname + "/" + testname + ".xml");
                        interfaceXml.Load(project.dir + "/interface.xml");
                        XmlNode node = testXml.DocumentElement.SelectNodes("//test")[0];
                        XmlAttribute attr = testXml.CreateAttribute("source");
                        attr.Value = project.dir;
                        // Records the project folder on the test root as a source attribute.
                        node.Attributes.Append(attr);
                        // "--" is also the value processFiles treats as having no local start when
                        // merging results.
                        testLists[testCaseList.SelectedIndices[i]].Attributes["start_date"].Value = "--";
                        testLists[testCaseList.SelectedIndices[i]].Attributes["end_date"].Value = "--";
                        testLists[testCaseList.SelectedIndices[i]].Attributes["status"].Value = "running";
                        //add in commands
                        XmlNodeList xNodeLists = testXml.DocumentElement.SelectNodes("/test//step");
                        // Every step at any depth under the test root gets one execute element
                        // inserted as its first child, except Container steps and steps skipped
                        // below.
                        foreach (XmlNode xNode in xNodeLists)
                        {
                            XmlElement validCommand = testXml.CreateElement("execute");
                            string action = "";
                            string elementKey = xNode.Attributes["key"].Value;
                            string disableYN = "f";
                            if (xNode.Attributes["type"].Value == "Container")
                            {
                                continue;
                            }
                            else
                            {
                                // Parent-level steps carry their own action and disable flag;
                                // other steps take the action from their parent node and are never
                                // treated as disabled.
                                if (xNode.Attributes["level"].Value == "parent")
                                {
                                    action = xNode.Attributes["action"].Value;
                                    disableYN = xNode.Attributes["disable"].Value;
                                }
                                else
                                    action = xNode.ParentNode.Attributes["action"].Value;
                                validCommand.SetAttribute("action", action);
                                XmlNode actionNode = getActionNode(elementKey, action);
                                string actionCommand = "";
                                // Only steps with a condition that are not disabled get command
                                // text. A step with no condition attribute, a disable value other
                                // than f, or a condition key missing from interface.xml still
                                // receives an execute element carrying just the action attribute.
                                if (xNode.Attributes["condition"] != null && disableYN == "f")
                                {
                                    string condKey = xNode.Attributes["condition"].Value;
                                    XmlNode conditionNode = getCondition(elementKey, condKey);
                                    if (conditionNode != null)
                                    {
                                        // The element must define the enter or verify child the
                                        // action selects, since its text is read here.
                                        actionCommand = actionNode.InnerText;
                                        string valData = conditionNode.InnerText;

                                        //data functions for step data start <--
                                        string extdatafunct = Regex.Match(valData, @"\@funct\(([^)]*)\)").Groups[1].Value;
                                        // Only the first @funct(...) in the data is expanded, with
                                        // arguments up to the first ')'. Its first word names a
                                        // program in the station's datafunct folder; a batch file
                                        // changes there and runs it, and the program's out.txt
                                        // replaces the whole @funct(...) text. Example: with
                                        // stationDir C:/st and data user@funct(gen 5), data.bat
                                        // runs "C:/st/datafunct/gen" 5, and out.txt holding abc
                                        // turns the data into userabc.
                                        if (extdatafunct != "")
                                        {
                                            StringBuilder strOut = new StringBuilder();
                                            string execname = extdatafunct.Split(' ')[0];
                                            String dataexec = "\"" + stationDir + "/datafunct/" + execname + "\"";
                                            // Replace swaps every occurrence of the program name
                                            // in the argument string, not just the first word.
                                            extdatafunct = extdatafunct.Replace(execname, dataexec);
                                            // The batch file is written under project.dir but
                                            // works in the station's folder; the project's
                                            // datafunct folder must already exist.
                                            File.WriteAllText(project.dir + "/datafunct/data.bat", "cd \"" + stationDir + "/datafunct\"\n" + extdatafunct);
                                            using (Process proc = Process.Start(new ProcessStartInfo(project.dir + "/datafunct/data.bat", extdatafunct) { UseShellExecute = false, CreateNoWindow = true }))
                                            {
                                                // Blocks the UI thread until the data function
                                                // finishes.
                                                proc.WaitForExit();
                                            }
                                            // Without out.txt the output is empty and data.bat
                                            // stays in place, so @funct(...) is replaced by
                                            // nothing.
                                            if (File.Exists(stationDir + "/datafunct/out.txt"))
                                            {
                                                strOut.Append(File.ReadAllText(stationDir + "/datafunct/out.txt"));
                                                File.Delete(stationDir + "/datafunct/out.txt");
                                                File.Delete(project.dir + "/datafunct/data.bat");
                                            }
                                            valData = valData.Replace("@funct(" + Regex.Match(valData, @"\@funct\(([^)]*)\)").Groups[1].Value + ")", strOut.ToString());
                                        }
                                        //data functions for step data end <--

                                        if (valData.Contains(multVarTok))
                                        {
                                            // Example for enter: template type ${var1} into
                                            // ${var2} with data abc@!name gives type abc into
                                            // name. For verify the last piece becomes the compare
                                            // attribute instead, so x@!expected fills ${var1} with
                                            // x and sets compare to expected.
                                            string[] arrOfStr = valData.Split(new string[] { multVarTok }, StringSplitOptions.None);
                                            for (int k = 0; k < arrOfStr.Count(); k++)
                                            {
                                                string aVar = "${var" + (k + 1).ToString() + "}";
                                                if (action == "verify" && k == arrOfStr.Count() - 1)
                                                    validCommand.SetAttribute("compare", arrOfStr[k]);
                                                else
                                                    actionCommand = actionCommand.Replace(aVar, arrOfStr[k]);
                                            }
                                        }
                                        else
                                        {
                                            // A single verify value goes wholly into compare and
                                            // leaves the template untouched.
                                            if (action == "verify")
                                                validCommand.SetAttribute("compare", valData);
                                            else
                                                actionCommand = actionCommand.Replace(firstVar, valData);
                                        }

                                        // Empty data, or an empty template, skips both this
                                        // insertion and the one after the condition block, so such
                                        // steps end with no execute element.
                                        if (valData != "")
                                            validCommand.InnerText = actionCommand;
                                        else
                                            continue;
                                        if (actionCommand == "")
                                            continue;
                                        if (xNode.FirstChild != null)
                                            xNode.InsertBefore(validCommand, xNode.FirstChild);
                                        else
                                            xNode.AppendChild(validCommand);
                                    }
                                }

                                //invalid command. disable options start <--
                                if (xNode.FirstChild != null)
                                    xNode.InsertBefore(validCommand, xNode.FirstChild);
                                else
                                    xNode.AppendChild(validCommand);                               
                                //invalid command. disable options end <--
                            }
                        }
                        // The expanded test is copied into runXml, while run.xml receives only
                        // this test and is overwritten by each later one.
                        XmlNode validNode = testXml.DocumentElement.SelectNodes("//test")[0];
                        XmlNode impNode = runXml.ImportNode(validNode, true);
                        runXml.DocumentElement.AppendChild(impNode);
                        XmlTextWriter xWrite = new XmlTextWriter(stationDir + "/run.xml", Encoding.UTF8);
                        xWrite.Formatting = Formatting.Indented;
                        testXml.WriteTo(xWrite);
                        xWrite.Close();
                        // Saves the running status marks for this test.
                        xWrite = new XmlTextWriter(project.dir + "/testlist.xml", Encoding.UTF8);
                        xWrite.Formatting = Formatting.Indented;
                        testListXml.WriteTo(xWrite);
                        xWrite.Close();
                        // final.xml must already exist in the station folder, since
                        // FileInfo.Length throws on a missing file. A non-empty file gets the
                        // newest test in runXml appended; an empty one is rewritten with all of
                        // runXml.
                        if (new FileInfo(stationDir + "/final.xml").Length != 0)
                        {
                            XmlDocument appendXml = new XmlDocument();
                            appendXml.Load(stationDir + "/final.xml");
                            // test[last()] is the test imported into runXml in the current
                            // iteration.
                            XmlNode appendNode = appendXml.ImportNode(runXml.DocumentElement.SelectNodes("//test[last()]")[0], true);
                            appendXml.DocumentElement.AppendChild(appendNode);
                            xWrite = new XmlTextWriter(stationDir + "/final.xml", Encoding.UTF8);
                            xWrite.Formatting = Formatting.Indented;
                            appendXml.WriteTo(xWrite);
                            xWrite.Close();
                            // On a successful upload final.xml is truncated to zero bytes; on
                            // failure it keeps its content.
                            if (method == "SFTP")
                                if (attemptFtpUpload(stationDir + "/final.xml", ftpData) == 1)
                                    File.Open(stationDir + "/final.xml", FileMode.Create).Close();
                                else
                                    MessageBox.Show("Failed to connect to FTP server.");
                        }
                        else
                        {
                            // Trace with final.xml empty and tests A and B on a local station: A
                            // lands here, runCheck becomes 1 and final.xml holds A; B finds it
                            // non-empty and is appended, so run.bat starts once for both. After an
                            // SFTP upload truncates the file, the next test comes here again and
                            // rewrites every test so far in runXml.
                            runCheck += 1;
                            xWrite = new XmlTextWriter(stationDir + "/final.xml", Encoding.UTF8);    //should make a new xml file to store test results
                            xWrite.Formatting = Formatting.Indented;
                            runXml.WriteTo(xWrite);
                            xWrite.Close();
                            if (method == "SFTP")
                                if (attemptFtpUpload(stationDir + "/final.xml", ftpData) == 1)
                                    File.Open(stationDir + "/final.xml", FileMode.Create).Close();
                                else
                                    MessageBox.Show("Failed to connect to FTP server.");
                        }
                    }
                }
                if (runCheck == 1)
                {
                    if (method != "SFTP")
                    {
                        // Started through the shell with the station folder path; the form does
                        // not wait for it.
                        Process.Start(stationDir + "/run.bat");
                       
                        // Invoke on the UI thread runs the delegate at once, and the following
                        // call refreshes the list a second time; both show the running marks just
                        // written.
                        this.Invoke(this.popTestCaseDel);
                        populateTestCases();
                    }
                }
            }
        }

        /// <summary>
        /// Connects with password authentication, uploads the local file as final.xml in
        /// ftpData.dir and disconnects. Returns 1 on success; any exception, including a
        /// non-numeric port from Convert.ToInt32, shows its stack trace and returns 0.
        /// </summary>
        private int attemptFtpUpload(string localFile, FtpData ftpData)
        {
            int ret = 1;
            try
            {
                
                using (SftpClient client = new SftpClient(ftpData.host, Convert.ToInt32(ftpData.port), ftpData.user, ftpData.pass))
                {
                    client.Connect();
                    using (FileStream fileStream = File.OpenRead(localFile))
                        client.UploadFile(fileStream, ftpData.dir + "/final.xml");
                    client.Disconnect();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.StackTrace);
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Merges one unpacked package from temp_download into the project. Only the first case of
        /// the downloaded testlist.xml and the first result of its reports.xml are used, and
        /// nothing is merged when that case id is absent locally or would resolve outside either
        /// tests folder.
        /// </summary>
        private void processFiles()
        {            
            XmlDocument tempDownloadListXml = new XmlDocument();
            XmlDocument testListXml = new XmlDocument();
            XmlDocument reportsXml = new XmlDocument();

            tempDownloadListXml.Load(project.dir + "/temp_download/testlist.xml");
            testListXml.Load(project.dir + "/testlist.xml");

            XmlNode tempListHeader = tempDownloadListXml.DocumentElement.SelectNodes("//case")[0];
            string tempListName = tempListHeader.Attributes["id"].Value;
            // Ids such as ../x are rejected here before any path built from them is loaded.
            if (!isWithin(project.dir + "/temp_download/tests", project.dir + "/temp_download/tests/" + tempListName) ||
                !isWithin(project.dir + "/tests", project.dir + "/tests/" + tempListName))
                return;
            reportsXml.Load(project.dir + "/temp_download/tests/" + tempListName + "/reports.xml");
            XmlNode tempReport = reportsXml.DocumentElement.SelectNodes("//result")[0];

            string tempStart = tempListHeader.Attributes["start_date"].Value;
            string tempEnd = tempListHeader.Attributes["end_date"].Value;
            string tempStatus = tempListHeader.Attributes["status"].Value;

            if (testListXml.DocumentElement.SelectNodes("//case[@id=" + xpathLiteral(tempListName) + "]")[0] != null)
            {
                XmlNode ListHeader = testListXml.DocumentElement.SelectNodes("//case[@id=" + xpathLiteral(tempListName) + "]")[0];
                string localStart = ListHeader.Attributes["start_date"].Value;
                // A local start of "--", set by runButton_Click while a run is pending, counts as
                // this fixed earliest value so any downloaded run wins. Starts are parsed as day,
                // abbreviated month, four-digit year and 24-hour time in en-US; an empty or
                // differently formatted start throws FormatException, which ends the download from
                // that station.
                DateTime localStartDT = DateTime.ParseExact("01 Jan 1900 00:00:00", "dd MMM yyyy HH:mm:ss", new System.Globalization.CultureInfo("en-US"));
                DateTime tempStartDT = DateTime.ParseExact(tempStart, "dd MMM yyyy HH:mm:ss", new System.Globalization.CultureInfo("en-US"));
                if (localStart != "--")
                    localStartDT = DateTime.ParseExact(localStart, "dd MMM yyyy HH:mm:ss", new System.Globalization.CultureInfo("en-US"));
                // Local data is replaced unless its start is strictly later than the downloaded
                // one; equal starts also update.
                if (!(DateTime.Compare(localStartDT, tempStartDT) > 0))
                {
                    ListHeader.Attributes["start_date"].Value = tempStart;
                    ListHeader.Attributes["end_date"].Value = tempEnd;
                    ListHeader.Attributes["status"].Value = tempStatus;

                    XmlTextWriter xWrite = new XmlTextWriter(project.dir + "/testlist.xml", Encoding.UTF8);
                    xWrite.Formatting = Formatting.Indented;
                    testListXml.WriteTo(xWrite);
                    xWrite.Close();

                    XmlDocument localReportXml = new XmlDocument();
                    // The local tests/<id>/reports.xml must already exist; a new result with the
                    // downloaded start, status and report folder name is appended under its first
                    // reports element.
                    localReportXml.Load(project.dir + "/tests/" + tempListName + "/reports.xml");                    
                    XmlElement resultEnt = localReportXml.CreateElement("result");
                    resultEnt.SetAttribute("start_date", tempStart);
                    resultEnt.SetAttribute("status", tempStatus);
                    resultEnt.InnerText = tempReport.InnerText;
                    localReportXml.DocumentElement.SelectNodes("//reports")[0].AppendChild(resultEnt);

                    xWrite = new XmlTextWriter(project.dir + "/tests/" + tempListName + "/reports.xml", Encoding.UTF8);
                    xWrite.Formatting = Formatting.Indented;
                    localReportXml.WriteTo(xWrite);
                    xWrite.Close();

                    string dir, ddir;
                    // The result's text, trimmed, names the report folder copied from the package
                    // into the local reports folder, after both paths are checked to stay inside
                    // their reports folders.
                    dir = project.dir + "/temp_download/tests/" + tempListName + "/reports/" + tempReport.InnerText.Trim();
                    ddir = project.dir + "/tests/" + tempListName + "/reports/" + tempReport.InnerText.Trim();
                    if (!isWithin(project.dir + "/temp_download/tests/" + tempListName + "/reports", dir) ||
                        !isWithin(project.dir + "/tests/" + tempListName + "/reports", ddir))
                        return;
                    System.IO.Directory.CreateDirectory(ddir);
                    // Files already present in the destination make DirectoryCopy throw
                    // IOException.
                    DirectoryCopy(dir, ddir, true);
                }
            }
        }

        /// <summary>
        /// True when path resolves to baseDir or somewhere below it, compared without regard to
        /// case. The root gets exactly one trailing separator, so with base C:\p\tests the path
        /// C:\p\tests2\a is outside, and C:\p\tests\..\x resolves to C:\p\x and is outside too.
        /// </summary>
        private static bool isWithin(string baseDir, string path)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) ||
                (full + Path.DirectorySeparatorChar).Equals(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Fetches every remote entry of ftpData.dir whose name contains .zip, one at a time:
        /// download into temp_download, unpack, merge through processFiles, delete the remote file,
        /// then delete temp_download so the next package starts from an empty folder. An exception
        /// stops the remaining files of this station, shows the stack trace and returns 0; a zip is
        /// removed from the server only after processFiles returns, including when it returns
        /// early.
        /// </summary>
        private int attemptFtpDownload(FtpData ftpData)
        {
            int ret = 1;
            SftpClient client = null;
            try
            {
                client = new SftpClient(ftpData.host, Convert.ToInt32(ftpData.port), ftpData.user, ftpData.pass);
                client.Connect();
                foreach (var file in client.ListDirectory(ftpData.dir))
                {
                    // Contains matches .zip anywhere in the name, not only as the extension.
                    if (file.Name.Contains(".zip"))
                    {
                        if (!isWithin(project.dir + "/temp_download", project.dir + "/temp_download/" + file.Name))
                            continue;
                        try
                        {
                            // Recreated for every package because handling the previous one
                            // deleted it.
                            Directory.CreateDirectory(project.dir + "/temp_download");
                        }
                        catch (IOException)
                        {

                        }
                        // OpenWrite does not truncate an existing file; temp_download is fresh for
                        // each package.
                        using (FileStream fileStream = File.OpenWrite(project.dir + "/temp_download/" + file.Name))
                        {
                            setDownloadStatus("Downloading " + file.FullName + " from " + ftpData.host);

                            client.DownloadFile(file.FullName, fileStream);
                        }

                        setDownloadStatus("Unpacking...");
                        unzipToTempDir(project.dir + "/temp_download/" + file.Name);
                        processFiles();
                        client.DeleteFile(file.FullName);

                        try
                        {
                            Directory.Delete(project.dir + "/temp_download", true);
                        }
                        catch (System.IO.IOException)
                        {

                        }

                        // Refreshes the list on the UI thread after each package.
                        this.Invoke(this.popTestCaseDel);
                    }
                }

                client.Disconnect();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.StackTrace);
                ret = 0;
            }
            finally
            {
                // The client is disposed whether or not the listing or a transfer failed.
                if (client != null)
                    client.Dispose();
            }
            return ret;
        }

        private void functionsMenu_Click(object sender, EventArgs e)
        {
            if (!projectLoaded())
                return;
            // Opened modeless, so each click opens another editor alongside the main window.
            FunctionView funcView = new FunctionView(project.dir);
            funcView.Show();
        }

        private void dataFunctionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!projectLoaded())
                return;
            // Opened modeless, like the functions editor.
            DataFunctDlg dataDlg = new DataFunctDlg(project.dir);
            dataDlg.Show();
        }

        /// <summary>
        /// Any selection change, including clearing the selection, enables the button; nothing here
        /// disables it again.
        /// </summary>
        private void testCaseList_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            modifyButton.Enabled = true;
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            if (!projectLoaded())
                return;
            populateTestCases();
        }

        /// <summary>
        /// Opens the results dialog with every result node in tests/&lt;id&gt;/reports.xml of the
        /// first selected case, where &lt;id&gt; comes from that row's position in the searchXpath
        /// result.
        /// </summary>
        private void resultsButton_Click(object sender, EventArgs e)
        {
            if (!projectLoaded())
                return;
            if (testCaseList.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Select a test case");
                return;
            }
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(project.dir + "/testlist.xml");
            XmlNodeList testLists = xDoc.DocumentElement.SelectNodes(searchXpath);
            string testname = testLists[testCaseList.SelectedIndices[0]].Attributes["id"].Value;
            testname = project.dir + "/tests/" + testname + "/reports.xml";
            XmlDocument testXml = new XmlDocument();
            testXml.Load(testname);
            XmlNodeList testNodes = testXml.DocumentElement.SelectNodes("//result");
            ResultsDlg results = new ResultsDlg(testNodes, project.dir, testLists[testCaseList.SelectedIndices[0]].Attributes["id"].Value);
            results.ShowDialog();
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            if (!projectLoaded())
                return;
            // Filters on the case's text, the description, as a case-sensitive substring; an empty
            // box matches every case. The filter stays in searchXpath, so later modify, run and
            // results clicks index the filtered list.
            searchXpath = "//case[contains(text()," + xpathLiteral(keywordText.Text) + ")]";
            populateTestCases();
        }

        /// <summary>
        /// Wraps value as an XPath string literal. Without an apostrophe it is quoted in single
        /// quotes; otherwise each apostrophe splits the text into a concat, so O'Brien becomes
        /// concat('O',"'",'Brien').
        /// </summary>
        private static string xpathLiteral(string value)
        {
            if (!value.Contains("'"))
                return "'" + value + "'";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        private void manageRunAreasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!projectLoaded())
                return;
            RunAreaDlg runDlg = new RunAreaDlg(project.dir);
            runDlg.ShowDialog();
            // Reloads the station list after the modal dialog closes.
            project.stationList = populateRunStations(project.dir);
        }

        private void newTestCaseButton_Click(object sender, EventArgs e)
        {
            newTestCase();
        }

        /// <summary>
        /// Extracts each entry of zipName into temp_download, keeping its folder path; an entry
        /// whose name would resolve outside that folder is skipped without notice.
        /// </summary>
        private void unzipToTempDir(string zipName)
        {
            using (ZipFile zip = ZipFile.Read(zipName))
            {
                string target = project.dir + "/temp_download";
                foreach (ZipEntry entry in zip)
                {
                    if (isWithin(target, Path.Combine(target, entry.FileName)))
                        entry.Extract(target);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread started by downloadButton_Click. It empties temp_download,
        /// then downloads from each station whose method is SFTP in turn; other stations are
        /// ignored, and a failing station has already reported itself, so the loop goes on. Finally
        /// it removes temp_download and clears the status label.
        /// </summary>
        private void grabFiles()
        {
            if (Directory.Exists(project.dir + "/temp_download"))
                Directory.Delete(project.dir + "/temp_download", true);
            Directory.CreateDirectory(project.dir + "/temp_download");

            List<Station> stationList = populateRunStations(project.dir);

            for (int i = 0; i < stationList.Count; i++)
            {
                if (stationList[i].method == "SFTP")
                {
                    if (attemptFtpDownload(stationList[i].ftpData) == 1)
                    { }
                }
            }
            try
            {
                Directory.Delete(project.dir + "/temp_download", true);
            }
            catch (System.IO.IOException)
            {

            }
            setDownloadStatus("");
        }

        //the download's status, set on the window's own thread
        private void setDownloadStatus(string text)
        {
            // Invoke waits until the UI thread has set the text before the worker continues.
            this.Invoke((MethodInvoker)delegate { downloadStatus.Text = text; });
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            if (!projectLoaded())
                return;
            // A foreground thread, so the window stays responsive during transfers and the process
            // keeps running until the thread ends.
            Thread grabFilesThread = new Thread(new ThreadStart(grabFiles));
            grabFilesThread.Start();
        }
    }
}
