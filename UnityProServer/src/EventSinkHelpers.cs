/*
 * Two sealed classes implement the DIApplicationEvents and IPSRApplicationRefEvents interfaces by
 * forwarding each interface method to a public delegate field with the matching name. Code in the
 * same assembly creates a helper and assigns the delegate fields it needs. Each call to an
 * interface method then checks its one field and invokes it with the same arguments, or returns
 * without effect when the field is null. The two helpers share no state, and each has an integer
 * m_dwCookie that the shown code only sets to zero.
 */
using System.Runtime.InteropServices;

namespace UnityProServer
{

    /// <summary>
    /// ClassInterfaceType.None stops a class interface from being generated, so COM clients reach
    /// this object only through the interfaces it implements. FHidden marks the type as hidden in a
    /// type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
        [TypeLibType(TypeLibTypeFlags.FHidden)]
        public sealed class DIApplicationEvents_SinkHelper : DIApplicationEvents
        {

            /// <summary>
            /// Each field backs exactly one interface method, and null means that event is ignored.
            /// Because the fields are public, they can be replaced at any time. A multicast
            /// delegate built with + calls all of its targets in order.
            /// </summary>
            public DIApplicationEvents_BeforeBuildCompleteEventHandler m_BeforeBuildCompleteDelegate;
            public DIApplicationEvents_AfterBuildCompleteEventHandler m_AfterBuildCompleteDelegate;
            public DIApplicationEvents_WriteAccessAvailableEventHandler m_WriteAccessAvailableDelegate;
            public DIApplicationEvents_DisplayStartEventHandler m_DisplayStartDelegate;
            public DIApplicationEvents_DisplayStopEventHandler m_DisplayStopDelegate;
            public DIApplicationEvents_BeforeDownloadEventHandler m_BeforeDownloadDelegate;
            public DIApplicationEvents_AfterDownloadEventHandler m_AfterDownloadDelegate;
            public DIApplicationEvents_AfterSaveEventHandler m_AfterSaveDelegate;
            public DIApplicationEvents_AfterSaveAsEventHandler m_AfterSaveAsDelegate;
            public DIApplicationEvents_OnLineEventHandler m_OnLineDelegate;
            public DIApplicationEvents_OffLineEventHandler m_OffLineDelegate;

            /// <summary>
            /// Set to 0 by the constructor; nothing else in this class reads or writes it.
            /// </summary>
            public int m_dwCookie;

            /// <summary>
            /// The argument is handed on as an object, with no inspection or conversion. An
            /// exception thrown by the handler is not caught here, so it reaches whoever called
            /// BeforeBuildComplete.
            /// </summary>
            public void BeforeBuildComplete(System.Object a)
            {
                if ((this.m_BeforeBuildCompleteDelegate != null))
                {
                    this.m_BeforeBuildCompleteDelegate(a);
                    return;
                }

            }
            public void AfterBuildComplete(System.Object a)
            {
                if ((this.m_AfterBuildCompleteDelegate != null))
                {
                    this.m_AfterBuildCompleteDelegate(a);
                    return;
                }

            }
            public void WriteAccessAvailable()
            {
                if ((this.m_WriteAccessAvailableDelegate != null))
                {
                    this.m_WriteAccessAvailableDelegate();
                    return;
                }

            }
            public void DisplayStart()
            {
                if ((this.m_DisplayStartDelegate != null))
                {
                    this.m_DisplayStartDelegate();
                    return;
                }

            }
            public void DisplayStop()
            {
                if ((this.m_DisplayStopDelegate != null))
                {
                    this.m_DisplayStopDelegate();
                    return;
                }

            }
            public void BeforeDownload(System.Object a)
            {
                if ((this.m_BeforeDownloadDelegate != null))
                {
                    this.m_BeforeDownloadDelegate(a);
                    return;
                }

            }
            public void AfterDownload(System.Object a)
            {
                if ((this.m_AfterDownloadDelegate != null))
                {
                    this.m_AfterDownloadDelegate(a);
                    return;
                }

            }
            public void AfterSave(System.Object a)
            {
                if ((this.m_AfterSaveDelegate != null))
                {
                    this.m_AfterSaveDelegate(a);
                    return;
                }

            }
            /// <summary>
            /// The object and both strings are forwarded in their original order. Null strings are
            /// passed through unchanged.
            /// </summary>
            public void AfterSaveAs(System.Object a, string b, string c)
            {
                if ((this.m_AfterSaveAsDelegate != null))
                {
                    this.m_AfterSaveAsDelegate(a, b, c);
                    return;
                }

            }
            public void OnLine()
            {
                if ((this.m_OnLineDelegate != null))
                {
                    this.m_OnLineDelegate();
                    return;
                }

            }
            public void OffLine()
            {
                if ((this.m_OffLineDelegate != null))
                {
                    this.m_OffLineDelegate();
                    return;
                }

            }

