namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object.Properties
{
    using System;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixdalin.NextGenConnectedProgram.Intrusion.Object.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string Alarm
        {
            get
            {
                return ResourceManager.GetString("Alarm", resourceCulture);
            }
        }
        
        public static string AlarmCount
        {
            get
            {
                return ResourceManager.GetString("AlarmCount", resourceCulture);
            }
        }
        
        public static string AlarmType
        {
            get
            {
                return ResourceManager.GetString("AlarmType", resourceCulture);
            }
        }
        
        public static string AllOnEntryDelay
        {
            get
            {
                return ResourceManager.GetString("AllOnEntryDelay", resourceCulture);
            }
        }
        
        public static string AllOnExitDelay
        {
            get
            {
                return ResourceManager.GetString("AllOnExitDelay", resourceCulture);
            }
        }
        
        public static string AllOnInstantArmed
        {
            get
            {
                return ResourceManager.GetString("AllOnInstantArmed", resourceCulture);
            }
        }
        
        public static string AreaArmingStates
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates", resourceCulture);
            }
        }
        
        public static string AreaArmingStates_AllOnEntryDelay
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_AllOnEntryDelay", resourceCulture);
            }
        }
        
        public static string AreaArmingStates_AllOnExitDelay
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_AllOnExitDelay", resourceCulture);
            }
        }
        
        public static string AreaArmingStates_AllOnInstantArmed
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_AllOnInstantArmed", resourceCulture);
            }
        }
        
        public static string AreaArmingStates_AreaDisabled
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_AreaDisabled", resourceCulture);
            }
        }
        
        public static string AreaArmingStates_AreaOn
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_AreaOn", resourceCulture);
            }
        }

        public static string AreaArmingStates_Disarmed
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_Disarmed", resourceCulture);
            }
        }

        public static string AreaArmingStates_NotSet
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_NotSet", resourceCulture);
            }
        }

        public static string AreaArmingStates_PartOnDelay
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_PartOnDelay", resourceCulture);
            }
        }
        
        public static string AreaArmingStates_PartOnEntryDelay
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_PartOnEntryDelay", resourceCulture);
            }
        }
        
        public static string AreaArmingStates_PartOnExitDelay
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_PartOnExitDelay", resourceCulture);
            }
        }
        
        public static string AreaArmingStates_PartOnInstant
        {
            get
            {
                return ResourceManager.GetString("AreaArmingStates_PartOnInstant", resourceCulture);
            }
        }
        
        public static string AreaDisabled
        {
            get
            {
                return ResourceManager.GetString("AreaDisabled", resourceCulture);
            }
        }

        public static string AreaNumber
        {
            get
            {
                return ResourceManager.GetString("AreaNumber", resourceCulture);
            }
        }
        
        public static string AreaOn
        {
            get
            {
                return ResourceManager.GetString("AreaOn", resourceCulture);
            }
        }
        
        public static string ArmState
        {
            get
            {
                return ResourceManager.GetString("ArmState", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAlarmTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAlarmTypeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionArea
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionArea", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaCountToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaCountToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaDescription
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaDescription", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaDescriptionToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaEnabledToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaGUIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaIsReadyToArmToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaIsReadyToArmToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaMaintenanceModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaNameToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaNumberToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaNumberToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaObjectIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaPanelIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaPanelIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreas
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreas", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionAreaStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionAreaStateToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionArmStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionArmStateToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionBurglaryAlarmToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionBurglaryAlarmToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionBurglarySupervisoryToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionBurglarySupervisoryToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionBurglaryTroubleToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionBurglaryTroubleToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoor
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoor", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorDescription
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorDescription", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorDescriptionToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorDoorModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorDoorModeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorDoorNumberToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorDoorNumberToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorEnabledToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorGUIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorMaintenanceModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorNameToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorObjectIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorPanelIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorPanelIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoorPointNumberToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoorPointNumberToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionDoors
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionDoors", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionFireAlarmToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionFireAlarmToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionFireSupervisoryToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionFireSupervisoryToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionFireTroubleToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionFireTroubleToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionGasAlarmToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionGasAlarmToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionGasSupervisoryToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionGasSupervisoryToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionGasTroubleToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionGasTroubleToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutput
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutput", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputDescription
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputDescription", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputDescriptionToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputEnabledToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputGUIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputIsOnToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputIsOnToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputMaintenanceModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputNameToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputObjectIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputOutputNumberToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputOutputNumberToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputOutputStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputOutputStateToolTipText", resourceCulture);
            }
        }

        public static string IxdalinIntrusionOutputPanelIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputPanelIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionOutputs
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionOutputs", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanel
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanel", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelAutomationProtocolVersionToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelAutomationProtocolVersionToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelAutoSyncStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelAutoSyncStateToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelBatteryStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelBatteryStateToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelConnectionStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelConnectionStateToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelDescription
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelDescription", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelEventLogStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelEventLogStateToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelFirmwareVersionToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelFirmwareVersionToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelIpAddressToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelIpAddressToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelObjectIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelPanelPasswordToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelPanelPasswordToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelPortToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelPortToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelPowerStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelPowerStateToolTipText", resourceCulture);
            }
        }

        public static string IxdalinIntrusionPanels
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanels", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelTypeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPanelUsernameToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPanelUsernameToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPersonalEmergencyToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPersonalEmergencyToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPoint
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPoint", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointAreaNumberToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointAreaNumberToolTipText", resourceCulture);
            }
        }

        public static string IxdalinIntrusionPointDescription
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointDescription", resourceCulture);
            }
        }

        public static string IxdalinIntrusionPointDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointDescriptionToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointEnabledToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointGUIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointMaintenanceModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointNameToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointNumberToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointNumberToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointObjectIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointPanelIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointPanelIDToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointPointFaultStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointPointFaultStateToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPoints
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPoints", resourceCulture);
            }
        }
        
        public static string IxdalinIntrusionPointStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("IxdalinIntrusionPointStateToolTipText", resourceCulture);
            }
        }
        
        public static string IxdalinJournalFormatIntrusionAlarm
        {
            get
            {
                return ResourceManager.GetString("IxdalinJournalFormatIntrusionAlarm", resourceCulture);
            }
        }
        
        public static string BurglaryAlarm
        {
            get
            {
                return ResourceManager.GetString("BurglaryAlarm", resourceCulture);
            }
        }
        
        public static string BurglarySupervisory
        {
            get
            {
                return ResourceManager.GetString("BurglarySupervisory", resourceCulture);
            }
        }
        
        public static string BurglaryTrouble
        {
            get
            {
                return ResourceManager.GetString("BurglaryTrouble", resourceCulture);
            }
        }
        
        public static string Bypassed
        {
            get
            {
                return ResourceManager.GetString("Bypassed", resourceCulture);
            }
        }
        
        public static string Cycling
        {
            get
            {
                return ResourceManager.GetString("Cycling", resourceCulture);
            }
        }
        
        public static string Disarmed
        {
            get
            {
                return ResourceManager.GetString("Disarmed", resourceCulture);
            }
        }
        
        public static string DoorMode
        {
            get
            {
                return ResourceManager.GetString("DoorMode", resourceCulture);
            }
        }
        
        public static string DoorModes
        {
            get
            {
                return ResourceManager.GetString("DoorModes", resourceCulture);
            }
        }
        
        public static string DoorModes_Cycling
        {
            get
            {
                return ResourceManager.GetString("DoorModes_Cycling", resourceCulture);
            }
        }
        
        public static string DoorModes_Inactive
        {
            get
            {
                return ResourceManager.GetString("DoorModes_Inactive", resourceCulture);
            }
        }
        
        public static string DoorModes_Learn
        {
            get
            {
                return ResourceManager.GetString("DoorModes_Learn", resourceCulture);
            }
        }
        
        public static string DoorModes_Locked
        {
            get
            {
                return ResourceManager.GetString("DoorModes_Locked", resourceCulture);
            }
        }
        
        public static string DoorModes_Missing
        {
            get
            {
                return ResourceManager.GetString("DoorModes_Missing", resourceCulture);
            }
        }
        
        public static string DoorModes_Secure
        {
            get
            {
                return ResourceManager.GetString("DoorModes_Secure", resourceCulture);
            }
        }
        
        public static string DoorModes_Unlocked
        {
            get
            {
                return ResourceManager.GetString("DoorModes_Unlocked", resourceCulture);
            }
        }
        
        public static string DoorNumber
        {
            get
            {
                return ResourceManager.GetString("DoorNumber", resourceCulture);
            }
        }
        
        public static string Faulted
        {
            get
            {
                return ResourceManager.GetString("Faulted", resourceCulture);
            }
        }
        
        public static string FireAlarm
        {
            get
            {
                return ResourceManager.GetString("FireAlarm", resourceCulture);
            }
        }
        
        public static string FireSupervisory
        {
            get
            {
                return ResourceManager.GetString("FireSupervisory", resourceCulture);
            }
        }
        
        public static string FireTrouble
        {
            get
            {
                return ResourceManager.GetString("FireTrouble", resourceCulture);
            }
        }
        
        public static string GasAlarm
        {
            get
            {
                return ResourceManager.GetString("GasAlarm", resourceCulture);
            }
        }
        
        public static string GasSupervisory
        {
            get
            {
                return ResourceManager.GetString("GasSupervisory", resourceCulture);
            }
        }
        
        public static string GasTrouble
        {
            get
            {
                return ResourceManager.GetString("GasTrouble", resourceCulture);
            }
        }
        
        public static string Inactive
        {
            get
            {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        public static string IpAddress
        {
            get
            {
                return ResourceManager.GetString("IpAddress", resourceCulture);
            }
        }
        
        public static string IsOn
        {
            get
            {
                return ResourceManager.GetString("IsOn", resourceCulture);
            }
        }
        
        public static string IsReadyToArm
        {
            get
            {
                return ResourceManager.GetString("IsReadyToArm", resourceCulture);
            }
        }
        
        public static string Learn
        {
            get
            {
                return ResourceManager.GetString("Learn", resourceCulture);
            }
        }
        
        public static string Locked
        {
            get
            {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }
        
        public static string MaintenanceMode
        {
            get
            {
                return ResourceManager.GetString("MaintenanceMode", resourceCulture);
            }
        }
        
        public static string Missing
        {
            get
            {
                return ResourceManager.GetString("Missing", resourceCulture);
            }
        }
        
        public static string Normal
        {
            get
            {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }
        
        public static string NotSet
        {
            get
            {
                return ResourceManager.GetString("NotSet", resourceCulture);
            }
        }
        
        public static string Off
        {
            get
            {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        public static string Offline
        {
            get
            {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }
        
        public static string On
        {
            get
            {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        public static string Open
        {
            get
            {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        public static string OutputMonitorState_Off
        {
            get
            {
                return ResourceManager.GetString("OutputMonitorState_Off", resourceCulture);
            }
        }
        
        public static string OutputMonitorState_On
        {
            get
            {
                return ResourceManager.GetString("OutputMonitorState_On", resourceCulture);
            }
        }
        
        public static string OutputMonitorState_Unknown
        {
            get
            {
                return ResourceManager.GetString("OutputMonitorState_Unknown", resourceCulture);
            }
        }
        
        public static string OutputNumber
        {
            get
            {
                return ResourceManager.GetString("OutputNumber", resourceCulture);
            }
        }
        
        public static string PanelID
        {
            get
            {
                return ResourceManager.GetString("PanelID", resourceCulture);
            }
        }
        
        public static string PanelMonitorState
        {
            get
            {
                return ResourceManager.GetString("PanelMonitorState", resourceCulture);
            }
        }
        
        public static string PanelMonitorState_Alarm
        {
            get
            {
                return ResourceManager.GetString("PanelMonitorState_Alarm", resourceCulture);
            }
        }
        
        public static string PanelMonitorState_Normal
        {
            get
            {
                return ResourceManager.GetString("PanelMonitorState_Normal", resourceCulture);
            }
        }
        
        public static string PanelMonitorState_Offline
        {
            get
            {
                return ResourceManager.GetString("PanelMonitorState_Offline", resourceCulture);
            }
        }
        
        public static string PanelMonitorState_Unknown
        {
            get
            {
                return ResourceManager.GetString("PanelMonitorState_Unknown", resourceCulture);
            }
        }
        
        public static string PartOnDelay
        {
            get
            {
                return ResourceManager.GetString("PartOnDelay", resourceCulture);
            }
        }
        
        public static string PartOnEntryDelay
        {
            get
            {
                return ResourceManager.GetString("PartOnEntryDelay", resourceCulture);
            }
        }
        
        public static string PartOnExitDelay
        {
            get
            {
                return ResourceManager.GetString("PartOnExitDelay", resourceCulture);
            }
        }
        
        public static string PartOnInstant
        {
            get
            {
                return ResourceManager.GetString("PartOnInstant", resourceCulture);
            }
        }
        
        public static string PersonalEmergency
        {
            get
            {
                return ResourceManager.GetString("PersonalEmergency", resourceCulture);
            }
        }
        
        public static string PointFaultState
        {
            get
            {
                return ResourceManager.GetString("PointFaultState", resourceCulture);
            }
        }
        
        public static string PointFaultStates_Bypassed
        {
            get
            {
                return ResourceManager.GetString("PointFaultStates_Bypassed", resourceCulture);
            }
        }
        
        public static string PointFaultStates_Faulted
        {
            get
            {
                return ResourceManager.GetString("PointFaultStates_Faulted", resourceCulture);
            }
        }
        
        public static string PointFaultStates_Normal
        {
            get
            {
                return ResourceManager.GetString("PointFaultStates_Normal", resourceCulture);
            }
        }
        
        public static string PointNumber
        {
            get
            {
                return ResourceManager.GetString("PointNumber", resourceCulture);
            }
        }
        
        public static string PointState
        {
            get
            {
                return ResourceManager.GetString("PointState", resourceCulture);
            }
        }
        
        public static string PointStatus
        {
            get
            {
                return ResourceManager.GetString("PointStatus", resourceCulture);
            }
        }
        
        public static string PointStatus_Bypassed
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Bypassed", resourceCulture);
            }
        }
        
        public static string PointStatus_Faulted
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Faulted", resourceCulture);
            }
        }
        
        public static string PointStatus_Missing
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Missing", resourceCulture);
            }
        }
        
        public static string PointStatus_Normal
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Normal", resourceCulture);
            }
        }
        
        public static string PointStatus_Open
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Open", resourceCulture);
            }
        }
        
        public static string PointStatus_Rx2
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Rx2", resourceCulture);
            }
        }
        
        public static string PointStatus_Rx3
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Rx3", resourceCulture);
            }
        }
        
        public static string PointStatus_Short
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Short", resourceCulture);
            }
        }
        
        public static string PointStatus_Unassigned
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Unassigned", resourceCulture);
            }
        }
        
        public static string PointStatus_Unknown
        {
            get
            {
                return ResourceManager.GetString("PointStatus_Unknown", resourceCulture);
            }
        }
        
        public static string PointStatuses_Missing
        {
            get
            {
                return ResourceManager.GetString("PointStatuses_Missing", resourceCulture);
            }
        }
        
        public static string PointStatuses_Normal
        {
            get
            {
                return ResourceManager.GetString("PointStatuses_Normal", resourceCulture);
            }
        }
        
        public static string PointStatuses_Open
        {
            get
            {
                return ResourceManager.GetString("PointStatuses_Open", resourceCulture);
            }
        }
        
        public static string PointStatuses_Rx2
        {
            get
            {
                return ResourceManager.GetString("PointStatuses_Rx2", resourceCulture);
            }
        }
        
        public static string PointStatuses_Rx3
        {
            get
            {
                return ResourceManager.GetString("PointStatuses_Rx3", resourceCulture);
            }
        }
        
        public static string PointStatuses_Short
        {
            get
            {
                return ResourceManager.GetString("PointStatuses_Short", resourceCulture);
            }
        }
        
        public static string PointStatuses_Unassigned
        {
            get
            {
                return ResourceManager.GetString("PointStatuses_Unassigned", resourceCulture);
            }
        }
        
        public static string PointStatuses_Unknown
        {
            get
            {
                return ResourceManager.GetString("PointStatuses_Unknown", resourceCulture);
            }
        }
        
        public static string Rx2
        {
            get
            {
                return ResourceManager.GetString("Rx2", resourceCulture);
            }
        }
        
        public static string Rx3
        {
            get
            {
                return ResourceManager.GetString("Rx3", resourceCulture);
            }
        }
        
        public static string Secure
        {
            get
            {
                return ResourceManager.GetString("Secure", resourceCulture);
            }
        }
        
        public static string Short
        {
            get
            {
                return ResourceManager.GetString("Short", resourceCulture);
            }
        }
        
        public static string STR_AREA
        {
            get
            {
                return ResourceManager.GetString("STR_AREA", resourceCulture);
            }
        }
        
        public static string STR_AREA_ALARM
        {
            get
            {
                return ResourceManager.GetString("STR_AREA_ALARM", resourceCulture);
            }
        }
        
        public static string STR_BATTERY
        {
            get
            {
                return ResourceManager.GetString("STR_BATTERY", resourceCulture);
            }
        }
        
        public static string STR_CONNECTION
        {
            get
            {
                return ResourceManager.GetString("STR_CONNECTION", resourceCulture);
            }
        }
        
        public static string STR_DOOR
        {
            get
            {
                return ResourceManager.GetString("STR_DOOR", resourceCulture);
            }
        }
        
        public static string STR_EVENT_LOG
        {
            get
            {
                return ResourceManager.GetString("STR_EVENT_LOG", resourceCulture);
            }
        }
        
        public static string STR_GENERIC_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("STR_GENERIC_EXCEPTION", resourceCulture);
            }
        }
        
        public static string STR_METHOD_BEGIN
        {
            get
            {
                return ResourceManager.GetString("STR_METHOD_BEGIN", resourceCulture);
            }
        }
        
        public static string STR_METHOD_END
        {
            get
            {
                return ResourceManager.GetString("STR_METHOD_END", resourceCulture);
            }
        }
        
        public static string STR_OUTPUT
        {
            get
            {
                return ResourceManager.GetString("STR_OUTPUT", resourceCulture);
            }
        }
        
        public static string STR_PANEL
        {
            get
            {
                return ResourceManager.GetString("STR_PANEL", resourceCulture);
            }
        }
        
        public static string STR_POINT
        {
            get
            {
                return ResourceManager.GetString("STR_POINT", resourceCulture);
            }
        }
        
        public static string STR_POINT_FAULTED
        {
            get
            {
                return ResourceManager.GetString("STR_POINT_FAULTED", resourceCulture);
            }
        }
        
        public static string STR_POWER
        {
            get
            {
                return ResourceManager.GetString("STR_POWER", resourceCulture);
            }
        }
        
        public static string Unassigned
        {
            get
            {
                return ResourceManager.GetString("Unassigned", resourceCulture);
            }
        }
        
        public static string Unknown
        {
            get
            {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string Unlocked
        {
            get
            {
                return ResourceManager.GetString("Unlocked", resourceCulture);
            }
        }
        
        public static string UserName
        {
            get
            {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
    }
}
