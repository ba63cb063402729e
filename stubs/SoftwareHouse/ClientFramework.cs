// Stand-in for the host framework (SoftwareHouse.*): the administration client's component
// framework - client components and their executors, the editor interfaces the host calls, the
// component registry with the current operator, and the hardware tree extender base.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Client.Core
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ClientComponentAttribute : Attribute
    {
        public ClientComponentAttribute(Type oObjectType) { ObjectType = oObjectType; }
        public Type ObjectType { get; }
        public string DefaultVerb { get; set; }
        public string IconResourceName { get; set; }
        public string CategoryLevel { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ClientComponentEditUIAttribute : Attribute
    {
    }

    /// <summary>A command on an object's context menu.</summary>
    public interface IExecutor
    {
        IClientComponent ClientComponent { get; set; }
        bool ShowOnContextMenu { get; }
        bool Separator { get; }
        Icon DisplayIcon { get; }
        string DisplayName { get; }
        void Execute(object oSender, EventArgs oArgs);
    }

    /// <summary>The client side of an object type: its executors, editor and state icons.</summary>
    public interface IClientComponent
    {
        Type DataObjectType { get; }
        Dictionary<string, IExecutor> Executors { get; }
        List<ObjectKey> DataObjectKeys { get; }
        List<IDataServiceObject> DataObjects { get; }
        void RegisterExecutors();
        Image StateImage(int stateEnumValue, bool defaults);
    }

    /// <summary>How the host's editor form shows a component's edit control.</summary>
    public class ClientComponentFormBehavior
    {
        public bool Sizable { get; set; }
        public bool ShowDefaultControls { get; set; }
        public bool ShowToolBar { get; set; }
        public bool ShowSaveAndNew { get; set; }
        public bool PartitionEnabled { get; set; }
        public bool ShowMaintenanceMode { get; set; }
        public string Title { get; set; }
    }

    public interface IClientComponentControlBuilder
    {
        ClientComponentFormBehavior Behavior { get; }
        BindingSource ComponentBindingSource { get; }
        ErrorProvider ComponentErrorProvider { get; }
        HelpProvider ComponentHelpProvider { get; }
        ToolTip ComponentToolTip { get; }
        string HelpKeyWord { get; }
        string HelpNameSpace { get; }
    }

    public enum SaveOption { None, Cancel, DoNotSaveObject }

    public class SaveObjectEventArgs : EventArgs
    {
        public SaveObjectEventArgs(IDataServiceObject oObject) { DataObject = oObject; }
        public IDataServiceObject DataObject { get; }
        public SaveOption SaveOption { get; set; }

        /// <summary>Cancel stops the save as a SaveOption of Cancel does.</summary>
        public System.ComponentModel.CancelEventArgs CancelArgs { get; } = new System.ComponentModel.CancelEventArgs();
    }

    public interface IClientComponentControlEvents
    {
        IDataServiceObject DataObject { get; set; }
        void Saving(object sender, SaveObjectEventArgs args);
        void Saved(object sender, SaveObjectEventArgs args);
        void Canceled(object sender, EventArgs args);
    }

    /// <summary>A tab the host adds to an editor.</summary>
    public interface ICommonTab
    {
        string TabTitle { get; }
    }

    public interface ISupportedCommonTabs
    {
        ICommonTab[] CommonTabs { get; }
    }

    /// <summary>An image made on first use.</summary>
    public class ImageHolder
    {
        private readonly Func<Image> m_fnCreate;
        private Image m_oImage;

        public ImageHolder(Func<Image> fnCreate) { m_fnCreate = fnCreate; }

        public Image Image => m_oImage ?? (m_oImage = m_fnCreate());
    }

    /// <summary>The operator logged on to the client; this host's operator may do everything.</summary>
    public class Operator
    {
        public virtual bool CanDo(string strComponent, string strMenuID, ObjectKey oKey) => true;
    }

    /// <summary>The registry of the client components, found by their [ClientComponent] attribute.</summary>
    public static class ClientComponentsManager
    {
        private static readonly Dictionary<Type, Type> s_dicComponents = new Dictionary<Type, Type>();

        public static Operator TheCurrentOperator { get; set; } = new Operator();

        /// <summary>Registers the client components an assembly holds.</summary>
        public static void LoadComponents(Assembly oAssembly)
        {
            foreach (var oType in oAssembly.GetTypes())
            {
                var oAttr = oType.GetCustomAttribute<ClientComponentAttribute>();
                if (oAttr != null && typeof(IClientComponent).IsAssignableFrom(oType))
                {
                    s_dicComponents[oAttr.ObjectType] = oType;
                }
            }
        }

        public static IEnumerable<Type> ObjectTypes => s_dicComponents.Keys;

        /// <summary>A new component for an object type, its executors registered; null if none.</summary>
        public static IClientComponent GetComponent(Type oObjectType)
        {
            if (oObjectType == null || !s_dicComponents.TryGetValue(oObjectType, out var oComponentType))
            {
                return null;
            }
            var oComponent = (IClientComponent)Activator.CreateInstance(oComponentType);
            oComponent.RegisterExecutors();
            return oComponent;
        }

        /// <summary>The edit control of a component ([ClientComponentEditUI] property).</summary>
        public static Control GetEditUI(IClientComponent oComponent)
        {
            var oProperty = oComponent.GetType().GetProperties().FirstOrDefault(p => p.GetCustomAttribute<ClientComponentEditUIAttribute>() != null);
            return oProperty?.GetValue(oComponent) as Control;
        }
    }

    public static class MaintenanceModeUtilities
    {
        public static void EnableCheckBox(CheckBox oCheckBox)
        {
            if (oCheckBox != null)
            {
                oCheckBox.Enabled = true;
            }
        }

        public static void DisableCheckBox(CheckBox oCheckBox)
        {
            if (oCheckBox != null)
            {
                oCheckBox.Enabled = false;
            }
        }
    }
}

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework
{
    using SoftwareHouse.CrossFire.Client.Core;

    /// <summary>The base of the host's own verbs; the host window carries them out by their type.</summary>
    public abstract class HostExecutor : IExecutor
    {
        public IClientComponent ClientComponent { get; set; }
        public virtual bool ShowOnContextMenu => true;
        public bool Separator => false;
        public Icon DisplayIcon => null;
        public abstract string DisplayName { get; }

        /// <summary>The host window handles its own verbs (edit, view, delete ...).</summary>
        public static event EventHandler<IExecutor> Requested;

        public virtual void Execute(object oSender, EventArgs oArgs)
        {
            Requested?.Invoke(oSender, this);
        }
    }

    public class EditExecutor : HostExecutor { public override string DisplayName => "Edit"; }
    public class DeleteExecutor : HostExecutor { public override string DisplayName => "Delete"; }
    public class ViewExecutor : HostExecutor { public override string DisplayName => "View"; }
    public class PopupViewExecutor : HostExecutor { public override string DisplayName => "Popup View"; }
    public class PropertySetExecutor : HostExecutor { public override string DisplayName => "Set Property"; }
    public class ViewCurrentTabExecutor : HostExecutor { public override string DisplayName => "View Current Tab"; }
    public class AddToGroupExecutor : HostExecutor { public override string DisplayName => "Add to Group"; }

    /// <summary>Sets MaintenanceMode on the selected objects and persists them.</summary>
    public class MaintenanceModeOnExecutor : HostExecutor
    {
        public const string MenuID = "MaintenanceModeOn";
        protected virtual bool Mode => true;
        public override string DisplayName => "Maintenance Mode On";

        public override void Execute(object oSender, EventArgs oArgs)
        {
            foreach (var oKey in ClientComponent.DataObjectKeys)
            {
                if (ClientServerConnection.Instance.FindObject(oKey) is DataServiceObject oObject)
                {
                    oObject["MaintenanceMode"] = Mode;
                    ClientServerConnection.Instance.PersistObject(oObject, null);
                }
            }
        }
    }

    public class MaintenanceModeOffExecutor : MaintenanceModeOnExecutor
    {
        public new const string MenuID = "MaintenanceModeOff";
        protected override bool Mode => false;
        public override string DisplayName => "Maintenance Mode Off";
    }

    /// <summary>The host's state images tab of an editor.</summary>
    public class StateImagesPage : ICommonTab
    {
        public string TabTitle => "State Images";
    }
}

namespace SoftwareHouse.NextGen.Client.ClientComponents
{
    using SoftwareHouse.CrossFire.Client.Core;

    /// <summary>The base of a product's client components: the host's default verbs and the selection.</summary>
    public class ProductClientComponent : IClientComponent
    {
        public Type DataObjectType =>
            GetType().GetCustomAttribute<ClientComponentAttribute>()?.ObjectType;

        public Dictionary<string, IExecutor> Executors { get; } = new Dictionary<string, IExecutor>();

        /// <summary>The keys of the selected objects.</summary>
        public List<ObjectKey> DataObjectKeys { get; } = new List<ObjectKey>();

        /// <summary>The selected objects.</summary>
        public List<IDataServiceObject> DataObjects { get; } = new List<IDataServiceObject>();

        /// <summary>Registers the host's default verbs; an executor is told its component.</summary>
        public virtual void RegisterExecutors()
        {
            foreach (var oExecutor in new IExecutor[] { new EditExecutor(), new ViewExecutor(), new PopupViewExecutor(), new PropertySetExecutor(),
                new ViewCurrentTabExecutor(), new AddToGroupExecutor(), new DeleteExecutor() })
            {
                Executors.Add(oExecutor.GetType().FullName, oExecutor);
            }
        }

        /// <summary>The host's own state image; none here, so the component's mapping decides.</summary>
        public virtual Image StateImage(int stateEnumValue, bool defaults) => null;
    }
}

namespace SoftwareHouse.CrossFire.Client.NavigationFramework
{
    public enum HardwareTreeType { Hardware, Video }

    /// <summary>Tells the host's navigation tree which object types stand under which node.</summary>
    public abstract class CrossFireTreeExtender
    {
        public abstract HardwareTreeType SupportedTreeType { get; }
        public virtual Type[] SupportedTypesForNode(Type node) => null;
        public virtual Type[] SupportedTypesForNode(Type node, ObjectKey key) => SupportedTypesForNode(node);
        public virtual Type[] SupportedTypesForCreation(Type node) => null;
        public virtual string DisplayTextForClassFolder(Type node) => node?.Name;
        public virtual ImageList ClassFoldersImageList => null;
    }
}

namespace SoftwareHouse.CrossFire.Common.Interfaces
{
    /// <summary>A configured action type: its executor, its editor and a text that describes it.</summary>
    public interface IActionConfiguration
    {
        IActionExecutor ActionObject { get; set; }
        string Details { get; }
        Control Editor { get; }
        bool Saving();
    }
}

namespace SoftwareHouse.CrossFire.Common.Utility
{
    // The point action editor imports this namespace; nothing it uses lives here.
    internal static class NamespaceAnchor
    {
    }
}

namespace SoftwareHouse.CrossFire.Common.BusinessLayer
{
    // The point action editor imports this namespace; nothing it uses lives here.
    internal static class NamespaceAnchor
    {
    }
}

namespace SoftwareHouse.CrossFire.Client.Actions
{
    /// <summary>The host's own action type; it may be listed and does nothing else here.</summary>
    public class ActivateEvent
    {
    }
}
