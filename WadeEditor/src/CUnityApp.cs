/*
 * Wraps a COM project server. The constructor creates a broker and reads the system and custom
 * library paths from the registry. The create and open methods then start an application through
 * the broker and keep it, with its project, in m_UApp and m_UProject, which the save, export and
 * import calls use without checking. WEMAddWadeApp confirms a required library through
 * WEMIsLibraryInstalled, then imports a station folder's type, variable and section files in that
 * order. WEMGetCpuFamily opens a file read-only when nothing is open, reads its CPU family and
 * closes again. The close methods and the finalizer release the COM references.
 */
using System;
using System.IO;
using System.Windows.Forms;
using UnityProLibset;
using UnityProBroker;
using UnityProServer;
using WadeEditor;

namespace WadeEditor
{
    public class CUnityApp
    {
        // Zallanex Libset API Paths
        private const string REGLIBSET_KEY = @"SOFTWARE\Zallanex Electric\UnityTypesLibrary\ProductVersion0\Install";

        /// <summary>
        /// Created once in the constructor and used by every create and open method; WEMCleanup
        /// drops it.
        /// </summary>
        private UnityProBroker.PServerBroker m_UBroker;
        private UnityProServer.Application m_UApp;
        /// <summary>
        /// Null until a create or open succeeds, and null again after WEMCloseProject; every
        /// project operation below reads it.
        /// </summary>
        private UnityProServer.Project m_UProject;

        /// <summary>
        /// Library paths read once in the constructor and handed to the library server by
        /// WEMIsLibraryInstalled.
        /// </summary>
        private string m_SysLibPath;
        private string m_CustLibPath;
        private Boolean m_PServerAvailable;

        public CUnityApp()
        {
            // Unity Instance
            m_UBroker = new UnityProBroker.PServerBroker();
            m_UApp = null;
            m_UProject = null;

            // Get Lib Paths form the Registry
            m_SysLibPath = CRegistryUtils.ReadString(REGLIBSET_KEY, "LibsetPath");
            m_CustLibPath = CRegistryUtils.ReadString(REGLIBSET_KEY, "CustomPath");
           
            // A failed broker creation throws rather than giving null, so this is true whenever
            // the constructor returns.
            m_PServerAvailable = (m_UBroker != null);
        }

        /// <summary>
        /// Runs WEMCleanup when the object is collected, releasing any project and application
        /// still held.
        /// </summary>
        ~CUnityApp()
        {
            WEMCleanup();
        }

        public Boolean WEPPServerBrokerAvailable
        {
            get
            {
                return m_PServerAvailable;
            }
        }

        /// <summary>
        /// The numeric values are passed to get_Project as the project index.
        /// </summary>
        public enum WriteAccessToken
        {
            ReadOnly = 0,
            ReadWrite = 1
        };

