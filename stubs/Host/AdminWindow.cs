// Stand-in for the host system: the admin window. It shows the hardware tree as the plug-in's
// tree extender describes it, each object with its component's state icon, and the video tree
// (recorders with their cameras); New/Edit/Delete, each object's executors on a context menu, the
// View verbs showing a component's view control, and the journal. A timer keeps the trees up to
// date with the store.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client;
using Ixdalin.NextGenConnectedProgram.Video.Object;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.NextGen.Common.SecurityObjects;

namespace Host
{
    public class AdminWindow : Form
    {
        private const string BlankImageKey = "Blank";

        private readonly IxdalinIntrusionPanelHardwareTreeExtender m_oExtender = new IxdalinIntrusionPanelHardwareTreeExtender();
        private readonly ImageList m_oImages = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        private readonly TreeView m_oTree = new TreeView { Name = "treeViewHardware", Dock = DockStyle.Fill, HideSelection = false };
        private readonly TreeView m_oVideoTree = new TreeView { Name = "treeViewVideo", Dock = DockStyle.Fill, HideSelection = false };
        private readonly TabControl m_oTreeTabs = new TabControl { Name = "tabControlTrees", Dock = DockStyle.Fill };
        private readonly ListBox m_oJournal = new ListBox { Name = "listBoxJournal", Dock = DockStyle.Fill, HorizontalScrollbar = true };
        private readonly SplitContainer m_oSplit = new SplitContainer { Dock = DockStyle.Fill };
        private readonly Button m_oNew = new Button { Name = "buttonNew", Text = "New" };
        private readonly Button m_oEdit = new Button { Name = "buttonEdit", Text = "Edit" };
        private readonly Button m_oDelete = new Button { Name = "buttonDelete", Text = "Delete" };
        private readonly Button m_oRefresh = new Button { Name = "buttonRefresh", Text = "Refresh" };
        private readonly ContextMenuStrip m_oMenu = new ContextMenuStrip();
        private readonly Timer m_oTimer = new Timer { Interval = 2000 };

        // One component per object type asks for the state icons; the icon of a type and state is
        // kept in the image list under "<TypeName>:<state>".
        private readonly Dictionary<Type, IClientComponent> m_dicStateComponents = new Dictionary<Type, IClientComponent>();

        public AdminWindow()
        {
            Text = "Host - Administration";
            Width = 1100;
            Height = 700;

            m_oImages.Images.Add(BlankImageKey, new Bitmap(16, 16));
            var oFolderImages = m_oExtender.ClassFoldersImageList;
            foreach (string strKey in oFolderImages.Images.Keys)
            {
                m_oImages.Images.Add(strKey, oFolderImages.Images[strKey]);
            }
            m_oTree.ImageList = m_oImages;
            m_oTree.ImageKey = m_oTree.SelectedImageKey = BlankImageKey;
            m_oVideoTree.ImageList = m_oImages;
            m_oVideoTree.ImageKey = m_oVideoTree.SelectedImageKey = BlankImageKey;

            var oButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            oButtons.Controls.AddRange(new Control[] { m_oNew, m_oEdit, m_oDelete, m_oRefresh });
            var oHardwareTab = new TabPage("Hardware") { Name = "tabPageHardware" };
            var oVideoTab = new TabPage("Video") { Name = "tabPageVideo" };
            oHardwareTab.Controls.Add(m_oTree);
            oVideoTab.Controls.Add(m_oVideoTree);
            m_oTreeTabs.TabPages.AddRange(new[] { oHardwareTab, oVideoTab });
            m_oSplit.Panel1.Controls.Add(m_oTreeTabs);
            m_oSplit.Panel1.Controls.Add(oButtons);
            m_oSplit.Panel2.Controls.Add(m_oJournal);
            Controls.Add(m_oSplit);

            m_oNew.Click += (s, e) => OnNew();
            m_oEdit.Click += (s, e) => { if (SelectedKey != null) { EditObject(SelectedKey); } };
            m_oDelete.Click += (s, e) => { if (SelectedKey != null) { DeleteObject(SelectedKey); } };
            m_oRefresh.Click += (s, e) => RefreshTree();
            m_oTimer.Tick += (s, e) => RefreshTree();
            m_oTree.AfterSelect += (s, e) => UpdateButtons();
            m_oTree.NodeMouseClick += OnNodeMouseClick;
            m_oVideoTree.AfterSelect += (s, e) => UpdateButtons();
            m_oVideoTree.NodeMouseClick += OnNodeMouseClick;
            m_oTreeTabs.SelectedIndexChanged += (s, e) => UpdateButtons();

            foreach (var oEntry in Journaling4.Entries)
            {
                m_oJournal.Items.Add(oEntry);
            }
            Journaling4.EntryAdded += OnEntryAdded;
            HostExecutor.Requested += OnHostVerb;

            RefreshTree();
            m_oTree.ExpandAll();
            m_oVideoTree.ExpandAll();
        }

