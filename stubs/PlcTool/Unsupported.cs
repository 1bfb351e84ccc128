// STAND-IN (generated part): the server interface members that the editor never calls.
// Each one throws NotSupportedException.
using System;
using System.Collections;
using UnityProServer;

namespace UnityProBroker
{
    partial class StandInApplication
    {
        void IApplication.GetProfile(out object vProfilName, out object vUserName) { throw new NotSupportedException(); }
        void IApplication.SetDisplayPosition(int lLeft, int lTop, int lRight, int lBottom, epsrShowState eShowState) { throw new NotSupportedException(); }
        void IApplication.GetDisplayPosition(out object plLeft, out object plTop, out object plRight, out object plBottom, out object peShowState) { throw new NotSupportedException(); }
        void IApplication.DisplayStart(epsrHmiOptions OptionReadWrite, string comandLine) { throw new NotSupportedException(); }
        void IApplication.GetCurrentProject(int lWriteAccessToken, int lCurrentInstance, string bstrPassWord, out IProject ppProject) { throw new NotSupportedException(); }
        void IApplication.TransferAllPLCToPC() { throw new NotSupportedException(); }
        void IApplication.ProjectClose() { throw new NotSupportedException(); }
        void IApplication.SetSelectTarget(epsrTargetConnection eTarget, IProject pProject) { throw new NotSupportedException(); }
        void IApplication.SetPlcConnectionAddress(string NewConnectionAddress, IProject pProject) { throw new NotSupportedException(); }
        void IApplication.SetPlcConnectionDriver(string CurrentConnectionDriver, IProject pProject) { throw new NotSupportedException(); }
        void IApplication.SetSimulatorConnectionAddress(string NewSimulatorAddress, IProject pProject) { throw new NotSupportedException(); }
        void IApplication.SetSimulatorConnectionDriver(string NewSimulatorDriver, IProject pProject) { throw new NotSupportedException(); }
        void IApplication.TargetConnectionOpen(epsrTargetConnection target, string BstrNameReservation, epsrConnectionMode ConnectionMode, IProject pProject) { throw new NotSupportedException(); }
        void IApplication.TargetConnectionClose(IProject pProject) { throw new NotSupportedException(); }
        void IApplication.TargetSendCommand(epsrPlcCommand newPlcCommand, IProject pProject) { throw new NotSupportedException(); }
        object IApplication.get_FileSignature(string bstrFileName) { throw new NotSupportedException(); }
        void IApplication.DisplayStartControl(string bstrServicePsswd, string bstrHMIRWPasswrd, epsrHmiOptions OptionReadWrite, string comandLine) { throw new NotSupportedException(); }
        void IApplication.PutProfile(string UserName, string Password) { throw new NotSupportedException(); }
        void IApplication.DisplayStartForMultiWriter(string bstrComandLine, int lDisplayPopupWarning) { throw new NotSupportedException(); }
    }

