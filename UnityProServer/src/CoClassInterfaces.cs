/*
 * Gives managed names to the server's COM objects. Interfaces with a CoClass attribute can be
 * created with new, which the runtime turns into creation of the named class. Those without one,
 * from Ddt through Cpu, only type objects returned by other calls, so they can be cast to but not
 * created. Program and Variables declare their members directly, each bound to a dispatch id,
 * instead of inheriting another interface.
 */
using System.Runtime.InteropServices;

namespace UnityProServer
{
    // Coclass interfaces: each one carries the Guid of the interface it stands for and names the
    // class that COM creates for it, so `new X()` and casts to X work as with the server's type library.
    [ComImport, Guid("92A2EDD8-1A24-11D5-B23A-0002553484A6"), CoClass(typeof(DfbClass))]
    public interface Dfb : IDfb { }

    [ComImport, Guid("92A2EDD9-1A24-11D5-B23A-0002553484A6"), CoClass(typeof(DfbsClass))]
    public interface Dfbs : IDfbs { }

    [ComImport, Guid("7CE218B2-21E4-11D5-B23C-0002553484A6"), CoClass(typeof(DocumentationClass))]
    public interface Documentation : IDocumentation { }

    [ComImport, Guid("2278ED55-C9EF-11D5-A32C-000629A2F326"), CoClass(typeof(EfbClass))]
    public interface Efb : IEfb { }

    [ComImport, Guid("2278ED5A-C9EF-11D5-A32C-000629A2F326"), CoClass(typeof(EfbsClass))]
    public interface Efbs : IEfbs { }

    [ComImport, Guid("554EAE54-4F5B-11D5-88F1-00062926BB4F"), CoClass(typeof(FctModuleClass))]
    public interface FctModule : IFctModule { }

    [ComImport, Guid("554EAE52-4F5B-11D5-88F1-00062926BB4F"), CoClass(typeof(FctModulesClass))]
    public interface FctModules : IFctModules { }

    [ComImport, Guid("123F4631-CC74-11D5-A32D-000629A2F326"), CoClass(typeof(IODdtClass))]
    public interface IODdt : IIODdt { }

    [ComImport, Guid("011567B1-CC4C-11D5-A32D-000629A2F326"), CoClass(typeof(IODdtsClass))]
    public interface IODdts : IIODdts { }

    [ComImport, Guid("06727041-CC63-11D4-A254-0006290515BB"), CoClass(typeof(IOEventClass))]
    public interface IOEvent : IIOEvent { }

    [ComImport, Guid("DA45CD51-C7A8-11D4-A251-0006290515BB"), CoClass(typeof(IOEventsClass))]
    public interface IOEvents : IIOEvents { }

    [ComImport, Guid("096A0962-6EFD-11D5-88FC-00062926BB4F"), CoClass(typeof(NetworkClass))]
    public interface Network : INetwork { }

    [ComImport, Guid("5FBA2353-37FE-11D5-88E8-00062926BB4F"), CoClass(typeof(OutputWindowClass))]
    public interface OutputWindow : IOutputWindow { }

    /// <summary>
    /// Also inherits the event interface, so handlers can be attached to a PSRApplicationRef
    /// through its events.
    /// </summary>
    [ComImport, Guid("C48B8101-FE7A-11D3-A1D0-000629A2F326"), CoClass(typeof(PSRApplicationRefClass))]
    public interface PSRApplicationRef : IPSRApplicationRef, IPSRApplicationRefEvents_Event { }

    [ComImport, Guid("D45C9653-540A-11D5-88F4-00062926BB4F"), CoClass(typeof(ProgFctModuleClass))]
    public interface ProgFctModule : IProgFctModule { }

    /// <summary>
    /// Built on IProject2, so a Project exposes that interface's members; Section likewise takes
    /// ISection2.
    /// </summary>
    [ComImport, Guid("EFEBB186-AEAE-4E74-BEDC-51F40DAA26B4"), CoClass(typeof(ProjectClass))]
    public interface Project : IProject2 { }

    [ComImport, Guid("F18B7E92-3562-45A6-876C-C2CD84199A51"), CoClass(typeof(SectionClass))]
    public interface Section : ISection2 { }

    /// <summary>
    /// No CoClass from here through Cpu, so `new Ddt()` and the like do not compile; instances come
    /// from other objects.
    /// </summary>
    [ComImport, Guid("92A2EDDC-1A24-11D5-B23A-0002553484A6")]
    public interface Ddt : IDdt { }

    [ComImport, Guid("7AFD0FF7-CCE7-11D4-A254-0006290515BB")]
    public interface Sr : ISr { }

    [ComImport, Guid("7AFD0FF3-CCE7-11D4-A254-0006290515BB")]
    public interface Task : ITask { }

    [ComImport, Guid("7AFD0FF1-CCE7-11D4-A254-0006290515BB")]
    public interface TimerEvent : ITimerEvent { }

    /// <summary>
    /// Application adds the DIApplicationEvents_Event events, which the event provider in
    /// DIApplicationEvents.cs connects to the server's connection point.
    /// </summary>
    [ComImport, Guid("976E88E4-4684-11D4-8215-00104B448E0B")]
    public interface Application : IApplication, DIApplicationEvents_Event { }

    [ComImport, Guid("92A2EDDD-1A24-11D5-B23A-0002553484A6")]
    public interface Ddts : IDdts { }

    [ComImport, Guid("7AFD0FF2-CCE7-11D4-A254-0006290515BB")]
    public interface Tasks : ITasks { }

    [ComImport, Guid("D07185B1-00D0-11D5-A242-0006296240B1")]
    public interface Configuration : IConfiguration { }

    [ComImport, Guid("A48414B1-0194-11D5-A242-0006296240B1")]
    public interface Cpu : ICpu { }

    /// <summary>The project's program: its tasks, each holding the sections of its code.</summary>
    [ComImport, Guid("7AFD0FF9-CCE7-11D4-A254-0006290515BB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Program
    {
        /// <summary>
        /// The getter is reached as dispatch id 1 on a dual interface and returns the task
        /// collection marshalled as a COM interface pointer.
        /// </summary>
        [DispId(1)]
        Tasks Tasks { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>The project's variables; an import file adds what it declares.</summary>
    [ComImport, Guid("06BEE8F2-42B8-11D4-A1E9-000629A2F326"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Variables
    {
        /// <summary>
        /// The file name is marshalled as a BSTR. When no strategy is passed,
        /// psrImportOptionKeepPrevious is used, and C# compiles that default into each caller.
        /// </summary>
        [DispId(7)]
        void ImportWithStrategy([MarshalAs(UnmanagedType.BStr)][In] string FileNameToImport, [ComAliasName("UnityProServer.epsrImportOption")][In] epsrImportOption psrImportStrategy = epsrImportOption.psrImportOptionKeepPrevious);
    }
}