        public TreeView Tree => m_oTree;

        /// <summary>The video tree: the recorders, each with its cameras.</summary>
        public TreeView VideoTree => m_oVideoTree;

        /// <summary>The tree of the tab shown; the buttons act on its selection.</summary>
        private TreeView ActiveTree => m_oTreeTabs.SelectedIndex == 1 ? m_oVideoTree : m_oTree;

        private ObjectKey SelectedKey => ActiveTree.SelectedNode?.Tag as ObjectKey;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_oSplit.SplitterDistance = 450;
            m_oTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_oTimer.Dispose();
                Journaling4.EntryAdded -= OnEntryAdded;
                HostExecutor.Requested -= OnHostVerb;
            }
            base.Dispose(disposing);
        }

        #region The tree

        /// <summary>Brings the tree's nodes, texts and icons up to date with the store, keeping selection and expansion.</summary>
        public void RefreshTree()
        {
            m_oTree.BeginUpdate();
            try
            {
                Fill(m_oTree.Nodes, null, ChildrenOf);
            }
            finally
            {
                m_oTree.EndUpdate();
            }
            m_oVideoTree.BeginUpdate();
            try
            {
                Fill(m_oVideoTree.Nodes, null, VideoChildrenOf);
            }
            finally
            {
                m_oVideoTree.EndUpdate();
            }
            UpdateButtons();
        }

        /// <summary>Makes the nodes the children fnChildrenOf gives for the parent: existing nodes are kept and updated.</summary>
        private void Fill(TreeNodeCollection oNodes, TreeNode oParent, Func<TreeNode, List<TreeNode>> fnChildrenOf)
        {
            var lstWanted = fnChildrenOf(oParent);
            for (int i = 0; i < lstWanted.Count; i++)
            {
                var oWanted = lstWanted[i];
                var oNode = oNodes.Cast<TreeNode>().FirstOrDefault(n => Equals(n.Tag, oWanted.Tag));
                if (oNode == null)
                {
                    oNode = oWanted;
                    oNodes.Insert(i, oNode);
                }
                else
                {
                    if (oNode.Index != i)
                    {
                        oNodes.Remove(oNode);
                        oNodes.Insert(i, oNode);
                    }
                    if (oNode.Text != oWanted.Text)
                    {
                        oNode.Text = oWanted.Text;
                    }
                    if (oNode.ImageKey != oWanted.ImageKey)
                    {
                        oNode.ImageKey = oNode.SelectedImageKey = oWanted.ImageKey;
                    }
                }
                Fill(oNode.Nodes, oNode, fnChildrenOf);
            }
            while (oNodes.Count > lstWanted.Count)
            {
                oNodes.RemoveAt(oNodes.Count - 1);
            }
        }

        /// <summary>
        /// The root holds the folders; a folder its panels (by FolderID); any other object one class
        /// folder per child type; a class folder the owner's children of its type (by PanelID).
        /// </summary>
        private List<TreeNode> ChildrenOf(TreeNode oParent)
        {
            var lstNodes = new List<TreeNode>();
            if (oParent == null)
            {
                foreach (var oType in m_oExtender.SupportedTypesForNode(null) ?? new Type[0])
                {
                    lstNodes.AddRange(ObjectNodes(oType, "", null));
                }
            }
            else if (oParent.Tag is ObjectIdentifier oKey)
            {
                foreach (var oType in m_oExtender.SupportedTypesForNode(oKey.ClassType, oKey) ?? new Type[0])
                {
                    if (oKey.ClassType == typeof(HardwareFolder))
                    {
                        lstNodes.AddRange(ObjectNodes(oType, "FolderID = ?", oKey.Values[0]));
                    }
                    else
                    {
                        var strImageKey = m_oImages.Images.ContainsKey(oType.Name + "_Folder") ? oType.Name + "_Folder" : BlankImageKey;
                        lstNodes.Add(new TreeNode(m_oExtender.DisplayTextForClassFolder(oType)) { Tag = oType, ImageKey = strImageKey, SelectedImageKey = strImageKey });
                    }
                }
            }
            else if (oParent.Tag is Type oClassType && oParent.Parent?.Tag is ObjectIdentifier oOwnerKey)
            {
                lstNodes.AddRange(ObjectNodes(oClassType, "PanelID = ?", oOwnerKey.Values[0]));
            }
            return lstNodes;
        }

        /// <summary>The video tree: the root holds the recorders; a recorder its cameras (by ServerID).</summary>
        private List<TreeNode> VideoChildrenOf(TreeNode oParent)
        {
            var lstNodes = new List<TreeNode>();
            if (oParent == null)
            {
                lstNodes.AddRange(ObjectNodes(typeof(IxdalinVideoServer), "", null));
            }
            else if (oParent.Tag is ObjectIdentifier oKey && oKey.ClassType == typeof(IxdalinVideoServer))
            {
                lstNodes.AddRange(ObjectNodes(typeof(IxdalinVideoCamera), "ServerID = ?", oKey.Values[0]));
            }
            return lstNodes;
        }

        private IEnumerable<TreeNode> ObjectNodes(Type oType, string strWhere, object oParameter)
        {
            var oCollection = (IDataServiceCollection)ClientServerConnection.Instance.FindCollection(oType, strWhere, oParameter == null ? null : new[] { oParameter });
            oCollection.LoadContainerOnEnumeration = false;
            foreach (var oObject in oCollection)
            {
                var strImageKey = StateImageKey(oObject);
                yield return new TreeNode(oObject["Name"] as string ?? oObject.ObjectKey.ToString())
                {
                    Tag = oObject.ObjectKey, ImageKey = strImageKey, SelectedImageKey = strImageKey,
                };
            }
        }

        /// <summary>The object's state icon, asked of its component with the object selected.</summary>
        private string StateImageKey(DataServiceObject oObject)
        {
            var oProperty = oObject.GetType().GetProperties().FirstOrDefault(p => p.IsDefined(typeof(MonitorStateAttribute), true));
            if (oProperty == null)
            {
                return BlankImageKey;
            }
            int nState = Convert.ToInt32(oProperty.GetValue(oObject));
            var strKey = oObject.GetType().Name + ":" + nState;
            if (!m_oImages.Images.ContainsKey(strKey))
            {
                if (!m_dicStateComponents.TryGetValue(oObject.GetType(), out var oComponent))
                {
                    oComponent = ClientComponentsManager.GetComponent(oObject.GetType());
                    m_dicStateComponents[oObject.GetType()] = oComponent;
                }
                if (oComponent == null)
                {
                    return BlankImageKey;
                }
                Select(oComponent, oObject.ObjectKey, oObject);
                var oImage = oComponent.StateImage(nState, false) ?? oComponent.StateImage(nState, true);
                if (oImage == null)
                {
                    return BlankImageKey;
                }
                m_oImages.Images.Add(strKey, oImage);
            }
            return strKey;
        }

        private static TreeNode FindNode(TreeNodeCollection oNodes, object oTag)
        {
            foreach (TreeNode oNode in oNodes)
            {
                var oFound = Equals(oNode.Tag, oTag) ? oNode : FindNode(oNode.Nodes, oTag);
                if (oFound != null)
                {
                    return oFound;
                }
            }
            return null;
        }

        #endregion

        #region Commands

        /// <summary>
        /// The types the operator may create under a node, those with a component: in the video
        /// tree recorders at the root and cameras under a recorder; elsewhere as the extender says.
        /// </summary>
        private Type[] CreatableTypes(TreeNode oNode)
        {
            var oNodeType = oNode == null ? null : (oNode.Tag as ObjectKey)?.ClassType ?? oNode.Tag as Type;
            var arrTypes = ActiveTree == m_oVideoTree
                ? (oNodeType == null ? new[] { typeof(IxdalinVideoServer) } : oNodeType == typeof(IxdalinVideoServer) ? new[] { typeof(IxdalinVideoCamera) } : null)
                : m_oExtender.SupportedTypesForCreation(oNodeType);
            return (arrTypes ?? new Type[0])
                .Where(t => ClientComponentsManager.ObjectTypes.Contains(t)).ToArray();
        }

        private string TypeText(Type oType)
        {
            return oType == typeof(IxdalinVideoServer) ? "Video Recorder" : oType == typeof(IxdalinVideoCamera) ? "Video Camera" : m_oExtender.DisplayTextForClassFolder(oType);
        }

        private void UpdateButtons()
        {
            m_oNew.Enabled = CreatableTypes(ActiveTree.SelectedNode).Length > 0;
            m_oEdit.Enabled = m_oDelete.Enabled = SelectedKey != null && ClientComponentsManager.ObjectTypes.Contains(SelectedKey.ClassType);
        }

        private void OnNew()
        {
            var arrTypes = CreatableTypes(ActiveTree.SelectedNode);
            if (arrTypes.Length == 1)
            {
                NewObject(arrTypes[0]);
                return;
            }
            var oMenu = new ContextMenuStrip();
            foreach (var oType in arrTypes)
            {
                oMenu.Items.Add(TypeText(oType), null, (s, e) => NewObject(oType));
            }
            oMenu.Show(m_oNew, new Point(0, m_oNew.Height));
        }

        /// <summary>Creates an object under the selected node and opens its editor; it is stored when saved.</summary>
        private void NewObject(Type oType)
        {
            var oTree = ActiveTree;
            var oNode = oTree.SelectedNode;
            var oParentKey = oNode?.Tag as ObjectIdentifier ?? oNode?.Parent?.Tag as ObjectIdentifier;
            var oObject = (DataServiceObject)ClientServerConnection.Instance.CreateObject(oType);
            var oParentProperty = oType.GetProperty("ParentObjectID");
            if (oParentKey != null && oParentProperty != null && oParentProperty.CanWrite)
            {
                oParentProperty.SetValue(oObject, Convert.ToInt32(oParentKey.Values[0]));
            }
            if (oObject is IxdalinVideoCamera oCamera && oParentKey?.ClassType == typeof(IxdalinVideoServer))
            {
                oCamera.ServerID = Convert.ToInt32(oParentKey.Values[0]);
            }
            using (var oForm = new EditorForm(ClientComponentsManager.GetComponent(oType), oObject))
            {
                oForm.ShowDialog(this);
                RefreshTree();
                if (oForm.Saved && oObject.ObjectKey != null)
                {
                    oTree.SelectedNode = FindNode(oTree.Nodes, oObject.ObjectKey) ?? oTree.SelectedNode;
                }
            }
        }

        /// <summary>Opens the editor of the object's component on a fresh copy of the object.</summary>
        private void EditObject(ObjectKey oKey)
        {
            var oComponent = ClientComponentsManager.GetComponent(oKey.ClassType);
            if (oComponent == null || !(ClientServerConnection.Instance.FindObject(oKey) is DataServiceObject oObject))
            {
                return;
            }
            Select(oComponent, oKey, oObject);
            using (var oForm = new EditorForm(oComponent, oObject))
            {
                oForm.ShowDialog(this);
            }
            RefreshTree();
        }

        private void DeleteObject(ObjectKey oKey)
        {
            var strName = FindNode(ActiveTree.Nodes, oKey)?.Text ?? oKey.ToString();
            if (MessageBox.Show(this, "Delete \"" + strName + "\"?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            var oResult = ClientServerConnection.Instance.DeleteObject(oKey);
            if (oResult.Fault != null)
            {
                MessageBox.Show(this, oResult.Fault.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            RefreshTree();
        }

        /// <summary>The property giving a component's view control ([ClientComponentViewUI]); null if none.</summary>
        private static System.Reflection.PropertyInfo ViewUIProperty(IClientComponent oComponent)
        {
            return oComponent?.GetType().GetProperties().FirstOrDefault(p => p.IsDefined(typeof(ClientComponentViewUIAttribute), true));
        }

        /// <summary>Shows the view control of the object's component in a plain form.</summary>
        private void ViewObject(ObjectKey oKey)
        {
            var oComponent = ClientComponentsManager.GetComponent(oKey.ClassType);
            if (!(ClientServerConnection.Instance.FindObject(oKey) is DataServiceObject oObject))
            {
                return;
            }
            Select(oComponent, oKey, oObject);
            var oView = (Control)ViewUIProperty(oComponent).GetValue(oComponent);
            if (oView is IClientComponentControlEvents oEvents)
            {
                oEvents.DataObject = oObject;
            }
            // Closing the form disposes the view control, which releases what it holds.
            var oForm = new Form { Text = "View - " + (oObject["Name"] as string ?? oKey.ToString()), Width = 660, Height = 540 };
            oView.Dock = DockStyle.Fill;
            oForm.Controls.Add(oView);
            oForm.Show(this);
        }

        private static void Select(IClientComponent oComponent, ObjectKey oKey, IDataServiceObject oObject)
        {
            oComponent.DataObjectKeys.Clear();
            oComponent.DataObjectKeys.Add(oKey);
            oComponent.DataObjects.Clear();
            oComponent.DataObjects.Add(oObject);
        }

        /// <summary>The host's own verbs, raised by the components' host executors.</summary>
        private void OnHostVerb(object oSender, IExecutor oExecutor)
        {
            var oKey = oExecutor.ClientComponent?.DataObjectKeys.FirstOrDefault();
            if (oExecutor is EditExecutor && oKey != null)
            {
                EditObject(oKey);
            }
            else if (oExecutor is DeleteExecutor && oKey != null)
            {
                DeleteObject(oKey);
            }
            else if ((oExecutor is ViewExecutor || oExecutor is PopupViewExecutor || oExecutor is ViewCurrentTabExecutor) && oKey != null
                && ViewUIProperty(oExecutor.ClientComponent) != null)
            {
                ViewObject(oKey);
            }
            else
            {
                MessageBox.Show(this, oExecutor.DisplayName + " is not available in this host.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>Right click: the node's menu - New where allowed, then its component's executors.</summary>
        private void OnNodeMouseClick(object oSender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            var oNode = e.Node;
            oNode.TreeView.SelectedNode = oNode;
            m_oMenu.Items.Clear();
            foreach (var oType in CreatableTypes(oNode))
            {
                m_oMenu.Items.Add("New " + TypeText(oType), null, (s, a) => NewObject(oType));
            }
            var oComponent = oNode.Tag is ObjectKey oKey ? ClientComponentsManager.GetComponent(oKey.ClassType) : null;
            if (oComponent != null)
            {
                foreach (var oExecutor in oComponent.Executors.Values.Where(x => x.ShowOnContextMenu))
                {
                    if (oExecutor.Separator && m_oMenu.Items.Count > 0)
                    {
                        m_oMenu.Items.Add(new ToolStripSeparator());
                    }
                    m_oMenu.Items.Add(oExecutor.DisplayName, oExecutor.DisplayIcon?.ToBitmap(), (s, a) => RunExecutor(oComponent, oExecutor, oNode));
                }
            }
            if (m_oMenu.Items.Count > 0)
            {
                m_oMenu.Show(oNode.TreeView, e.Location);
            }
        }

        /// <summary>Runs an executor on the node's object, as the host does: the selection first, then Execute.</summary>
        private void RunExecutor(IClientComponent oComponent, IExecutor oExecutor, TreeNode oNode)
        {
            var oKey = (ObjectKey)oNode.Tag;
            if (!(ClientServerConnection.Instance.FindObject(oKey) is IDataServiceObject oObject))
            {
                RefreshTree();
                return;
            }
            Select(oComponent, oKey, oObject);
            oExecutor.ClientComponent = oComponent;
            try
            {
                oExecutor.Execute(oNode, EventArgs.Empty);
            }
            catch (Exception oException)
            {
                MessageBox.Show(this, oException.Message, oExecutor.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            RefreshTree();
        }

        #endregion

        private void OnEntryAdded(object oSender, JournalEntry oEntry)
        {
            if (!IsHandleCreated)
            {
                m_oJournal.Items.Add(oEntry);
                return;
            }
            BeginInvoke(new Action(() => m_oJournal.Items.Add(oEntry)));
        }
    }
}