    partial class StandInProject
    {
        string IProject.GetVersion(out System.Int32 plVersionAutoIncrementset, out System.Int32 plBuildVersion, out System.Int32 plMajorVersion, out System.Int32 plMinorVersion) { throw new NotSupportedException(); }
        void IProject.PutVersion(System.Int32 lVersionAutoIncrementset, System.Int32 lBuildVersion, System.Int32 lMajorVersion, System.Int32 lMinorVersion) { throw new NotSupportedException(); }
        void IProject.Build() { throw new NotSupportedException(); }
        void IProject.BuildAll() { throw new NotSupportedException(); }
        void IProject.Analyze() { throw new NotSupportedException(); }
        object IProject.ListDeletedById(object SignatureBegin, object SignatureEnd, object Filter) { throw new NotSupportedException(); }
        System.Int16 IProject.IsModified() { throw new NotSupportedException(); }
        void IProject.TransferAllPCtoPLC() { throw new NotSupportedException(); }
        void IProject.Search(object Type, System.String Name, out object pSearchResult, out object pTypesFound) { throw new NotSupportedException(); }
        string IProject.get_PrivateInfo(System.String FileName) { throw new NotSupportedException(); }
        void IProject.set_PrivateInfo(System.String FileName, System.String pVal) { throw new NotSupportedException(); }
        void IProject.SaveDataFromPLC(System.String FileName, object varSaveParametersArray, out object pvarSaveParametersArrayUsed) { throw new NotSupportedException(); }
        void IProject.RestoreDataToPLC(System.String FileName) { throw new NotSupportedException(); }
        string IProject2.GetVersion(out System.Int32 plVersionAutoIncrementset, out System.Int32 plBuildVersion, out System.Int32 plMajorVersion, out System.Int32 plMinorVersion) { throw new NotSupportedException(); }
        void IProject2.PutVersion(System.Int32 lVersionAutoIncrementset, System.Int32 lBuildVersion, System.Int32 lMajorVersion, System.Int32 lMinorVersion) { throw new NotSupportedException(); }
        void IProject2.Build() { throw new NotSupportedException(); }
        void IProject2.BuildAll() { throw new NotSupportedException(); }
        void IProject2.Analyze() { throw new NotSupportedException(); }
        object IProject2.ListDeletedById(object SignatureBegin, object SignatureEnd, object Filter) { throw new NotSupportedException(); }
        System.Int16 IProject2.IsModified() { throw new NotSupportedException(); }
        void IProject2.TransferAllPCtoPLC() { throw new NotSupportedException(); }
        void IProject2.Search(object Type, System.String Name, out object pSearchResult, out object pTypesFound) { throw new NotSupportedException(); }
        string IProject2.get_PrivateInfo(System.String FileName) { throw new NotSupportedException(); }
        void IProject2.set_PrivateInfo(System.String FileName, System.String pVal) { throw new NotSupportedException(); }
        void IProject2.SaveDataFromPLC(System.String FileName, object varSaveParametersArray, out object pvarSaveParametersArrayUsed) { throw new NotSupportedException(); }
        void IProject2.RestoreDataToPLC(System.String FileName) { throw new NotSupportedException(); }
    }

    partial class StandInImporter
    {
        Ddt IDdts.Item(string DdtName, int Id) { throw new NotSupportedException(); }
        object IDdts.ListModifiedById(object SignatureBegin, object SignatureEnd) { throw new NotSupportedException(); }
        void IDdts.Import(string FileNameToImport) { throw new NotSupportedException(); }
        void IDdts.Export(string FileNameToExport, int ExportOption) { throw new NotSupportedException(); }
    }

    partial class StandInTasks
    {
        Task ITasks.Add(epsrTaskType TaskType) { throw new NotSupportedException(); }
        Task ITasks.Item(object EnumTaskName, int Id) { throw new NotSupportedException(); }
        object ITasks.ListModifiedById(object SignatureBegin, object SignatureEnd) { throw new NotSupportedException(); }
        void ITasks.Import(string FileNameToImport) { throw new NotSupportedException(); }
        void ITasks.ImportWithStrategy(string FileNameToImport, epsrImportOption psrImportStrategy) { throw new NotSupportedException(); }
    }

    partial class StandInTask
    {
        void ITask.Delete() { throw new NotSupportedException(); }
        void ITask.Export(string FileNameToExport, int ExportOption) { throw new NotSupportedException(); }
        UnityProServer.ISection ISections.Add(System.String SectionName, epsrLanguage Language) { throw new NotSupportedException(); }
        UnityProServer.ISection ISections.Item(object Key, System.Int32 Id) { throw new NotSupportedException(); }
        object ISections.ListModifiedById(object SignatureBegin, object SignatureEnd) { throw new NotSupportedException(); }
        void ISections.Import(System.String FileNameToImport) { throw new NotSupportedException(); }
        void ISections.Move(System.Int32 IndexKeyFrom, System.Int32 IndexKeyTo) { throw new NotSupportedException(); }
    }

    partial class StandInConfiguration
    {
        void IConfiguration.Import(string FileNameToImport) { throw new NotSupportedException(); }
        void IConfiguration.Export(string FileNameToExport, int ExportOption) { throw new NotSupportedException(); }
        void IConfiguration.Change(string NewPartNumber, string NewVersion) { throw new NotSupportedException(); }
        void ICpu.DisplayEditor() { throw new NotSupportedException(); }
        void ICpu.CloseEditor() { throw new NotSupportedException(); }
        void ICpu.DisplayEditorControl(string bstrHMIRWPasswrd) { throw new NotSupportedException(); }
        void ICpu.CloseEditorControl(string bstrHMIRWPasswrd) { throw new NotSupportedException(); }
    }
}