        // Remove all reference of COM & ActiveX Server
        private void WEMCleanup()
        {
            // Releases the project before the application, then drops the broker; the finally
            // block nulls both fields even if a release throws.
            try
            {
                if (m_UProject != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_UProject)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_UProject);
                    m_UProject = null;
                }
                if (m_UApp != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_UApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_UApp);
                    m_UApp = null;
                }
                GC.Collect();
                m_UBroker = null;
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                MessageBox.Show(CMain.WEMGetString("Exception_caught") + ": " + ex.Message);
            }
            finally
            {
                m_UProject = null;
                m_UApp = null;
            }
        }

        private void WEMImportSection(epsrImportOption optionImport, string sXbdFile)
        {
            try
            {
                // A null m_UProject throws here and is handled by the catch below like any other
                // error.
                UnityProServer.Program program = m_UProject.Program;

                if (program != null)
                {
                    Tasks tasks = program.Tasks;
                    foreach (ITask task in tasks)
                    {
                        // Only the task named exactly MAST receives the sections.
                        if (task.Name == "MAST")
                        {
                            ISections sections = task.Sections;
                            // Skips the import when the task has no section collection.
                            sections?.ImportWithStrategy(sXbdFile, optionImport);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CExceptionHandler.WEMProcessError(ex);
            }
        }

        public void WEMUAppSaveAs(string sFile)
        {
            // Needs an open project; with none, the NullReferenceException reaches the caller.
            m_UProject.SaveAs(sFile);
        }

        public void WEMUAppExport(string sFile, epsrExportOption epsrExpOption)
        {
            // The option enum is passed to the server as its integer value.
            m_UProject.Export(sFile, (int)epsrExpOption);
        }

        public void WEMUAppSave()
        {
            m_UProject.Save();
        }

        public bool WEMUAppSaveArchive(String sFile)
        {
            bool bReport = false;

            return bReport;
        }

        // Create a Unity Pro Application.
        public void WEMCreateUProApp(String sUProjectName, String sPartNumber, String sVersion, String sStuFile)
        {
            try
            {
                // start the server instance.
                m_UApp = (UnityProServer.Application)m_UBroker.NewApplication();
                // create new project
                m_UApp.NewProject(sUProjectName, sPartNumber, sVersion);
                // Index 1 is the value of WriteAccessToken.ReadWrite.
                m_UProject = (Project)m_UApp.get_Project(1);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // Only COM errors are caught here; other exceptions reach the caller.
                CExceptionHandler.WEMProcessError(ex);
            }
        }

        // Open a Unity Pro XEF file and return the Application instance.
        public void WEMOpenUProXef(WriteAccessToken waMode, String sXefFile)
        {
            try
            {
                // start the server instance.
                m_UApp = (UnityProServer.Application)m_UBroker.NewApplication();
                // The XEF file is imported into the application just created by the broker.
                m_UApp.ImportProject(sXefFile);
                // The token selects which project index of the imported application is kept.
                m_UProject = (Project)m_UApp.get_Project((int)waMode);
            }
            catch (System.Exception ex)
            {
                CExceptionHandler.WEMProcessError(ex);
            }
        }

        public void WEMOpenUProSta(WriteAccessToken waMode, String sFile)
        {
        }

        public void WEMOpenUProStu(WriteAccessToken waMode, String sFile)
        {
            try
            {
                // Unlike the other open methods, this opens the file directly through the broker
                // instead of calling NewApplication first.
                m_UApp = (UnityProServer.Application)m_UBroker.OpenApplication(sFile);
                m_UProject = (Project)m_UApp.get_Project((int)waMode);
                // Lets the form handle pending window messages after the open.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                CExceptionHandler.WEMProcessError(ex);
            }
        }

        private void WEMImportDdt(String sXddFile)
        {
            try
            {
                Ddts ddts;
                // Imports use the overwrite option here, and also for variables and sections.
                epsrImportOption epsrOption = epsrImportOption.psrImportOptionOverwrite;

                ddts = m_UProject.Ddts;
                if (ddts != null)
                {
                    ddts.ImportWithStrategy(sXddFile, epsrOption);
                    // The message is written only when ImportWithStrategy returns without
                    // throwing.
                    CUtils.WEMOutputMessage(CMain.WEMGetString("DDT_import_done") + ": " + Path.GetFileName(sXddFile));
                }
            }
            catch (Exception ex)
            {
                CExceptionHandler.WEMProcessError(ex);
            }
        }

        private void WEMImportVariables(String sXsyFile)
        {
            try
            {
                Variables vars = m_UProject.Variables;
                epsrImportOption epsrOption = epsrImportOption.psrImportOptionOverwrite;


                if (vars != null)
                {
                    vars.ImportWithStrategy(sXsyFile, epsrOption);
                    CUtils.WEMOutputMessage(CMain.WEMGetString("Variables_import_done") + ": " + Path.GetFileName(sXsyFile));
                    vars = null;
                }
            }
            catch (Exception ex)
            {
                CExceptionHandler.WEMProcessError(ex);
            }
        }

        private Boolean WEMImportXbd(String sXbdFile)
        {
            Boolean result = true;

            try
            {
                epsrImportOption epsrOption = epsrImportOption.psrImportOptionOverwrite;

                // WEMImportSection handles its own exceptions, so the done message is written and
                // true is returned whatever the section import did.
                WEMImportSection(epsrOption, sXbdFile);
                CUtils.WEMOutputMessage(CMain.WEMGetString("Section_import_done") + ": " + Path.GetFileName(sXbdFile));
            }
            catch (Exception ex)
            {
                result = false;
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Does nothing when the station has no path; otherwise every error, including a missing
        /// library, is passed to the caller.
        /// </summary>
        public void WEMAddWadeApp(CStation station)
        {
            if (station.WEPStationPath != null)
            {
                try
                {
                    if (!WEMIsLibraryInstalled(CMain.WEMGetString("RTU_Library")))
                    {
                        // RTU library has to be installed
                        CUtils.WEMOutputMessage(CMain.WEMGetString("ERROR_RTU_Library_not_found"));
                        // The error is already written to the output, so the bare exception only
                        // stops the imports.
                        throw new InvalidOperationException();
                    }

                    String sStationPath = station.WEPStationPath;
                    // Only files directly in the station folder are listed, once, and that list is
                    // scanned three times in order.
                    string[] files = System.IO.Directory.GetFiles(sStationPath);

                    // DDTs
                    foreach (String sFile in files)
                    {
                        // Only the file's own extension counts, so "a.xdd.bak" is left out.
                        if (Path.GetExtension(sFile).ToLower().Equals(".xdd"))
                        {
                            WEMImportDdt(sFile);
                        }
                    }

                    // Variables
                    foreach (String sFile in files)
                    {
                        if (Path.GetExtension(sFile).ToLower().Equals(".xsy"))
                        {
                            // Runs after every type file is imported and before any section file.
                            WEMImportVariables(sFile);
                        }
                    }

                    // Sections
                    foreach (String sFile in files)
                    {
                        if (Path.GetExtension(sFile).ToLower().Equals(".xbd"))
                        {
                            // Section files come last and go into the MAST task.
                            WEMImportXbd(sFile);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }
        }

        // Close the current project.
        public void WEMCloseProject()
        {
            // Releases only the project; the application stays open until WEMCloseApp.
            try
            {
                if (m_UProject != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_UProject)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_UProject);
                    m_UProject = null;
                }
            }
            catch (System.Exception ex)
            {
                CExceptionHandler.WEMProcessError(ex);
            }
        }

        /// <summary>
        /// Releases the application; WEMGetCpuFamily calls it after WEMCloseProject.
        /// </summary>
        public void WEMCloseApp()
        {
            try
            {
                if (m_UApp != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_UApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_UApp);
                    m_UApp = null;
                }
            }
            catch (System.Exception ex)
            {
                CExceptionHandler.WEMProcessError(ex);
            }
        }

        public CpuFamily WEMGetCpuFamily(String sFile)
        {
            CpuFamily result = CpuFamily.EN_Undefined;

            String sExt = Path.GetExtension(sFile).ToLower();
            // Opens the file only when no application is open; otherwise whatever project is
            // already loaded is read.
            if (sExt.Equals(".sta") && m_UApp == null)
            {
                WEMOpenUProSta(CUnityApp.WriteAccessToken.ReadOnly, sFile);
            }
            else if (sExt.Equals(".stu") && m_UApp == null)
            {
                WEMOpenUProStu(CUnityApp.WriteAccessToken.ReadOnly, sFile);
            }
            else if (sExt.Equals(".xef") && m_UApp == null)
            {
                WEMOpenUProXef(CUnityApp.WriteAccessToken.ReadOnly, sFile);
            }

            // If no project is open at this point, the result stays EN_Undefined.
            if (m_UProject != null)
            {
                Cpu cpu = m_UProject.Configuration.Cpu;
                // Exact, case-sensitive match on the family text: for example, "Premium" gives
                // EN_Premium, and any other text gives EN_Undefined.
                switch (cpu.Family)
                {
                    case "Micro Basic":
                        result = CpuFamily.EN_M340;
                        break;
                    case "Premium":
                        result = CpuFamily.EN_Premium;
                        break;
                    case "Quantum":
                        result = CpuFamily.EN_Quantum;
                        break;
                    default:
                        result = CpuFamily.EN_Undefined;
                        break;
                }

                // The project and the application are closed after reading, so the next call
                // opens the file again.
                WEMCloseProject();
                WEMCloseApp();
            }

            return result;
        }

        /// <summary>
        /// Opens the library set with the registry paths and compares each library name to
        /// sLibName, ignoring case.
        /// </summary>
        public bool WEMIsLibraryInstalled(string sLibName)
        {
            bool bReport = false;
            RootLibsetServer libserver = null;
            ILibset libset;
            try
            {
                libserver = new RootLibsetServer();
                libset = libserver.OpenApplicationExt(m_SysLibPath, m_CustLibPath, eLibsetLanguage.eLibEnglish);

                // Stops after the first match because the loop condition tests bReport; the count
                // is read once.
                for (int i = 0, count = libset.Count(); i < count && !bReport; i++)
                {
                    ILibrary library = libset.Item(i);
                    if (library.Name.Equals(sLibName, StringComparison.OrdinalIgnoreCase))
                    {
                        bReport = true;
                    }

                    // Each library item is released after its name is checked, whether it matched
                    // or not.
                    if (library != null)
                    {
                        if (System.Runtime.InteropServices.Marshal.IsComObject(library)) System.Runtime.InteropServices.Marshal.ReleaseComObject(library);
                        library = null;
                    }
                }
            }
            catch
            {
                // Rethrows the original exception; the finally block still runs.
                throw;
            }
            finally
            {
                // The server and the libset are not released through Marshal; their references are
                // dropped and a collection is forced.
                libserver = null;
                libset = null;
                GC.Collect();
                // The released server references are only let go once their finalizers have run.
                GC.WaitForPendingFinalizers();
            }

            return bReport;
        }
    }
}