            /// <summary>
            /// The constructor is internal, so only code in this assembly can create a helper.
            /// Clearing every field means a new helper forwards nothing: every method is a no-op
            /// until a delegate is assigned.
            /// </summary>
            internal DIApplicationEvents_SinkHelper()
            {
                this.m_dwCookie = 0;
                m_BeforeBuildCompleteDelegate = null;
                m_AfterBuildCompleteDelegate = null;
                m_WriteAccessAvailableDelegate = null;
                m_DisplayStartDelegate = null;
                m_DisplayStopDelegate = null;
                m_BeforeDownloadDelegate = null;
                m_AfterDownloadDelegate = null;
                m_AfterSaveDelegate = null;
                m_AfterSaveAsDelegate = null;
                m_OnLineDelegate = null;
                m_OffLineDelegate = null;
            }
        }

    /// <summary>
    /// Uses the same attributes and the same null-checked forwarding as the helper above, applied
    /// to IPSRApplicationRefEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
        public sealed class IPSRApplicationRefEvents_SinkHelper : IPSRApplicationRefEvents
        {
            public IPSRApplicationRefEvents_NoMoreClientsEventHandler m_NoMoreClientsDelegate;
            public IPSRApplicationRefEvents_ShowHMIEventHandler m_ShowHMIDelegate;
            public IPSRApplicationRefEvents_CloseProjectEventHandler m_CloseProjectDelegate;
            public IPSRApplicationRefEvents_SetDisplayPositionEventHandler m_SetDisplayPositionDelegate;
            /// <summary>
            /// Its delegate takes out parameters, so a handler must assign all five values.
            /// GetDisplayPosition relies on this to fill its ref arguments.
            /// </summary>
            public IPSRApplicationRefEvents_GetDisplayPositionEventHandler m_GetDisplayPositionDelegate;
            public IPSRApplicationRefEvents_BuildEventHandler m_BuildDelegate;
            public IPSRApplicationRefEvents_ReBuildAllEventHandler m_ReBuildAllDelegate;
            public IPSRApplicationRefEvents_AnalyzeEventHandler m_AnalyzeDelegate;
            public IPSRApplicationRefEvents_CloseEditorEventHandler m_CloseEditorDelegate;
            public IPSRApplicationRefEvents_DisplayEditorEventHandler m_DisplayEditorDelegate;
            /// <summary>
            /// The handler receives the array by ref, so it can replace the caller's array
            /// reference as well as change its contents.
            /// </summary>
            public IPSRApplicationRefEvents_GetOutpuSheetContentsAsStringEventHandler m_GetOutpuSheetContentsAsStringDelegate;
            public IPSRApplicationRefEvents_ShowHMIForMultiWriterEventHandler m_ShowHMIForMultiWriterDelegate;

            public int m_dwCookie;

