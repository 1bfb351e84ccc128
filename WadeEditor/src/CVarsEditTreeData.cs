using System.Windows.Forms;

namespace WadeEditor
{
    /// <summary>
    /// The state of the variables editor's tree: its node builder, the node last clicked and its
    /// name, the editor's current station and group, and the queue of editor sessions.
    /// </summary>
    public class CVarsEditTreeData
    {
        public CVarsEditTreeData()
        {
            WEPVarsEditTree = new CTreeViewer();
            WEPVarsEditTreeNodePrevName = "";
            WEPVarsEditBasicsData = new CBasics();
            WEPVarsEditBasicsData.TypeInWork = WorkerEnum.EN_None;
            WEPVarsEditBasicsData.StationInWork = "";
            WEPVarsEditOperatingQueue = new COperatingQueue();
        }

        public CTreeViewer WEPVarsEditTree { get; private set; }

        public TreeNode WEPVarsEditActiveTreeNode { get; set; }

        public string WEPVarsEditTreeNodePrevName { get; set; }

        public CBasics WEPVarsEditBasicsData { get; private set; }

        public COperatingQueue WEPVarsEditOperatingQueue { get; private set; }
    }
}
