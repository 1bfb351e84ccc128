/*
 * Maps the server application's dispatch event interface onto .NET events. DIApplicationEvents
 * lists the eleven callbacks by dispatch id. DIApplicationEvents_Event exposes one .NET event for
 * each callback with a matching delegate, and its ComEventInterface attribute routes adding and
 * removing handlers to DIApplicationEvents_EventProvider. The provider's explicit event
 * implementations forward to add_/remove_ methods of the same class, which work with its
 * connection point and list of sink helpers. Cleanup, run from the finalizer, unadvises every sink
 * and drops both while holding a lock on the provider.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace UnityProServer
{
    /// <summary>
    /// Each handler signature mirrors one callback below: same name, same parameters, void return.
    /// </summary>
    public delegate void DIApplicationEvents_BeforeBuildCompleteEventHandler(object a);
    public delegate void DIApplicationEvents_AfterBuildCompleteEventHandler(object a);
    public delegate void DIApplicationEvents_WriteAccessAvailableEventHandler();
    public delegate void DIApplicationEvents_DisplayStartEventHandler();
    public delegate void DIApplicationEvents_DisplayStopEventHandler();
    public delegate void DIApplicationEvents_BeforeDownloadEventHandler(object a);
    public delegate void DIApplicationEvents_AfterDownloadEventHandler(object a);
    public delegate void DIApplicationEvents_AfterSaveEventHandler(object a);
    public delegate void DIApplicationEvents_AfterSaveAsEventHandler(object a, string b, string c);
    public delegate void DIApplicationEvents_OnLineEventHandler();
    public delegate void DIApplicationEvents_OffLineEventHandler();

    /// <summary>
    /// The application's outgoing event interface, whose Guid the event provider looks up; the sink
    /// implements it.
    /// </summary>
    [ComImport, Guid("1527A481-E539-11D3-A1CC-000629A2F326"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DIApplicationEvents
    {
        /// <summary>
        /// Dispatch ids 1 to 11 are what the server fires; incoming calls are matched by id, so
        /// renumbering breaks delivery.
        /// </summary>
        [DispId(1)] void BeforeBuildComplete(object a);
        [DispId(2)] void AfterBuildComplete(object a);
        [DispId(3)] void WriteAccessAvailable();
        [DispId(4)] void DisplayStart();
        [DispId(5)] void DisplayStop();
        [DispId(6)] void BeforeDownload(object a);
        [DispId(7)] void AfterDownload(object a);
        [DispId(8)] void AfterSave(object a);
        /// <summary>
        /// AfterSaveAs is the only callback with more than one argument.
        /// </summary>
        [DispId(9)] void AfterSaveAs(object a, string b, string c);
        [DispId(10)] void OnLine();
        [DispId(11)] void OffLine();
    }

    /// <summary>
    /// ComVisible(false) keeps this interface out of COM; ComEventInterface names the source
    /// interface and the provider class that the runtime creates to back these events on an object.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(DIApplicationEvents), typeof(DIApplicationEvents_EventProvider))]
    public interface DIApplicationEvents_Event
    {
        event DIApplicationEvents_BeforeBuildCompleteEventHandler BeforeBuildComplete;
        event DIApplicationEvents_AfterBuildCompleteEventHandler AfterBuildComplete;
        event DIApplicationEvents_WriteAccessAvailableEventHandler WriteAccessAvailable;
        event DIApplicationEvents_DisplayStartEventHandler DisplayStart;
        event DIApplicationEvents_DisplayStopEventHandler DisplayStop;
        event DIApplicationEvents_BeforeDownloadEventHandler BeforeDownload;
        event DIApplicationEvents_AfterDownloadEventHandler AfterDownload;
        event DIApplicationEvents_AfterSaveEventHandler AfterSave;
        event DIApplicationEvents_AfterSaveAsEventHandler AfterSaveAs;
        event DIApplicationEvents_OnLineEventHandler OnLine;
        event DIApplicationEvents_OffLineEventHandler OffLine;
    }

    /// <summary>
    /// PSRApplicationRef exposes these events by inheriting this interface; ComVisible(false) keeps
    /// it out of COM.
    /// </summary>
    [ComVisible(false)]
    public interface IPSRApplicationRefEvents_Event
    {
        event IPSRApplicationRefEvents_NoMoreClientsEventHandler NoMoreClients;
        event IPSRApplicationRefEvents_ShowHMIEventHandler ShowHMI;
        event IPSRApplicationRefEvents_CloseProjectEventHandler CloseProject;
        event IPSRApplicationRefEvents_SetDisplayPositionEventHandler SetDisplayPosition;
        event IPSRApplicationRefEvents_GetDisplayPositionEventHandler GetDisplayPosition;
        event IPSRApplicationRefEvents_BuildEventHandler Build;
        event IPSRApplicationRefEvents_ReBuildAllEventHandler ReBuildAll;
        event IPSRApplicationRefEvents_AnalyzeEventHandler Analyze;
        event IPSRApplicationRefEvents_CloseEditorEventHandler CloseEditor;
        event IPSRApplicationRefEvents_DisplayEditorEventHandler DisplayEditor;
        event IPSRApplicationRefEvents_GetOutpuSheetContentsAsStringEventHandler GetOutpuSheetContentsAsString;
        event IPSRApplicationRefEvents_ShowHMIForMultiWriterEventHandler ShowHMIForMultiWriter;
    }

    internal sealed partial class DIApplicationEvents_EventProvider
    {
        /// <summary>
        /// Each explicit implementation forwards to the add_/remove_ pair of the same name, so
        /// attaching a handler to the COM object's event ends up in this provider.
        /// </summary>
        event DIApplicationEvents_BeforeBuildCompleteEventHandler DIApplicationEvents_Event.BeforeBuildComplete { add { add_BeforeBuildComplete(value); } remove { remove_BeforeBuildComplete(value); } }
        event DIApplicationEvents_AfterBuildCompleteEventHandler DIApplicationEvents_Event.AfterBuildComplete { add { add_AfterBuildComplete(value); } remove { remove_AfterBuildComplete(value); } }
        event DIApplicationEvents_WriteAccessAvailableEventHandler DIApplicationEvents_Event.WriteAccessAvailable { add { add_WriteAccessAvailable(value); } remove { remove_WriteAccessAvailable(value); } }
        event DIApplicationEvents_DisplayStartEventHandler DIApplicationEvents_Event.DisplayStart { add { add_DisplayStart(value); } remove { remove_DisplayStart(value); } }
        event DIApplicationEvents_DisplayStopEventHandler DIApplicationEvents_Event.DisplayStop { add { add_DisplayStop(value); } remove { remove_DisplayStop(value); } }
        event DIApplicationEvents_BeforeDownloadEventHandler DIApplicationEvents_Event.BeforeDownload { add { add_BeforeDownload(value); } remove { remove_BeforeDownload(value); } }
        event DIApplicationEvents_AfterDownloadEventHandler DIApplicationEvents_Event.AfterDownload { add { add_AfterDownload(value); } remove { remove_AfterDownload(value); } }
        event DIApplicationEvents_AfterSaveEventHandler DIApplicationEvents_Event.AfterSave { add { add_AfterSave(value); } remove { remove_AfterSave(value); } }
        event DIApplicationEvents_AfterSaveAsEventHandler DIApplicationEvents_Event.AfterSaveAs { add { add_AfterSaveAs(value); } remove { remove_AfterSaveAs(value); } }
        event DIApplicationEvents_OnLineEventHandler DIApplicationEvents_Event.OnLine { add { add_OnLine(value); } remove { remove_OnLine(value); } }
        event DIApplicationEvents_OffLineEventHandler DIApplicationEvents_Event.OffLine { add { add_OffLine(value); } remove { remove_OffLine(value); } }

        /// <summary>Closes every connection that is still open and releases the connection point.</summary>
        private void Cleanup()
        {
            // Locks on the provider itself, so only one thread at a time runs code guarded by this
            // same lock.
            Monitor.Enter(this);
            try
            {
                // Null once cleanup has run, which makes a second call do nothing but take the
                // lock and clear the fields again.
                if (m_ConnectionPoint != null)
                {
                    // Each sink helper holds the cookie returned by its Advise, and unadvising
                    // with that cookie disconnects that sink from the server.
                    foreach (DIApplicationEvents_SinkHelper sink in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    // Releases this wrapper's reference to the connection point only after every
                    // sink has been disconnected.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Runs even if an Unadvise or the release threw, so the fields are always cleared
                // and the lock always released; the empty catch swallows the exception.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// When the provider is finalized, any connections still open are unadvised and the
        /// connection point is released.
        /// </summary>
        ~DIApplicationEvents_EventProvider()
        {
            Cleanup();
        }
    }
}