            public void NoMoreClients()
            {
                if ((this.m_NoMoreClientsDelegate != null))
                {
                    this.m_NoMoreClientsDelegate();
                    return;
                }

            }
            /// <summary>
            /// The enum value and the string are passed on untouched. No check is made that the
            /// enum value is one of the defined members.
            /// </summary>
            public void ShowHMI(UnityProServer.epsrHmiOptions a, string b)
            {
                if ((this.m_ShowHMIDelegate != null))
                {
                    this.m_ShowHMIDelegate(a, b);
                    return;
                }

            }
            public void CloseProject()
            {
                if ((this.m_CloseProjectDelegate != null))
                {
                    this.m_CloseProjectDelegate();
                    return;
                }

            }
            /// <summary>
            /// The five integers are forwarded in the order a to e, with no range or consistency
            /// checks. Their meaning is whatever the handler gives them.
            /// </summary>
            public void SetDisplayPosition(int a, int b, int c, int d, int e)
            {
                if ((this.m_SetDisplayPositionDelegate != null))
                {
                    this.m_SetDisplayPositionDelegate(a, b, c, d, e);
                    return;
                }

            }
            /// <summary>
            /// When a handler exists, each ref argument is passed as out, so the handler's values
            /// overwrite whatever the caller sent in. When the field is null, all five values
            /// return exactly as the caller passed them.
            /// </summary>
            public void GetDisplayPosition(ref int a, ref int b, ref int c, ref int d, ref int e)
            {
                if ((this.m_GetDisplayPositionDelegate != null))
                {
                    this.m_GetDisplayPositionDelegate(out a, out b, out c, out d, out e);
                    return;
                }

            }
            public void Build()
            {
                if ((this.m_BuildDelegate != null))
                {
                    this.m_BuildDelegate();
                    return;
                }

            }
            public void ReBuildAll()
            {
                if ((this.m_ReBuildAllDelegate != null))
                {
                    this.m_ReBuildAllDelegate();
                    return;
                }

            }
            public void Analyze()
            {
                if ((this.m_AnalyzeDelegate != null))
                {
                    this.m_AnalyzeDelegate();
                    return;
                }

            }
            /// <summary>
            /// The unsigned value is handed on as is, with no validation.
            /// </summary>
            public void CloseEditor(uint a)
            {
                if ((this.m_CloseEditorDelegate != null))
                {
                    this.m_CloseEditorDelegate(a);
                    return;
                }

            }
            /// <summary>
            /// Like CloseEditor, DisplayEditor forwards the unsigned value unchanged, and does
            /// nothing when no handler is assigned.
            /// </summary>
            public void DisplayEditor(uint a)
            {
                if ((this.m_DisplayEditorDelegate != null))
                {
                    this.m_DisplayEditorDelegate(a);
                    return;
                }

            }
            /// <summary>
            /// The ref is passed straight through. If the handler assigns a new array, the caller
            /// sees that array afterwards. When no handler is set, b keeps the reference the caller
            /// supplied.
            /// </summary>
            public void GetOutpuSheetContentsAsString(uint a, ref System.Array b)
            {
                if ((this.m_GetOutpuSheetContentsAsStringDelegate != null))
                {
                    this.m_GetOutpuSheetContentsAsStringDelegate(a, ref b);
                    return;
                }

            }
            /// <summary>
            /// The string and integer are forwarded in their original order, and a null string is
            /// passed through.
            /// </summary>
            public void ShowHMIForMultiWriter(string a, int b)
            {
                if ((this.m_ShowHMIForMultiWriterDelegate != null))
                {
                    this.m_ShowHMIForMultiWriterDelegate(a, b);
                    return;
                }

            }

            /// <summary>
            /// Every delegate starts null, so until fields are assigned, every interface call on
            /// this helper does nothing. GetDisplayPosition and GetOutpuSheetContentsAsString leave
            /// their ref arguments unchanged in that state.
            /// </summary>
            internal IPSRApplicationRefEvents_SinkHelper()
            {
                this.m_dwCookie = 0;
                m_NoMoreClientsDelegate = null;
                m_ShowHMIDelegate = null;
                m_CloseProjectDelegate = null;
                m_SetDisplayPositionDelegate = null;
                m_GetDisplayPositionDelegate = null;
                m_BuildDelegate = null;
                m_ReBuildAllDelegate = null;
                m_AnalyzeDelegate = null;
                m_CloseEditorDelegate = null;
                m_DisplayEditorDelegate = null;
                m_GetOutpuSheetContentsAsStringDelegate = null;
                m_ShowHMIForMultiWriterDelegate = null;
            }
        }
}
