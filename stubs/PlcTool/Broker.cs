// STAND-IN for the PLC programming tool's automation server and its broker (UnityProBroker),
// which cannot be had on this machine. It keeps an application in memory: a project made with
// NewProject, what the editor's generated files declare when they are imported into it, and a
// plain XML file that SaveAs/Export write and OpenApplication/ImportProject read back. Its objects
// implement the server's interfaces of UnityProServer. Written from the callers in
// WadeEditor (CUnityApp, CUnityAppManager); members nobody calls throw NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using UnityProServer;

namespace UnityProBroker
{
    /// <summary>Hands out server applications.</summary>
    public class PServerBroker
    {
        public object NewApplication()
        {
            return new StandInApplication();
        }

        public object OpenApplication(string fileName)
        {
            var app = new StandInApplication();
            app.ImportProject(fileName);
            return app;
        }
    }

    /// <summary>An application of the server: it holds at most one open project.</summary>
    public partial class StandInApplication : Application
    {
        private StandInProject m_Project;

        public void NewProject(string bstrProjectName, string bstrPartNumber, string bstrVersion)
        {
            m_Project = new StandInProject(bstrProjectName, bstrPartNumber, bstrVersion);
        }

        public void ImportProject(string sourceFilename)
        {
            m_Project = StandInProject.Load(sourceFilename);
        }

        public Project get_Project(int lIndex)
        {
            return m_Project;
        }

        public event DIApplicationEvents_BeforeBuildCompleteEventHandler BeforeBuildComplete;
        public event DIApplicationEvents_AfterBuildCompleteEventHandler AfterBuildComplete;
        public event DIApplicationEvents_WriteAccessAvailableEventHandler WriteAccessAvailable;
        public event DIApplicationEvents_DisplayStartEventHandler DisplayStart;
        public event DIApplicationEvents_DisplayStopEventHandler DisplayStop;
        public event DIApplicationEvents_BeforeDownloadEventHandler BeforeDownload;
        public event DIApplicationEvents_AfterDownloadEventHandler AfterDownload;
        public event DIApplicationEvents_AfterSaveEventHandler AfterSave;
        public event DIApplicationEvents_AfterSaveAsEventHandler AfterSaveAs;
        public event DIApplicationEvents_OnLineEventHandler OnLine;
        public event DIApplicationEvents_OffLineEventHandler OffLine;
    }

    /// <summary>
    /// One import into the project: which part took it (ddts, variables or a task's sections),
    /// the file, and the names that the file declares (every element with a name attribute).
    /// </summary>
    public class StandInImport
    {
        public string Target;
        public string File;
        public List<KeyValuePair<string, string>> Declared = new List<KeyValuePair<string, string>>();

        public static StandInImport Read(string target, string fileName)
        {
            XDocument doc = XDocument.Load(fileName);
            var import = new StandInImport { Target = target, File = System.IO.Path.GetFileName(fileName) };
            foreach (XElement e in doc.Descendants())
            {
                XAttribute name = e.Attribute("name");
                if (name != null)
                {
                    import.Declared.Add(new KeyValuePair<string, string>(e.Name.LocalName, name.Value));
                }
            }
            return import;
        }
    }

    /// <summary>A project: its name, CPU part number, version, and what was imported into it.</summary>
    public partial class StandInProject : Project
    {
        public readonly string Name;
        public readonly string PartNumber;
        public readonly string ProjectVersion;
        public readonly List<StandInImport> Imports = new List<StandInImport>();
        private string m_FileName;

        public StandInProject(string name, string partNumber, string version)
        {
            Name = name;
            PartNumber = partNumber;
            ProjectVersion = version;
        }

        /// <summary>The CPU family of a part number: BMX modules are M340 ("Micro Basic"),
        /// TSX modules Premium, 140 modules Quantum.</summary>
        public static string FamilyOf(string partNumber)
        {
            string pn = (partNumber ?? "").Trim().ToUpperInvariant();
            if (pn.StartsWith("BMX")) return "Micro Basic";
            if (pn.StartsWith("TSX")) return "Premium";
            if (pn.StartsWith("140")) return "Quantum";
            return "";
        }

        public string Family
        {
            get { return FamilyOf(PartNumber); }
        }

