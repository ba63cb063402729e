using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Client.NavigationFramework;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    /// <summary>
    /// Defines the <see cref="IxdalinIntrusionPanelHardwareTreeExtender" />
    /// Represents the class which defines hierarchy of IxdalinIntrusion Panel in CrossFire Admin and Operator client Hardware tree.
    /// </summary>
    public class IxdalinIntrusionPanelHardwareTreeExtender : CrossFireTreeExtender
    {
        /// <summary>
        /// The SupportedTreeType
        /// Gets the tree type, In case of hardware tree extension(extended from CrossFireTreeExtender) 
        /// it should be Hardware tree.
        /// </summary>
        public override HardwareTreeType SupportedTreeType
        {
            get
            {
                // This extender attaches only to the hardware tree.
                return HardwareTreeType.Hardware;
            }
        }

        /// <summary>
        /// The SupportedTypesForNode
        /// Here  the child types shoudl also be added to complete the hierarchy.
        /// </summary>
        /// <param name="node"></param>
        /// <returns>The <see cref="Type[]"/></returns>
        public override Type[] SupportedTypesForNode(Type node)
        {
            // Delegates with a null key, so both overloads give the same hierarchy.
            return this.SupportedTypesForNode(node, null);
        }

        /// <summary>
        /// The SupportedTypesForNode
        /// Here  the child types shoudl also be added to complete the hierarchy.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="key"></param>
        /// <returns>The <see cref="Type[]"/></returns>
        public override Type[] SupportedTypesForNode(Type node, ObjectKey key)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {

                // A null node stands for the tree root, where the hardware folder is the only
                // entry point.
                if (node == null)
                {
                    return new Type[] { typeof(HardwareFolder) };
                }
                if (node == typeof(HardwareFolder))
                {
                    return new Type[] { typeof(IxdalinIntrusionPanel) };
                }

                // A panel is the only node with children. These four types must match the folder
                // names in DisplayTextForClassFolder and the icon keys in ClassFoldersImageList.
                if (node == typeof(IxdalinIntrusionPanel))
                {
                    return new Type[] { typeof(IxdalinIntrusionArea), typeof(IxdalinIntrusionPoint), typeof(IxdalinIntrusionDoor), typeof(IxdalinIntrusionOutput) };
                }
            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed, so callers see only the null returned
                // below.
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
            // Any node type not matched above, including the four panel child types, gets null
            // rather than an empty array, so it shows no children.
            return null;
        }

        /// <summary>
        /// The SupportedTypesForCreation
        /// Here  the child types should also be added to complete the hierarchy.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public override Type[] SupportedTypesForCreation(Type node)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // As in SupportedTypesForNode, a null node means the tree root.
                if (node == null)
                {
                    return new Type[] { typeof(HardwareFolder) };
                }
                // Only panels can be created, and only under a hardware folder. Areas, points,
                // doors and outputs are listed as panel children in SupportedTypesForNode but are
                // never offered for creation here.
                if (node == typeof(HardwareFolder))
                {
                    return new Type[] { typeof(IxdalinIntrusionPanel) };
                }
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
            return null;
        }

        /// <summary>
        /// The DisplayTextForClassFolder
        /// Overrides this method to display the custom category in the CrossFire hardware client
        /// This is custom category name for the different type of objects added.
        /// </summary>
        /// <param name="node"></param>
        /// <returns>The <see cref="string"/></returns>
        public override string DisplayTextForClassFolder(Type node)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // Each type handled here needs a matching icon key in ClassFoldersImageList.
                if (node == typeof(IxdalinIntrusionPanel))
                {
                    return Resources.IxdalinIntrusionPanels;
                }
                if (node == typeof(IxdalinIntrusionArea))
                {
                    return Resources.IxdalinIntrusionAreas;
                }
                if (node == typeof(IxdalinIntrusionPoint))
                {
                    return Resources.IxdalinIntrusionPoints;
                }
                if (node == typeof(IxdalinIntrusionDoor))
                {
                    return Resources.IxdalinIntrusionDoors;
                }
                if (node == typeof(IxdalinIntrusionOutput))
                {
                    return Resources.IxdalinIntrusionOutputs;
                }
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
            // Types not handled above, and any caught exception, give an empty folder name rather
            // than null.
            return string.Empty;
        }

        #region classFolder icons

        /// <summary>
        /// Gets the ClassFoldersImageList
        /// Returns the Image List for displaying respective image for object type in the Hardware tree.
        /// </summary>
        public override ImageList ClassFoldersImageList
        {
            get
            {
                // Each key is the type's short name plus "_Folder", so IxdalinIntrusionArea maps
                // to "IxdalinIntrusionArea_Folder". Renaming a device class changes its key. A
                // new ImageList is built on every read of this property.
                return new ImageList
                {
                    ColorDepth = ColorDepth.Depth32Bit,

                    Images =
                        {
                           {
                                typeof(IxdalinIntrusionPanel).Name + "_Folder",
                                Resources.PanelIcon
                            },
                            {
                                typeof(IxdalinIntrusionArea).Name + "_Folder",
                                Resources.AreaIcon
                            },
                            {
                                typeof(IxdalinIntrusionPoint).Name + "_Folder",
                                Resources.PointIcon
                            },
                            {
                                typeof(IxdalinIntrusionDoor).Name + "_Folder",
                                Resources.DoorIcon
                            },
                            {
                                typeof(IxdalinIntrusionOutput).Name + "_Folder",
                                Resources.OutputIcon
                            }
                        }
                };
            }
        }

        #endregion       
    }
}