        public Program Program
        {
            get { return new StandInProgram(this); }
        }

        public Ddts Ddts
        {
            get { return new StandInImporter(this, "ddts"); }
        }

        public Variables Variables
        {
            get { return new StandInImporter(this, "variables"); }
        }

        public Configuration Configuration
        {
            get { return new StandInConfiguration(this); }
        }

        public void Save()
        {
            SaveAs(m_FileName);
        }

        public void SaveAs(string FileName)
        {
            var root = new XElement("standInProject",
                new XAttribute("name", Name ?? ""),
                new XAttribute("partNumber", PartNumber ?? ""),
                new XAttribute("version", ProjectVersion ?? ""),
                new XAttribute("family", Family),
                Imports.Select(i => new XElement("import",
                    new XAttribute("target", i.Target),
                    new XAttribute("file", i.File),
                    i.Declared.Select(d => new XElement("declares", new XAttribute("element", d.Key), new XAttribute("name", d.Value))))));
            new XDocument(root).Save(FileName);
            m_FileName = FileName;
        }

        public void Export(string FileNameToExport, int ExportOption)
        {
            SaveAs(FileNameToExport);
        }

        public static StandInProject Load(string fileName)
        {
            XElement root = XDocument.Load(fileName).Root;
            var project = new StandInProject((string)root.Attribute("name"), (string)root.Attribute("partNumber"), (string)root.Attribute("version"));
            foreach (XElement i in root.Elements("import"))
            {
                var import = new StandInImport { Target = (string)i.Attribute("target"), File = (string)i.Attribute("file") };
                foreach (XElement d in i.Elements("declares"))
                {
                    import.Declared.Add(new KeyValuePair<string, string>((string)d.Attribute("element"), (string)d.Attribute("name")));
                }
                project.Imports.Add(import);
            }
            project.m_FileName = fileName;
            return project;
        }
    }

    /// <summary>The project's DDTs or variables: an import keeps what the file declares.</summary>
    public partial class StandInImporter : Ddts, Variables
    {
        private readonly StandInProject m_Project;
        private readonly string m_Target;

        public StandInImporter(StandInProject project, string target)
        {
            m_Project = project;
            m_Target = target;
        }

        public void ImportWithStrategy(string FileNameToImport, epsrImportOption psrImportStrategy)
        {
            m_Project.Imports.Add(StandInImport.Read(m_Target, FileNameToImport));
        }

        public IEnumerator GetEnumerator()
        {
            return m_Project.Imports.Where(i => i.Target == m_Target).GetEnumerator();
        }
    }

    /// <summary>The program: one MAST task.</summary>
    public partial class StandInProgram : Program
    {
        private readonly StandInProject m_Project;

        public StandInProgram(StandInProject project)
        {
            m_Project = project;
        }

        public Tasks Tasks
        {
            get { return new StandInTasks(new StandInTask(m_Project, "MAST")); }
        }
    }

    public partial class StandInTasks : Tasks
    {
        private readonly StandInTask[] m_Tasks;

        public StandInTasks(params StandInTask[] tasks)
        {
            m_Tasks = tasks;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Tasks.GetEnumerator();
        }
    }

    /// <summary>A task; importing into its sections keeps what the file declares.</summary>
    public partial class StandInTask : Task, ISections
    {
        private readonly StandInProject m_Project;

        public StandInTask(StandInProject project, string name)
        {
            m_Project = project;
            Name = name;
        }

        public string Name { get; private set; }

        public ISections Sections
        {
            get { return this; }
        }

        public void ImportWithStrategy(string FileNameToImport, epsrImportOption psrImportStrategy)
        {
            m_Project.Imports.Add(StandInImport.Read("sections:" + Name, FileNameToImport));
        }

        public IEnumerator GetEnumerator()
        {
            return m_Project.Imports.Where(i => i.Target == "sections:" + Name).GetEnumerator();
        }
    }

    public partial class StandInConfiguration : Configuration, Cpu
    {
        private readonly StandInProject m_Project;

        public StandInConfiguration(StandInProject project)
        {
            m_Project = project;
        }

        public Cpu Cpu
        {
            get { return this; }
        }

        public string Family
        {
            get { return m_Project.Family; }
        }
    }
}
