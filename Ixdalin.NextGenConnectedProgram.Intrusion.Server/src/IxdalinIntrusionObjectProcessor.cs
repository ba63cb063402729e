/*
 * Bridges configured intrusion-panel objects in the client/server object store to live panel
 * sessions, in both directions. StartMonitoring registers store callbacks and opens a session per
 * enabled panel. Each session's message-bus events are filtered by session ID and written back
 * onto the matching panel, area, point, output and door objects, which are persisted and, outside
 * maintenance mode, journaled. CommandID changes on those objects become SDK commands, after which
 * the CommandID is reset to None. The shared state is the lazily created session manager, the
 * object-key-to-session map and the per-session subscription lists; connect, disconnect and
 * StopMonitoring must keep all three consistent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reactive;
using System.Reactive.Linq;
using System.Reflection;
using System.Threading;

using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.Objects;

using SoftwareHouse.NextGen.Common.SecurityObjects;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;

using Ixdalin.Cryptography;
using Ixdalin.Cryptography.Interfaces;
using Ixdalin.Security.Sdk;
using Ixdalin.Security.Sdk.Dtos;
using Ixdalin.Security.Sdk.Enumerations;
using Ixdalin.Security.Sdk.Interfaces;
using Ixdalin.Security.Sdk.Messages;
using Ixdalin.TransportProvider;

using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.NextGenConnectedProgram.Intrusion.Server.Properties;
using ObjectProperties = Ixdalin.NextGenConnectedProgram.Intrusion.Object.Properties;


namespace Ixdalin.NextGenConnectedProgram.Intrusion.Server
{
	#region Static Members

	#endregion 

	#region Static Methods
	#endregion 

	/// <summary>
	/// Owns every panel session opened by the service. One instance is driven from outside through
	/// StartMonitoring and StopMonitoring, and from inside by store callbacks and message-bus
	/// handlers. The dictionaries here are plain Dictionary instances with no locking, so their
	/// consistency depends on how the store and bus deliver callbacks.
	/// </summary>
	internal sealed class IxdalinIntrusionObjectProcessor
	{
		#region Members
		/// <summary>
		/// The session manager used to control Ixdalin Intrusion panels.
		/// </summary>
		private SessionManager m_oSessionManager;

		/// <summary>
		/// The dictionary of the Panel object keys and related EasyConnect session IDs.
		/// </summary>
		private Dictionary<ObjectKey, int> m_dicSessions;

		/// <summary>
		/// Per session ID, its message-bus subscriptions.
		/// </summary>
		private Dictionary<int, List<IDisposable>> m_dicSubscriptions = new Dictionary<int, List<IDisposable>>();
		#endregion 

		#region Private Methods
		/// <summary>
		/// Tears down every bus subscription of one session. When the session has no entry, the
		/// method does nothing, so calling it twice or for an unknown ID is harmless.
		/// </summary>
		private void UnsubscribeFromMessageBusEvents(int nSessionID)
		{
			if (m_dicSubscriptions.TryGetValue(nSessionID, out var lstSubscriptions))
			{
				// The entry is removed before the subscriptions are disposed. The map therefore no
				// longer lists the session even if a Dispose call throws partway through the list.
				m_dicSubscriptions.Remove(nSessionID);
				lstSubscriptions.ForEach(oSubscription => oSubscription.Dispose());
			};
		}

		/// <summary>
		/// Registers one handler per SDK event type for a single session. Every handler is narrowed
		/// by a Where filter to events carrying nSessionID, and holds oKey instead of a panel
		/// instance. Any earlier set is removed first, so calling this again for a session replaces
		/// its handlers rather than doubling them. The try/catch only guards the setup. The handler
		/// bodies run later on bus delivery, outside this try.
		/// </summary>
		private void SubscribeForMessageBusEvents(int nSessionID, ObjectKey oKey)
		{
			try
			{
				// The subscriptions of a session last until it is disconnected or subscribed anew.
				UnsubscribeFromMessageBusEvents(nSessionID);
				// The new list is added to the map before any subscription exists. Each handler is
				// then appended as it is created, so a failure halfway still leaves the partial
				// set reachable for UnsubscribeFromMessageBusEvents.
				var lstSubscriptions = new List<IDisposable>();
				m_dicSubscriptions.Add(nSessionID, lstSubscriptions);

				// SessionConnectedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<SessionConnectedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					// The panel is fetched by key on every event instead of being captured once.
					// Each event therefore sees the store's current copy of the panel, including
					// Enabled and MaintenanceMode changes made after subscribing.
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null)
					{
						if(y.PanelFirmwareVersion != null)
                        {
							// Builds a dotted version from the two parts reported by the panel.
							// For example, VersionNumber 3 and Revision 12 become "3.12". When the
							// event carries no version, the value stored by ResetAllEntityStates
							// is kept.
							oPanel.FirmwareVersion = y.PanelFirmwareVersion.VersionNumber + "." + y.PanelFirmwareVersion.Revision;
						}
						oPanel.ConnectionState = PanelConnectionState.Connected.ToString();
						oPanel.OnlineStatus = OnlineStatus.Online;
						IxdalinIntrusionLogger.Logger.DebugFormat("SessionConnectedEvent [{0}]: SessionID [{1}], FW version = [{2}]", oPanel.Name, nSessionID, oPanel.FirmwareVersion);
						// The panel is persisted whether or not it is in maintenance mode.
						// Maintenance mode only suppresses the journal entry that follows, and
						// this pattern repeats in every handler below.
						PersistAnObject(oPanel);
						if (!oPanel.MaintenanceMode)
						{
							IxdalinIntrusionAlarmJournalLog(oPanel, ObjectProperties.Resources.STR_CONNECTION, string.Empty,
								oPanel.ConnectionState, oPanel.Name, (int)oPanel.MonitorState);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("SessionConnectedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// SessionConnectFailedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<SessionConnectFailedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					// The result, message and any exception are logged at Info level before the
					// panel is looked up. A missing panel object therefore does not hide why the
					// connection failed.
					IxdalinIntrusionLogger.Logger.InfoFormat("SessionConnectFailedEvent: session [{0}] with result [{1}] and message [{2}]",
						nSessionID, y.ActionResult, y.Message);
					if (y.Exception != null)
					{
						IxdalinIntrusionLogger.Logger.InfoFormat("SessionConnectFailedEvent: session [{0}] with exception code [{1}] and message [{2}]",
							nSessionID, y.Exception.HResult, y.Exception.Message);
					};

					// A failed connect marks the panel ConnectionFailed and Offline. Unlike the
					// reconnecting handler, it also writes a connection journal entry unless the
					// panel is in maintenance mode.
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null)
					{
						oPanel.ConnectionState = PanelConnectionState.ConnectionFailed.ToString();
						oPanel.OnlineStatus = OnlineStatus.Offline;
						PersistAnObject(oPanel);
						if (!oPanel.MaintenanceMode)
						{
							IxdalinIntrusionAlarmJournalLog(oPanel, ObjectProperties.Resources.STR_CONNECTION, string.Empty,
								oPanel.ConnectionState, oPanel.Name, (int)oPanel.MonitorState);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("SessionConnectFailedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// SessionClosedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<SessionClosedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					IxdalinIntrusionLogger.Logger.InfoFormat("SessionClosedEvent: session [{0}] closed with a reason [{1}]",
						nSessionID, y.SessionClosedReason);

					// The journal entry for a close carries the final ConnectionState, either
					// Disconnected or ConnectionLost depending on the close reason.
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null)
					{
						oPanel.ConnectionState = PanelConnectionState.ConnectionLost.ToString();
						// Only RegularShutdown counts as an orderly close and maps to
						// Disconnected. Every other reason leaves the state as ConnectionLost.
						if (y.SessionClosedReason == SessionClosedReasons.RegularShutdown)
						{
							oPanel.ConnectionState = PanelConnectionState.Disconnected.ToString();
						};
						oPanel.OnlineStatus = OnlineStatus.Offline;
						PersistAnObject(oPanel);
						if (!oPanel.MaintenanceMode)
						{
							IxdalinIntrusionAlarmJournalLog(oPanel, ObjectProperties.Resources.STR_CONNECTION, string.Empty,
								oPanel.ConnectionState, oPanel.Name, (int)oPanel.MonitorState);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("SessionClosedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// BatteryStateChangedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<BatteryStateChangedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null)
					{
						IxdalinIntrusionLogger.Logger.DebugFormat("BatteryStateChangedEvent [{0}]: previous state [{1}] -> new state [{2}]",
							oPanel.Name, y.PreviousBatteryState, y.NewBatteryState);

						// The states are compared as strings because the panel stores the enum's
						// name. A repeated event with the same state is only logged, with no
						// persist and no journal entry. After a reset the stored value is the NONE
						// name, so the first real report always differs and is written.
						if (oPanel.BatteryState != y.NewBatteryState.ToString())
						{
							oPanel.BatteryState = y.NewBatteryState.ToString();
							IxdalinIntrusionLogger.Logger.InfoFormat("BatteryStateChangedEvent [{0}]: updated Battery State to [{1}]", oPanel.Name, oPanel.BatteryState);
							
							PersistAnObject(oPanel);
							if (!oPanel.MaintenanceMode)
							{
								IxdalinIntrusionAlarmJournalLog(oPanel, ObjectProperties.Resources.STR_BATTERY, string.Empty,
									oPanel.BatteryState, oPanel.Name, (int)oPanel.MonitorState);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.DebugFormat("BatteryStateChangedEvent [{0}]: the Battery State is [{1}] already, no need for the DB update.",
								oPanel.Name, y.NewBatteryState);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("BatteryStateChangedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// EventLogStateChangedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<EventLogStateChangedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null)
					{
						IxdalinIntrusionLogger.Logger.DebugFormat("EventLogStateChangedEvent [{0}]: previous state [{1}] -> new state [{2}]",
							oPanel.Name, y.PreviousEventLogState, y.NewEventLogState);
						// Follows the same compare-then-write rule as the battery handler. Only a
						// real change of the event-log state name causes a persist and a journal
						// entry.
						if (oPanel.EventLogState != y.NewEventLogState.ToString())
						{
							oPanel.EventLogState = y.NewEventLogState.ToString();
							IxdalinIntrusionLogger.Logger.InfoFormat("EventLogStateChangedEvent [{0}]: updated Event Log State to [{1}]", oPanel.Name, oPanel.EventLogState);
							
							PersistAnObject(oPanel);
							if (!oPanel.MaintenanceMode)
							{
								IxdalinIntrusionAlarmJournalLog(oPanel, ObjectProperties.Resources.STR_EVENT_LOG, string.Empty,
									oPanel.EventLogState, oPanel.Name, (int)oPanel.MonitorState);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.DebugFormat("EventLogStateChangedEvent [{0}]: the Event Log State is [{1}] already, no need for the DB update.",
								oPanel.Name, y.NewEventLogState);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("EventLogStateChangedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// PowerStateChangedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<PowerStateChangedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null)
					{
						IxdalinIntrusionLogger.Logger.DebugFormat("PowerStateChangedEvent [{0}]: previous state [{1}] -> new state [{2}]",
							oPanel.Name, y.PreviousPowerState, y.NewPowerState);
						// Follows the same compare-then-write rule as the battery and event-log
						// handlers, applied to the power state name.
						if (oPanel.PowerState != y.NewPowerState.ToString())
						{
							oPanel.PowerState = y.NewPowerState.ToString();
							IxdalinIntrusionLogger.Logger.InfoFormat("PowerStateChangedEvent [{0}]: updated Power State to [{1}]", oPanel.Name, oPanel.PowerState);

							PersistAnObject(oPanel);
							if (!oPanel.MaintenanceMode)
							{
								IxdalinIntrusionAlarmJournalLog(oPanel, ObjectProperties.Resources.STR_POWER, string.Empty,
									oPanel.PowerState, oPanel.Name, (int)oPanel.MonitorState);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.DebugFormat("PowerStateChangedEvent [{0}]: the Power State is [{1}] already, no need for the DB update.",
								oPanel.Name, y.NewPowerState);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("PowerStateChangedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// ReconnectingEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<ReconnectingEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					// Marks the panel as Connecting and Offline while the SDK retries. No journal
					// entry is written here, so only the final connect or close outcome reaches
					// the journal.
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null)
					{
						IxdalinIntrusionLogger.Logger.DebugFormat("ReconnectingEvent [session = {0}]: connection to panel [{1}] was lost, trying to reconnect...", y.SessionId, oPanel.Name);

						oPanel.ConnectionState = PanelConnectionState.Connecting.ToString();
						oPanel.OnlineStatus = OnlineStatus.Offline;
						PersistAnObject(oPanel);
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("ReconnectingEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// AreaAddedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<AreaAddedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					// Area, point, output and door events are handled only for enabled panels. A
					// disabled panel falls into the else branch and is logged with the same "not
					// found" message as a missing one.
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						// Positional parameters match the three question marks in order: panel
						// object ID, area number, then true. Only enabled areas match, so an area
						// disabled by AreaRemovedEvent is no longer found here.
						string strCondition = "PanelID = ? AND AreaNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.AreaNumber, true };
						var oArea = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionArea), strCondition, arrValues) as IxdalinIntrusionArea;
						if (oArea != null)
						{
							// The first report for an area overwrites arm state, readiness and
							// alarm count without comparing them, and writes no area journal
							// entry. Only alarm-flag transitions on the area's points may be
							// journaled, through ProcessAreaAlarmList.
							oArea.ArmState = y.NewAreaArmState;
							oArea.IsReadyToArm = y.NewReadyToArm;
							oArea.AlarmCount = y.NewAlarmList.Count;
							IxdalinIntrusionLogger.Logger.DebugFormat("AreaAddedEvent [{0}]: Area [{1}], ArmState [{2}], IsReadyToArm [{3}], AlarmCount [{4}]",
								oPanel.Name, y.AreaNumber, y.NewAreaArmState, y.NewReadyToArm, y.NewAlarmList.Count);

							// Points are looked up with the same condition and values as the area,
							// so the collection holds the enabled points of this panel whose
							// AreaNumber equals the event's area. The result goes to
							// ProcessAreaAlarmList, which logs and returns if either input is
							// null.
							var oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPoint), strCondition, arrValues) as IDataServiceCollection;

							// Point alarm types are updated before the area itself is persisted.
							// If the point processing logs an exception, the area is still saved
							// afterwards.
							ProcessAreaAlarmList(oCollection, y.NewAlarmList, oPanel);
							PersistAnObject(oArea);
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("AreaAddedEvent [{0}]: Area [{1}] not found in configuration", oPanel.Name, y.AreaNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("AreaAddedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// AreaAlarmStateEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<AreaAlarmStateEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						string strCondition = "PanelID = ? AND AreaNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.AreaNumber, true };
						var oArea = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionArea), strCondition, arrValues) as IxdalinIntrusionArea;
						if (oArea != null)
						{
							// Check/Update the AlarmCount first
							if (oArea.AlarmCount != y.NewAlarmList.Count)
							{
								// The count is persisted straight away, separately from the flag
								// changes further down. A count change therefore costs one extra
								// persist for the area on the same event.
								oArea.AlarmCount = y.NewAlarmList.Count;
								PersistAnObject(oArea);
							};

							// Each flag records whether any alarm of that type appears anywhere in
							// the area's list. Example: a list holding a BurglaryAlarm and a
							// FireTrouble sets only bBurglaryA and bFireT, and every other flag
							// stays false.
							bool bBurglaryA = false;
							bool bBurglaryS = false;
							bool bBurglaryT = false;
							bool bFireA = false;
							bool bFireS = false;
							bool bFireT = false;
							bool bGasA = false;
							bool bGasS = false;
							bool bGasT = false;
							bool bPE = false;

							foreach (Alarm oAlarm in y.NewAlarmList)
							{
								if (oAlarm != null)
								{
									// Alarm types not named in the cases below match no case and
									// set no flag. They still count toward AlarmCount, because
									// that count is the raw list length.
									switch (oAlarm.AlarmType)
									{
										case AlarmTypes.BurglaryAlarm:
											{	
												bBurglaryA = true;

												break;
											};
										case AlarmTypes.BurglarySupervisory:
											{
												bBurglaryS = true;
												
												break;
											};
										case AlarmTypes.BurglaryTrouble:
											{	
												bBurglaryT = true;

												break;
											};
										case AlarmTypes.FireAlarm:
											{
												bFireA = true;
												
												break;
											};
										case AlarmTypes.FireSupervisory:
											{	
												bFireS = true;

												break;
											};
										case AlarmTypes.FireTrouble:
											{
												bFireT = true;
												
												break;
											};
										case AlarmTypes.GasAlarm:
											{	
												bGasA = true;
												
												break;
											};
										case AlarmTypes.GasSupervisory:
											{
												bGasS = true;
												
												break;
											};
										case AlarmTypes.GasTrouble:
											{
												bGasT = true;
												
												break;
											};
										case AlarmTypes.PersonalEmergency:
											{	
												bPE = true;

												break;
											};
									};
								}
								else
								{
									IxdalinIntrusionLogger.Logger.Error("An Alarm object is NULL");
								}
							}

							// The flags are compared once, after the whole list is classified.
							// Burglary Alarm
							if (!oArea.BurglaryAlarm && bBurglaryA)
							{
								// Each flag is journaled only on an edge. It goes ON when it was
								// false and is now seen, and OFF when it was true and is now
								// absent. Example: an area whose FireAlarm was true gets an event
								// listing only BurglaryAlarm. BurglaryAlarm turns ON, FireAlarm
								// turns OFF, and two entries are journaled.
								oArea.BurglaryAlarm = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Burglary Alarm status ON",
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.BurglaryAlarm && !bBurglaryA)
							{
								oArea.BurglaryAlarm = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Burglary Alarm status OFF",
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// Burglary Supervisory
							if (!oArea.BurglarySupervisory && bBurglaryS)
							{
								oArea.BurglarySupervisory = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Burglary Supervisory status ON",
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.BurglarySupervisory && !bBurglaryS)
							{
								oArea.BurglarySupervisory = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Burglary Supervisory status OFF",
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// Burglary Trouble
							if (!oArea.BurglaryTrouble && bBurglaryT)
							{
								oArea.BurglaryTrouble = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Burglary Trouble status ON",
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.BurglaryTrouble && !bBurglaryT)
							{
								oArea.BurglaryTrouble = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Burglary Trouble status OFF",
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// Fire Alarm
							if (!oArea.FireAlarm && bFireA)
							{
								oArea.FireAlarm = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Fire Alarm status ON",
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.FireAlarm && !bFireA)
							{
								oArea.FireAlarm = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Fire Alarm status OFF",
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// Fire Supervisory
							if (!oArea.FireSupervisory && bFireS)
							{
								oArea.FireSupervisory = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Fire Supervisory status ON",
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.FireSupervisory && !bFireS)
							{
								oArea.FireSupervisory = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Fire Supervisory status OFF",
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// Fire Trouble
							if (!oArea.FireTrouble && bFireT)
							{
								oArea.FireTrouble = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Fire Trouble status ON",
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.FireTrouble && !bFireT)
							{
								oArea.FireTrouble = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Fire Trouble status OFF",
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// Gas Alarm
							if (!oArea.GasAlarm && bGasA)
							{
								oArea.GasAlarm = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Gas Alarm status ON", 
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.GasAlarm && !bGasA)
							{
								oArea.GasAlarm = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Gas Alarm status OFF", 
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// Gas Supervisory
							if (!oArea.GasSupervisory && bGasS)
							{
								oArea.GasSupervisory = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Gas Supervisory status ON", 
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.GasSupervisory && !bGasS)
							{
								oArea.GasSupervisory = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Gas Supervisory status OFF", 
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// Gas Trouble
							if (!oArea.GasTrouble && bGasT)
							{
								oArea.GasTrouble = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Gas Trouble status ON", 
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.GasTrouble && !bGasT)
							{
								oArea.GasTrouble = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Gas Trouble status OFF", 
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// Personal Emergency
							if (!oArea.PersonalEmergency && bPE)
							{
								oArea.PersonalEmergency = true;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Personal Emergency is ON", 
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
								if (oArea.PersonalEmergency && !bPE)
							{
								oArea.PersonalEmergency = false;
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, "Personal Emergency is OFF", 
										oPanel.Name, (int)oArea.MonitorState);
								};
							};

							// The area is persisted once after all ten flags are settled, even
							// when no flag changed, so every alarm event writes the area at least
							// once.
							PersistAnObject(oArea);

							// The point collection is fetched only after the area has been
							// persisted. Point journal entries for this event are therefore
							// written after the area's flag entries.
							var oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPoint), strCondition, arrValues) as IDataServiceCollection;

							ProcessAreaAlarmList(oCollection, y.NewAlarmList, oPanel);							
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("AreaAlarmStateEvent [{0}]: Area [{1}] not found in configuration", oPanel.Name, y.AreaNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("AreaAlarmStateEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// AreaArmStateEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<AreaArmStateEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{						
						IxdalinIntrusionLogger.Logger.DebugFormat("AreaArmStateEvent [{0}]: Area [{1}]: ArmState [{2} -> {3}], ReadyToArm [{4} -> {5}]",
							oPanel.Name, y.AreaNumber, y.PreviousAreaArmState.ToString(), y.NewAreaArmState.ToString(), y.PreviousReadyToArm, y.NewReadyToArm);

						string strCondition = "PanelID = ? AND AreaNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.AreaNumber, true };
						var oArea = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionArea), strCondition, arrValues) as IxdalinIntrusionArea;
						if (oArea != null)
						{
							// Arm state and readiness are compared together, so a change in either
							// one persists both and writes one journal entry. That entry carries
							// the arm state name even when only readiness changed.
							if (oArea.IsReadyToArm != y.NewReadyToArm || oArea.ArmState != y.NewAreaArmState)
							{
								oArea.ArmState = y.NewAreaArmState;
								oArea.IsReadyToArm = y.NewReadyToArm;

								PersistAnObject(oArea);
								if (!oArea.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, oArea.ArmState.ToString(),
										oPanel.Name, (int)oArea.MonitorState);
								};
							}
							else
							{
								IxdalinIntrusionLogger.Logger.WarnFormat("AreaArmStateEvent [{0}]: Area [{1}] - there are no changes in the Arm state properties",
									oPanel.Name, y.AreaNumber);							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("AreaArmStateEvent [{0}]: Area [{1}] not found in configuration", oPanel.Name, y.AreaNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("AreaArmStateEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// AreaRemovedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<AreaRemovedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						IxdalinIntrusionLogger.Logger.DebugFormat("AreaRemovedEvent [{0}]: Area [{1}] was removed from the panel", oPanel.Name, y.AreaNumber);

						string strCondition = "PanelID = ? AND AreaNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.AreaNumber, true };
						var oArea = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionArea), strCondition, arrValues) as IxdalinIntrusionArea;
						if (oArea != null)
						{
							// int.MinValue can never equal a list count, which is zero or more. If
							// the area becomes enabled again, the next AreaAlarmStateEvent always
							// sees a different count and persists it.
							oArea.AlarmCount = int.MinValue;
							oArea.ArmState = AreaArmingStates.No;
							oArea.IsReadyToArm = false;
							// Disabling the area takes it out of every later lookup here, because
							// each one requires Enabled = true. It also stops its CommandID
							// changes from being executed.
							oArea.Enabled = false;

							PersistAnObject(oArea);
							if (!oArea.MaintenanceMode)
							{
								IxdalinIntrusionAlarmJournalLog(oArea, ObjectProperties.Resources.STR_AREA, oArea.Name, ObjectProperties.Resources.Unknown,
									oPanel.Name, (int)oArea.MonitorState);
							};
							IxdalinIntrusionLogger.Logger.InfoFormat("AreaRemovedEvent [{0}]: Area [{1}] is disabled for now", oPanel.Name, y.AreaNumber);
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("AreaArmStateEvent [{0}]: Area [{1}] not found in configuration", oPanel.Name, y.AreaNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("AreaArmStateEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// PointAddedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<PointAddedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						// A point is matched by panel object ID and point number among enabled
						// points. The same condition shape is used by the point state and removal
						// handlers below.
						string strCondition = "PanelID = ? AND PointNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.PointNumber, true };
						var oPoint = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPoint), strCondition, arrValues) as IxdalinIntrusionPoint;
						if (oPoint != null)
						{
							oPoint.PointState = y.PointStatus;
							oPoint.PointFaultState = y.PointFaultState;
							// Normal is the value that ProcessAreaAlarmList starts from for a
							// point with no matching alarm. A point added in a quiet state is
							// therefore not rewritten by the next alarm pass.
							oPoint.AlarmType = PointStatuses.Normal.ToString();

							IxdalinIntrusionLogger.Logger.DebugFormat("PointAddedEvent [{0}]: Point [{1}], Status [{2}], FaultState [{3}]",
								oPanel.Name, y.PointNumber, y.PointStatus, y.PointFaultState);

							// The added-point report is persisted without a journal entry, like
							// the area, output and door added handlers.
							PersistAnObject(oPoint);
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("PointAddedEvent [{0}]: Point [{1}] not found in configuration", oPanel.Name, y.PointNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("PointAddedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// PointStateChangedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<PointStateChangedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{						
						IxdalinIntrusionLogger.Logger.DebugFormat("PointStateChangedEvent [{0}]: Point [{1}], PointStatus [{2} -> {3}], PointFaultState [{4} -> {5}]",
							oPanel.Name, y.PointNumber, y.PreviousPointStatus.ToString(), y.NewPointStatus.ToString(), 
							y.PreviousPointFaultState, y.NewPointFaultState);

						string strCondition = "PanelID = ? AND PointNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.PointNumber, true };
						var oPoint = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPoint), strCondition, arrValues) as IxdalinIntrusionPoint;
						if (oPoint != null)
						{
							// A status change and a fault-state change in the same event are both
							// applied, each before its journal entry, which carries the new state.
							if (oPoint.PointState != y.NewPointStatus)
							{
								oPoint.PointState = y.NewPointStatus;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, y.NewPointStatus.ToString(),
										oPanel.Name, (int)oPoint.MonitorState);
								};
								// When both status and fault state change in one event, the point
								// is persisted twice, once after each change.
								PersistAnObject(oPoint);
								IxdalinIntrusionLogger.Logger.DebugFormat("PointStateChangedEvent [{0}]: Point [{1}], New Status [{2}], New FaultState [{3}]",
									oPanel.Name, y.PointNumber, y.NewPointStatus, y.NewPointFaultState);
							};

							if (oPoint.PointFaultState != y.NewPointFaultState)
							{
								oPoint.PointFaultState = y.NewPointFaultState;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT_FAULTED, oPoint.Name, y.NewPointFaultState.ToString(),
										oPanel.Name, (int)oPoint.MonitorState);
								};
								PersistAnObject(oPoint);
								IxdalinIntrusionLogger.Logger.DebugFormat("PointFaultStateChangedEvent [{0}]: Point [{1}], New Status [{2}], New FaultState [{3}]",
									oPanel.Name, y.PointNumber, y.NewPointStatus, y.NewPointFaultState);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("PointStateChangedEvent [{0}]: Point [{1}] not found in configuration", oPanel.Name, y.PointNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("PointStateChangedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// PointRemovedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<PointRemovedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						IxdalinIntrusionLogger.Logger.DebugFormat("PointRemovedEvent [{0}]: Point [{1}] was removed from the panel", oPanel.Name, y.PointNumber);

						string strCondition = "PanelID = ? AND PointNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.PointNumber, true };
						var oPoint = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPoint), strCondition, arrValues) as IxdalinIntrusionPoint;
						if (oPoint != null)
						{
							// A removed point gets the same neutral values that
							// ResetAllEntityStates uses for status and fault state. Its alarm type
							// is set to the ND name rather than the NONE name used there.
							oPoint.PointState = PointStatuses.ND;
							oPoint.PointFaultState = PointFaultStates.PointFaultChecking;
							oPoint.AlarmType = PointStatuses.ND.ToString();
							oPoint.Enabled = false;

							PersistAnObject(oPoint);
							if (!oPoint.MaintenanceMode)
							{
								IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, oPoint.PointState.ToString(),
									oPanel.Name, (int)oPoint.MonitorState);
								// Two separate journal entries are written, one with the ND status
								// and one with the fault-checking state, both under the point
								// label.
								IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, oPoint.PointFaultState.ToString(),
									oPanel.Name, (int)oPoint.MonitorState);
							};
							IxdalinIntrusionLogger.Logger.InfoFormat("PointRemovedEvent [{0}]: Point [{1}] is disabled for now", oPanel.Name, y.PointNumber);
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("PointRemovedEvent [{0}]: Point [{1}] not found in configuration", oPanel.Name, y.PointNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("PointRemovedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// OutputAddedEvent

				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<OutputAddedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						string strCondition = "PanelID = ? AND OutputNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.OutputNumber, true };
						var oOutput = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionOutput), strCondition, arrValues) as IxdalinIntrusionOutput;
						if (oOutput != null)
						{
							// The first output report is applied and persisted without comparison
							// or journal entry.
							oOutput.IsOn = y.IsOn;

							PersistAnObject(oOutput);
							IxdalinIntrusionLogger.Logger.DebugFormat("OutputAddedEvent [{0}]: Output [{1}], IsOn [{2}]",
								oPanel.Name, y.OutputNumber, y.IsOn);
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("OutputAddedEvent [{0}]: Output [{1}] not found in configuration", oPanel.Name, y.OutputNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("OutputAddedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// OutputStateChangedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<OutputStateChangedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						string strCondition = "PanelID = ? AND OutputNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.OutputNumber, true };
						var oOutput = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionOutput), strCondition, arrValues) as IxdalinIntrusionOutput;
						if (oOutput != null)
						{
							// Only a real change of IsOn is persisted and journaled, with the On
							// or Off resource text. A repeat of the current state is logged as a
							// warning and nothing is written.
							if (oOutput.IsOn != y.IsOn)
							{
								oOutput.IsOn = y.IsOn;

								PersistAnObject(oOutput);
								if (!oOutput.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oOutput, ObjectProperties.Resources.STR_OUTPUT, oOutput.Name, 
										oOutput.IsOn ? ObjectProperties.Resources.On : ObjectProperties.Resources.Off, oPanel.Name, (int)oOutput.MonitorState);
								};
								IxdalinIntrusionLogger.Logger.DebugFormat("OutputAddedEvent [{0}]: Output [{1}] has new IsOn [{2}] state",
									oPanel.Name, y.OutputNumber, y.IsOn);
							}
							else
							{
								IxdalinIntrusionLogger.Logger.WarnFormat("OutputAddedEvent [{0}]: Output [{1}] already has IsOn [{2}] state",
									oPanel.Name, y.OutputNumber, y.IsOn);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("OutputAddedEvent [{0}]: Output [{1}] not found in configuration", oPanel.Name, y.OutputNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("OutputAddedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// OutputRemovedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<OutputRemovedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						IxdalinIntrusionLogger.Logger.DebugFormat("OutputRemovedEvent [{0}]: Output [{1}] was removed from the panel", oPanel.Name, y.OutputNumber);

						string strCondition = "PanelID = ? AND OutputNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.OutputNumber, true };
						var oOutput = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionOutput), strCondition, arrValues) as IxdalinIntrusionOutput;
						if (oOutput != null)
						{
							// A removed output is disabled and forced off. Its journal entry uses
							// the Unknown resource text instead of On or Off.
							oOutput.Enabled = false;
							oOutput.IsOn = false;

							PersistAnObject(oOutput);
							if (!oOutput.MaintenanceMode)
							{
								IxdalinIntrusionAlarmJournalLog(oOutput, ObjectProperties.Resources.STR_OUTPUT, oOutput.Name, ObjectProperties.Resources.Unknown, 
									oPanel.Name, (int)oOutput.MonitorState);
							};
							IxdalinIntrusionLogger.Logger.InfoFormat("OutputRemovedEvent [{0}]: Output [{1}] is disabled for now", oPanel.Name, y.OutputNumber);
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("OutputAddedEvent [{0}]: Output [{1}] not found in configuration", oPanel.Name, y.OutputNumber);
						}
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("OutputAddedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// DoorAddedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<DoorAddedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						string strCondition = "PanelID = ? AND DoorNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.DoorNumber, true };
						var oDoor = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionDoor), strCondition, arrValues) as IxdalinIntrusionDoor;
						if (oDoor != null)
						{
							// The first door report sets the mode directly, with no journal entry.
							oDoor.DoorMode = y.DoorMode;

							PersistAnObject(oDoor);
							IxdalinIntrusionLogger.Logger.DebugFormat("DoorAddedEvent [{0}]: Door [{1}] in Mode [{2}]",
								oPanel.Name, y.DoorNumber, y.DoorMode);
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("DoorAddedEvent [{0}]: Door [{1}] not found in configuration", oPanel.Name, y.DoorNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("DoorAddedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// DoorStateChangedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<DoorStateChangedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						string strCondition = "PanelID = ? AND DoorNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.DoorNumber, true };
						var oDoor = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionDoor), strCondition, arrValues) as IxdalinIntrusionDoor;
						if (oDoor != null)
						{
							// Modes are compared as enum values. Only a change is persisted and
							// journaled with the new mode's name.
							if (oDoor.DoorMode != y.NewDoorMode)
							{
								oDoor.DoorMode = y.NewDoorMode;

								PersistAnObject(oDoor);
								if (!oDoor.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oDoor, ObjectProperties.Resources.STR_DOOR, oDoor.Name, oDoor.DoorMode.ToString(), 
										oPanel.Name, (int)oDoor.MonitorState);
								};
								IxdalinIntrusionLogger.Logger.DebugFormat("DoorStateChangedEvent [{0}]: Door [{1}] has new Mode [{2}]",
									oPanel.Name, y.DoorNumber, y.NewDoorMode);
							}
							else
							{
								IxdalinIntrusionLogger.Logger.WarnFormat("DoorStateChangedEvent [{0}]: Door [{1}] already has Mode [{2}]",
									oPanel.Name, y.DoorNumber, y.NewDoorMode);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("DoorStateChangedEvent [{0}]: Door [{1}] not found in configuration", oPanel.Name, y.DoorNumber);
						}
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("DoorStateChangedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));

				// DoorRemovedEvent
				lstSubscriptions.Add(m_oSessionManager.MessageBus.GetEvent<DoorRemovedEvent>().Where(x => x.SessionId == nSessionID).Subscribe(y =>
				{
					var oPanel = ClientServerConnection.Instance.FindObject(oKey) as IxdalinIntrusionPanel;
					if (oPanel != null && oPanel.Enabled)
					{
						IxdalinIntrusionLogger.Logger.DebugFormat("DoorRemovedEvent [{0}]: Door [{1}] was removed from the panel", oPanel.Name, y.DoorNumber);

						string strCondition = "PanelID = ? AND DoorNumber = ? AND Enabled = ?";
						object[] arrValues = { oPanel.ObjectID, y.DoorNumber, true };
						var oDoor = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionDoor), strCondition, arrValues) as IxdalinIntrusionDoor;
						if (oDoor != null)
						{
							// A removed door is disabled and set to Unknown mode. This matches
							// what ResetAllEntityStates gives enabled doors, except that Enabled
							// is also cleared here.
							oDoor.Enabled = false;
							oDoor.DoorMode = DoorModes.Unknown;

							PersistAnObject(oDoor);
							if (!oDoor.MaintenanceMode)
							{
								IxdalinIntrusionAlarmJournalLog(oDoor, ObjectProperties.Resources.STR_DOOR, oDoor.Name, ObjectProperties.Resources.Unknown, 
									oPanel.Name, (int)oDoor.MonitorState);
							};
							IxdalinIntrusionLogger.Logger.InfoFormat("DoorRemovedEvent [{0}]: Door [{1}] is disabled for now", oPanel.Name, y.DoorNumber);
						}
						else
						{
							IxdalinIntrusionLogger.Logger.InfoFormat("DoorRemovedEvent [{0}]: Door [{1}] not found in configuration", oPanel.Name, y.DoorNumber);
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.ErrorFormat("DoorRemovedEvent: The Panel object for the session [{0}] was not found.", nSessionID);
					};
				}));
			}
			catch (Exception oException)
			{
				// Catches only failures while the subscriptions are being built. It logs them as
				// fatal, and no error is passed back to ConnectToPanel.
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			};
		}


		/// <summary>
		/// Saves an object through the shared client/server connection and never throws. A fault or
		/// an exception reported in the result is logged as an error, and a thrown exception is
		/// logged as fatal. Callers therefore cannot tell success from failure and carry on in both
		/// cases. oOperator is passed through unchanged, and no call in this class supplies it.
		/// </summary>
		private void PersistAnObject(object oToBePersist, object oOperator = null)
		{
			try
			{
				var oResult = ClientServerConnection.Instance.PersistObject(oToBePersist, oOperator);
				// The result can report a fault, an exception or both. The two checks are
				// independent, so both are logged when both are set.
				if (oResult.Fault != null)
				{
					IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]", oResult.Fault.FaultCode, oResult.Fault.Message);
				};
				if (oResult.Exception != null)
				{
					IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]", oResult.Exception.HResult, oResult.Exception.Message);
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			};
		}

		/// <summary>
		/// Recomputes the alarm type and alarm flags of every point in oCollection from an area's
		/// alarm list. For each point, alarms are scanned in list order for the first entry whose
		/// item type is Point and whose item number equals the point number. That entry's type name
		/// becomes the point's alarm type, and at most one flag is set. A point with no matching
		/// alarm gets the Normal name. Nothing is written for a point whose alarm type string is
		/// unchanged.
		/// </summary>
		private void ProcessAreaAlarmList(IDataServiceCollection oCollection, List<Alarm> lstAlarms, IxdalinIntrusionPanel oPanel)
		{
			try
			{
				// A null collection or list ends the call here. The exception is raised only to
				// reach the catch below, which logs it as fatal, so nothing propagates.
				if (oCollection == null || lstAlarms == null)
				{
					throw new ArgumentNullException("The collection of Area entities is invalid.");
				};

				// The collection is enumerated as data-service objects. Entries that are not
				// points are logged and skipped.
				foreach (DataServiceObject oObj in oCollection)
				{
					var oPoint = oObj as IxdalinIntrusionPoint;
					if (oPoint != null)
					{
						// Set Point Alarm Type to NORMAL
						var strAlarmType = PointStatuses.Normal.ToString();

						// The flags start false for every point.
						bool bBurglaryA = false;
						// At most one of these flags can become true for a point, because the
						// alarm scan stops at its first match.
						bool bBurglaryT = false;
						bool bBurglaryS = false;
						bool bFireA = false;
						bool bFireT = false;
						bool bGasA = false;
						bool bFireS = false;
						bool bPE = false;
						bool bGasS = false;
						bool bGasT = false;

						// Alarms belonging to areas or other item types are skipped. Null entries
						// are logged and skipped without ending the scan for this point.
						foreach (var oAlarm in lstAlarms)
						{
							if (oAlarm != null)
							{
								// Example: for point 5 with alarms [area alarm, point 5
								// FireTrouble, point 5 BurglaryAlarm], the first point-5 entry
								// wins. The point's alarm type becomes the FireTrouble name and
								// only bFireT is set, so the later BurglaryAlarm is ignored for
								// this event.
								if (oAlarm.ItemType == AlarmEventDetailTypes.Point && oAlarm.ItemNumber == oPoint.PointNumber)
								{
									strAlarmType = oAlarm.AlarmType.ToString();

									// Each flag drives the point property of the same alarm kind below.
									switch (oAlarm.AlarmType)
									{
										case AlarmTypes.BurglaryAlarm:
										{			
											bBurglaryA = true;

											break;
										};
										case AlarmTypes.BurglarySupervisory:
										{
											bBurglaryS = true;
											
											break;
										};
										case AlarmTypes.BurglaryTrouble:
										{			
											bBurglaryT = true;

											break;
										};
										case AlarmTypes.FireAlarm:
										{
											bFireA = true;
											
											break;
										};
										case AlarmTypes.FireSupervisory:
										{			
											bFireS = true;

											break;
										};
										case AlarmTypes.FireTrouble:
										{
											bFireT = true;
											
											break;
										};
										case AlarmTypes.GasAlarm:
										{			
											bGasA = true;
											
											break;
										};
										case AlarmTypes.GasSupervisory:
										{
											bGasS = true;
											
											break;
										};
										case AlarmTypes.GasTrouble:
										{
											bGasT = true;
											
											break;
										};
										case AlarmTypes.PersonalEmergency:
										{			
											bPE = true;

											break;
										};
									};

									// The first alarm of the point decides its alarm type
									break;
								}
							}
							else
							{
								IxdalinIntrusionLogger.Logger.Error("An Alarm object is NULL");

							}
						}

						// Need to check for changes in AlarmType property.
						if (oPoint.AlarmType != strAlarmType)
						{
							// All flag updates, the persist and the summary journal entry sit
							// inside this comparison. Example: after a reset the stored type is
							// the NONE name while the computed default is the Normal name. The
							// first pass after a reset therefore always writes every point once,
							// even when no alarm is active.
							IxdalinIntrusionLogger.Logger.DebugFormat(
								"Area [{0}]: Point [{1}] = AlarmType [{2} -> {3}]",
								oPoint.AreaNumber, oPoint.PointNumber, oPoint.AlarmType, strAlarmType);
							oPoint.AlarmType = strAlarmType;
							// The same ON/OFF edge rule as on areas. Because only one flag can be
							// true per point, a point that changes from one alarm type to another
							// gets an OFF entry for the old kind and an ON entry for the new kind.
							if (!oPoint.BurglaryAlarm && bBurglaryA)
							{
								oPoint.BurglaryAlarm = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Burglary Alarm status ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.BurglaryAlarm && !bBurglaryA)
							{
								oPoint.BurglaryAlarm = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Burglary Alarm status OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// Burglary Supervisory
							if (!oPoint.BurglarySupervisory && bBurglaryS)
							{
								oPoint.BurglarySupervisory = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Burglary Supervisory status ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.BurglarySupervisory && !bBurglaryS)
							{
								oPoint.BurglarySupervisory = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Burglary Supervisory status OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// Burglary Trouble
							if (!oPoint.BurglaryTrouble && bBurglaryT)
							{
								oPoint.BurglaryTrouble = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Burglary Trouble status ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.BurglaryTrouble && !bBurglaryT)
							{
								oPoint.BurglaryTrouble = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Burglary Trouble status OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// Fire Alarm
							if (!oPoint.FireAlarm && bFireA)
							{
								oPoint.FireAlarm = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Fire Alarm status ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.FireAlarm && !bFireA)
							{
								oPoint.FireAlarm = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Fire Alarm status OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// Fire Supervisory
							if (!oPoint.FireSupervisory && bFireS)
							{
								oPoint.FireSupervisory = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Fire Supervisory status ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.FireSupervisory && !bFireS)
							{
								oPoint.FireSupervisory = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Fire Supervisory status OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// Fire Trouble
							if (!oPoint.FireTrouble && bFireT)
							{
								oPoint.FireTrouble = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Fire Trouble status ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.FireTrouble && !bFireT)
							{
								oPoint.FireTrouble = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Fire Trouble status OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// Gas Alarm
							if (!oPoint.GasAlarm && bGasA)
							{
								oPoint.GasAlarm = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Gas Alarm status ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.GasAlarm && !bGasA)
							{
								oPoint.GasAlarm = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Gas Alarm status OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// Gas Supervisory
							if (!oPoint.GasSupervisory && bGasS)
							{
								oPoint.GasSupervisory = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Gas Supervisory status ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.GasSupervisory && !bGasS)
							{
								oPoint.GasSupervisory = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Gas Supervisory status OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// Gas Trouble
							if (!oPoint.GasTrouble && bGasT)
							{
								oPoint.GasTrouble = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Gas Trouble status ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.GasTrouble && !bGasT)
							{
								oPoint.GasTrouble = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Gas Trouble status OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// Personal Emergency
							if (!oPoint.PersonalEmergency && bPE)
							{
								oPoint.PersonalEmergency = true;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Personal Emergency is ON",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							}
							else
								if (oPoint.PersonalEmergency && !bPE)
							{
								oPoint.PersonalEmergency = false;
								if (!oPoint.MaintenanceMode)
								{
									IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, "Personal Emergency is OFF",
										oPanel.Name, (int)oPoint.MonitorState);
								};
							};

							// The point is persisted once per changed alarm type, after all flag
							// edges are applied.
							PersistAnObject(oPoint);
							// Besides the per-flag entries, one more journal entry records the new
							// alarm type string. A change to Normal is journaled this way too,
							// even though no flag ON entry accompanies it.
							if ((oPanel != null) && (!oPoint.MaintenanceMode))
							{
								IxdalinIntrusionAlarmJournalLog(oPoint, ObjectProperties.Resources.STR_POINT, oPoint.Name, oPoint.AlarmType,
								oPanel.Name, (int)oPoint.MonitorState);
							};
						};
					}
					else
					{
						IxdalinIntrusionLogger.Logger.Error("A Point object is NULL");
					}
				}
			}
			catch (Exception oException)
			{
				// Any failure, including the null-input case above, is logged as fatal. The
				// callers then go on, for example to persist the area.
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			};

		}

		#endregion

		#region Constructors
		/// <summary>
		/// Only the session map is created here. The session manager is created later, on the first
		/// panel connection.
		/// </summary>
		public IxdalinIntrusionObjectProcessor()
		{
			m_dicSessions = new Dictionary<ObjectKey, int>();
		}
		#endregion 

		#region Public Methods
		/// <summary>
		/// Registers store callbacks for panel creation, deletion and selected property changes,
		/// and CommandID changes on areas, points, doors and outputs. It then connects every
		/// enabled panel that is not in maintenance mode. The callbacks are registered before any
		/// connection starts, so a panel added or changed while the startup connections run still
		/// reaches its handler. Any failure is logged as fatal and ends the startup loop at that
		/// point.
		/// </summary>
		internal void StartMonitoring()
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				// Monitor the IxdalinIntrusionPanel entity changes for new created objects
				ClientServerConnection.Instance.RegisterTypeClientCallback(
					typeof(ObjectCreatedEventArgs),									// Type of the event!
					new string[]
					{
						typeof(IxdalinIntrusionPanel).FullName,
					},																// Entity Panel
					new EventHandler(PanelObjectCreated),							// Event handler function
					NotificationReturn.Successful);

				// Monitor the IxdalinIntrusionPanel entity changes when objects are being deleted
				ClientServerConnection.Instance.RegisterTypeClientCallback(
					typeof(ObjectDeletingEventArgs),								// Type of the event!
					new string[]
					{
						typeof(IxdalinIntrusionPanel).FullName,
					},																// Entity Panel
					new EventHandler(PanelObjectDeleting));							// Event handler function

				// Monitor the IxdalinIntrusionPanel entity changes for existing modified objects, their specific properties - Port, IP, and Password
				ClientServerConnection.Instance.RegisterTypeClientCallback(
					typeof(ObjectChangedEventArgs),									// Type of the event!
					new string[]
					{
						typeof(IxdalinIntrusionPanel).FullName							// Entity Panel
					}, 						
					new EventHandler(PanelObjectChanged),							// Event handler function
					NotificationReturn.Successful,
					new List<string[]>()
					{
						new string[]
						{
							"Enabled",
							"IpAddress",
							"Port",
							"Password", 
							"Type",
							"CommandID",
						},
					});

				// Monitor the IxdalinIntrusionArea entity changes for existing modified object
				ClientServerConnection.Instance.RegisterTypeClientCallback(
					typeof(ObjectChangedEventArgs),									// Type of the event!
					new string[]
					{
						typeof(IxdalinIntrusionArea).FullName								// Entity Area
					}, 
					new EventHandler(AreaObjectChanged),							// Event handler function
					NotificationReturn.Successful,
					new List<string[]>()
					{
						new string[]
						{
							"CommandID"
						},
					});

				// Monitor the IxdalinIntrusionPoint entity changes for existing modified object
				ClientServerConnection.Instance.RegisterTypeClientCallback(
					typeof(ObjectChangedEventArgs),									// Type of the event!
					new string[]
					{
						typeof(IxdalinIntrusionPoint).FullName							// Entity Point
					}, 
					new EventHandler(PointObjectChanged),							// Event handler function
					NotificationReturn.Successful,
					new List<string[]>()
					{
						new string[]
						{
							"CommandID",
						},
					});

				// Monitor the IxdalinIntrusionDoor entity changes for existing modified object
				ClientServerConnection.Instance.RegisterTypeClientCallback(
					typeof(ObjectChangedEventArgs),									// Type of the event!
					new string[]
					{
						typeof(IxdalinIntrusionDoor).FullName							// Entity Door
					},
					new EventHandler(DoorObjectChanged),							// Event handler function
					NotificationReturn.Successful,
					new List<string[]>()
					{
						new string[]
						{
							"CommandID",
						},
					});

				// Monitor the IxdalinIntrusionOutput entity changes for existing modified object
				ClientServerConnection.Instance.RegisterTypeClientCallback(
					typeof(ObjectChangedEventArgs),									// Type of the event!
					new string[]
					{
						typeof(IxdalinIntrusionOutput).FullName							// Entity Output
					},
					new EventHandler(OutputObjectChanged),							// Event handler function
					NotificationReturn.Successful,
					new List<string[]>()
					{
						new string[]
						{
							"CommandID",
						},
					});

				// Retrieve all Enabled instances of the IxdalinIntrusionPanel entity and instantiate connections to the real panels
				string strCondition = "Enabled = ?";
				// The single positional value fills the one question mark in "Enabled = ?", so
				// only enabled panels are returned.
				object[] arrValues = { true };
				// A collection that cannot be cast, or an empty one, both produce the same warning
				// and no connections.
				var oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPanel), strCondition, arrValues) as DataServiceCollection;
				if (oCollection == null || oCollection.Count == 0)
				{
					IxdalinIntrusionLogger.Logger.Warn("No Ixdalin Intrusion panels found");
				}
				else
				{
					foreach (DataServiceObject oObj in oCollection)
					{
						var oPanel = oObj as IxdalinIntrusionPanel;
						{
							// Panels in maintenance mode are skipped at startup. They are
							// connected later only through a create or property-change callback,
							// and those callbacks do not check maintenance mode.
							if (!oPanel.MaintenanceMode)
							{
								ConnectToPanel(oPanel);
							};
						};
					};
				}
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Shuts everything down in two passes. First every enabled panel is disconnected through
		/// DisconnectFromPanel, which also resets its entity states. Then any session still left in
		/// the map, for example one belonging to a panel that was disabled while its session
		/// existed, is disconnected, destroyed and unsubscribed directly. The manager reference is
		/// dropped at the end, and the next ConnectToPanel creates a new one.
		/// </summary>
		internal void StopMonitoring()
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				// Null condition and values select every panel, enabled or not. Only enabled ones
				// are disconnected in the loop.
				var oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPanel), null, null) as DataServiceCollection;
				if (oCollection != null)
				{
					foreach (DataServiceObject oObj in oCollection)
					{
						var oPanel = oObj as IxdalinIntrusionPanel;
						if (oPanel != null && oPanel.Enabled)
						{
							DisconnectFromPanel(oPanel);
						};
					}

					// The collection is disposed here because it is not used again in this method.
					oCollection.Dispose();
					oCollection = null;
				};

				// DisconnectFromPanel may already have set the manager to null after removing the
				// last session. In that case this pass is skipped, which is correct because the
				// map is then empty.
				if (m_oSessionManager != null)
				{
					// Disconnect sessions and destroy them
					foreach (var pair in m_dicSessions)
					{
						IxdalinIntrusionLogger.Logger.InfoFormat("Disconnecting session [{0}] ...", pair.Value);
						// Sessions cleaned up here are not reset in the store, unlike sessions
						// closed through DisconnectFromPanel.
						m_oSessionManager.DisconnectSession(pair.Value);
						m_oSessionManager.DestroySession(pair.Value);
						UnsubscribeFromMessageBusEvents(pair.Value);
					};
					// The map is cleared after the loop, because removing entries during foreach
					// would break the enumeration.
					m_dicSessions.Clear();

					m_oSessionManager = null;
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}


		/// <summary>
		/// Resets the panel's stored states and makes sure a session exists for it. If that session
		/// is not connected, it subscribes to bus events and starts an automation connection. The
		/// method is async void, so callers return at the first await and never see its outcome.
		/// Failures before or after the await, including an unknown panel Type, are caught and
		/// logged here. Results of the connection arrive later through the SessionConnected,
		/// SessionConnectFailed and Reconnecting handlers.
		/// </summary>
		private async void ConnectToPanel(IxdalinIntrusionPanel oPanel)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				if (oPanel == null)
				{
					throw new ArgumentNullException("The Panel object is NULL");
				};

				// The reset runs even when the panel already has a connected session. All children
				// and the panel fields go back to neutral values until the next bus events refill
				// them.
				ResetAllEntityStates(oPanel);

				// The manager is shared by all panels and is created on the first connection after
				// startup or after the last disconnect.
				if (m_oSessionManager == null)
				{
					// Create the new Session Manager
					m_oSessionManager = new SessionManager(new TransportProviderFactory(), new AesCrypto());
					if (m_oSessionManager == null)
					{
						throw new NullReferenceException("Failed to create a new Session Manager.");
					};

					IxdalinIntrusionLogger.Logger.InfoFormat("The new Session Manager has been successfully created");
				};

				// Create new EasyConnect session - this method registers an SDK Session ID with Panel Object ID
				if (!m_dicSessions.ContainsKey(oPanel.ObjectKey))
				{
					// Enum.Parse requires the panel's Type string to match a ProductIds name
					// exactly, case-sensitively. Any other value throws, and the method ends in
					// its catch without creating a session, so no session ID is added to the map.
					var sdkProfile = new SdkProfile()
					{
						ProductId = (Ixdalin.Core.Enumerations.ProductIds)Enum.Parse(typeof(Ixdalin.Core.Enumerations.ProductIds), oPanel.Type)		// Panel has ProductId value, which is compatible with the value from the stream.
						,
						Mode2ConnectionUser = Ixdalin.Core.Enumerations.Mode2ConnectionUsers.Automation
						,
						PanelIpAddress = oPanel.IpAddress																							// Taken from the configuration data for the given panel
						,
						PanelPort = oPanel.Port																										// Taken from the configuration data for the given panel
						,
						ConnectionPasscode = "<connection-passcode>"
					};

					// The session ID is stored against the panel's object key only after
					// InitializeSession returns. A throw here leaves the map unchanged.
					var nSessionID = m_oSessionManager.InitializeSession(sdkProfile);
					m_dicSessions.Add(oPanel.ObjectKey, nSessionID);
					IxdalinIntrusionLogger.Logger.InfoFormat("Created a new Session ID [{0}] for Panel [IP = {1}].", nSessionID, oPanel.IpAddress);
				}
				else
				{
					IxdalinIntrusionLogger.Logger.WarnFormat("The Panel [Name = {0}, IP = {1}] is already connected.", oPanel.Name, oPanel.IpAddress);
				}

				// By this point the key is present, either added just above or left from an
				// earlier call.
				var iSessionId = m_dicSessions[oPanel.ObjectKey];

				// Subscriptions are registered only when the session is not connected. Each pass
				// through here replaces the session's handlers with a new set.
				if (!m_oSessionManager.IsSessionConnected(iSessionId))
				{
					// Redefine SDK Message Bus event handlers
					SubscribeForMessageBusEvents(iSessionId, oPanel.ObjectKey);

					// Connection, area, door, output and point information is requested with a
					// 15-second interval and 60-second metadata retrieval.
					var lstRequestedEvents = new List<RequestedEvent>
					{
						new RequestedEvent {PanelEvent = PanelEvents.Connection, IntervalInSeconds = 15, MetadataRetrievalSeconds = 60},
						new RequestedEvent {PanelEvent = PanelEvents.AreaInfo, IntervalInSeconds = 15, MetadataRetrievalSeconds = 60},
						new RequestedEvent {PanelEvent = PanelEvents.DoorInfo, IntervalInSeconds = 15, MetadataRetrievalSeconds = 60},
						new RequestedEvent {PanelEvent = PanelEvents.OutputInfo, IntervalInSeconds = 15, MetadataRetrievalSeconds = 60},
						new RequestedEvent {PanelEvent = PanelEvents.PointState, IntervalInSeconds = 15, MetadataRetrievalSeconds = 60}
					};

					// The Connecting state is set on this panel instance without a persist here.
					// The stored value changes when a later handler persists the panel.
					oPanel.ConnectionState = PanelConnectionState.Connecting.ToString();
					IxdalinIntrusionLogger.Logger.InfoFormat("Connecting to a panel [{0}]...", oPanel.Name);
					// The boolean argument is passed as true. The meaning of that argument belongs
					// to the SDK and is not decided here.
					await m_oSessionManager.ConnectAutomationSession(iSessionId, lstRequestedEvents, true);
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Closes and forgets a panel's session if one exists, then resets the panel and its
		/// enabled children in the store. The reset runs even when there was no session, so it can
		/// also clean up a panel whose connection never got started. A null panel ends in the catch
		/// with a fatal log.
		/// </summary>
		private void DisconnectFromPanel(IxdalinIntrusionPanel oPanel)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				if (oPanel == null)
				{
					throw new ArgumentNullException("The Panel object is NULL");
				};

				if ((m_oSessionManager != null) && m_dicSessions.ContainsKey(oPanel.ObjectKey))
				{
					// The order is disconnect, then destroy, then remove the map entry, then
					// unsubscribe. The map entry and the subscriptions are kept while the SDK
					// calls run, so the handlers can still find the panel by key.
					var iSessionId = m_dicSessions[oPanel.ObjectKey];
					IxdalinIntrusionLogger.Logger.InfoFormat("Disconnecting session [{0}]...", iSessionId);
					m_oSessionManager.DisconnectSession(iSessionId);

					m_oSessionManager.DestroySession(iSessionId);
					m_dicSessions.Remove(oPanel.ObjectKey);
					UnsubscribeFromMessageBusEvents(iSessionId);

					// If everything is disconnected and no more sessions available - release the Session Manager object
					if (m_dicSessions.Count == 0)
					{
						// Dropping the manager when no sessions remain means the next
						// ConnectToPanel builds a new one.
						m_oSessionManager = null;
						IxdalinIntrusionLogger.Logger.InfoFormat("The Session Manager has been successfully released");
					}
				};

				// The reset uses this panel instance. Fields written by bus handlers on the
				// store's copy may be overwritten by this persist.
				ResetAllEntityStates(oPanel);
				IxdalinIntrusionLogger.Logger.InfoFormat("The panel [{0}] statuses have been reset.", oPanel.Name);
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Puts every enabled area, point, door and output of a panel, and the panel itself, into a
		/// neutral disconnected state, and persists each one. Every CommandID is set to None, so a
		/// command left pending is dropped instead of being run on the next change. Disabled
		/// children are left untouched, because each query requires Enabled = true. A null panel
		/// returns before any work, and other failures are logged as fatal.
		/// </summary>
		private void ResetAllEntityStates(IxdalinIntrusionPanel oPanel)
		{
			if (oPanel == null)
			{
				return;
			};
			try
			{
				string strCondition;
				object[] arrValues;

				IDataServiceCollection oCollection;

				// The NONE name of the alarm-type enum is reused as the neutral text for every
				// string-typed state, including battery, power, event log and firmware.
				string strNone = AlarmTypes.NONE.ToString();

				// Areas
				strCondition = "PanelID = ? AND Enabled = ?";
				arrValues = new object[] { oPanel.ObjectID, true };
				oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionArea), strCondition, arrValues) as IDataServiceCollection;
				if (oCollection != null)
				{
					foreach (var oObj in oCollection)
					{
						var oArea = oObj as IxdalinIntrusionArea;
						if (oArea != null)
						{
							// int.MinValue differs from any real alarm count, so the first
							// AreaAlarmStateEvent after a reset always updates the count.
							oArea.AlarmCount = int.MinValue;
							oArea.ArmState = AreaArmingStates.Unknown;
							oArea.IsReadyToArm = false;
							oArea.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
							PersistAnObject(oArea);
						};
					};
					oCollection.Dispose();
					oCollection = null;
				};

				// Points
				strCondition = "PanelID = ? AND Enabled = ?";
				arrValues = new object[] { oPanel.ObjectID, true };
				oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPoint), strCondition, arrValues) as IDataServiceCollection;
				if (oCollection != null)
				{
					foreach (var oObj in oCollection)
					{
						var oPoint = oObj as IxdalinIntrusionPoint;
						if (oPoint != null)
						{
							// The ND status, fault-checking state and NONE alarm type match what
							// PointRemovedEvent sets, except for the alarm type text. The NONE
							// name makes the next alarm pass treat every point as changed.
							oPoint.PointState = PointStatuses.ND;
							oPoint.PointFaultState = PointFaultStates.PointFaultChecking;
							oPoint.AlarmType = strNone;
							oPoint.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
							PersistAnObject(oPoint);
						};
					};
					oCollection.Dispose();
					oCollection = null;
				};

				// Doors
				strCondition = "PanelID = ? AND Enabled = ?";
				arrValues = new object[] { oPanel.ObjectID, true };
				oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionDoor), strCondition, arrValues) as IDataServiceCollection;
				if (oCollection != null)
				{
					foreach (var oObj in oCollection)
					{
						var oDoor = oObj as IxdalinIntrusionDoor;
						if (oDoor != null)
						{
							// Doors get the Unknown mode, so the first DoorStateChangedEvent for
							// any other mode is journaled as a change.
							oDoor.DoorMode = DoorModes.Unknown;
							oDoor.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
							PersistAnObject(oDoor);
						};
					};
					oCollection.Dispose();
					oCollection = null;
				};

				// Outputs
				strCondition = "PanelID = ? AND Enabled = ?";
				arrValues = new object[] { oPanel.ObjectID, true };
				oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionOutput), strCondition, arrValues) as IDataServiceCollection;
				if (oCollection != null)
				{
					foreach (var oObj in oCollection)
					{
						var oOutput = oObj as IxdalinIntrusionOutput;
						if (oOutput != null)
						{
							// Outputs are set off. A DoorAdded-style first report from
							// OutputAddedEvent then sets the real value without a journal entry.
							oOutput.IsOn = false;
							oOutput.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
							PersistAnObject(oOutput);
						};
					};
					oCollection.Dispose();
					oCollection = null;
				};

				// The panel itself is persisted last, after all of its children.
				oPanel.BatteryState = strNone;
				oPanel.PowerState = strNone;
				oPanel.ConnectionState = PanelConnectionState.Disconnected.ToString();
				oPanel.EventLogState = strNone;
				oPanel.FirmwareVersion = strNone;
				oPanel.OnlineStatus = OnlineStatus.Offline;
				oPanel.CommandID = (int)IxdalinIntrusionPanelCommandType.None;

				PersistAnObject(oPanel);
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			};
		}


		#endregion

		#region Event Processing
		/// <summary>
		/// Connects a newly created panel when it is enabled. Maintenance mode is not checked here,
		/// unlike in StartMonitoring. The store passes the new object as the sender.
		/// </summary>
		private void PanelObjectCreated(object oSender, EventArgs oArgs)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				var oPanel = oSender as IxdalinIntrusionPanel;
				if (oPanel == null)
				{
					throw new ArgumentNullException("The new Panel object is NULL");
				};

				IxdalinIntrusionLogger.Logger.InfoFormat("The Panel [{0}] has been added into the system. Enabled = [{1}]", oPanel.Name, oPanel.Enabled);

				// A disabled new panel is only logged. It is connected later when its Enabled
				// property changes to true.
				if (oPanel.Enabled)
				{
					ConnectToPanel(oPanel);
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Disconnects a panel before it is removed from the store.
		/// </summary>
		private void PanelObjectDeleting(object oSender, EventArgs oArgs)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				// For deletion the sender is the object key, not the panel. The panel is therefore
				// fetched from the store, which must still hold it at this point.
				var oPanel = ClientServerConnection.Instance.FindObject(oSender as ObjectKey) as IxdalinIntrusionPanel;
				if (oPanel == null)
				{
					throw new ArgumentNullException("The Panel object is NULL");
				};

				IxdalinIntrusionLogger.Logger.InfoFormat("The Panel [{0}] is going to be deleted from the system", oPanel.Name);

				// A panel that is not enabled is assumed to have no session and is not
				// disconnected. Its session, if any, is left for StopMonitoring.
				if (oPanel.Enabled)
				{
					DisconnectFromPanel(oPanel);
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Handles panel property changes in two groups. A CommandID change is run as a panel
		/// command and then reset to None. Connection-related properties (Enabled, IpAddress, Port,
		/// Password, Type) cause at most one disconnect/reconnect per notification. Properties the
		/// callback was not registered for fall to the default branch and are only logged.
		/// </summary>
		private void PanelObjectChanged(object oSender, EventArgs oArgs)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				var oPanel = oSender as IxdalinIntrusionPanel;
				if (oPanel == null)
				{
					throw new ArgumentNullException("The Panel object is NULL");
				};

				var oOArgs = oArgs as ObjectChangedEventArgs;
				// Non-matching event args raise an exception so that the catch logs the problem as
				// fatal. No changes are processed in that case.
				if (!(oArgs is ObjectChangedEventArgs))
				{
					throw new ArgumentNullException("The ObjectChangedEventArgs object is NULL");
				};

				// Walk through the list of changed parameters and decide how to handle it
				var bReconnectPending = true;

				// Changes are processed in the order they arrive. A CommandID change listed before
				// a connection change runs on the old session, before the reconnect.
				foreach (var oChange in oOArgs.ChangedProperties)
				{
					if (oChange != null)
					{
						switch (oChange.Property)
						{
							case "CommandID":
							{
								// The old and new values are cast to the command enum. The store
								// must therefore deliver them as that enum type, or the cast
								// throws and the catch ends the whole loop.
								var eOldValue = (IxdalinIntrusionPanelCommandType)oChange.OldValue;
								var eNewValue = (IxdalinIntrusionPanelCommandType)oChange.NewValue;

								IxdalinIntrusionLogger.Logger.InfoFormat("The Panel [{0}] has been changed: CommandID [{1}] -> [{2}]", oPanel.Name, eOldValue, eNewValue);

								// A change back to None is skipped, which covers the reset written
								// just below if it comes back as a change notification.
								if (eNewValue != IxdalinIntrusionPanelCommandType.None)
								{
									if (oPanel.Enabled)
									{
										if (m_dicSessions.ContainsKey(oPanel.ObjectKey))
										{
											ExecuteCommand(m_dicSessions[oPanel.ObjectKey], eNewValue);
										};
									};

									// Reset command
									oPanel.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
									// The reset is persisted even when the command was not sent
									// because the panel is disabled or has no session. The request
									// is dropped, not queued.
									PersistAnObject(oPanel);
								};
							}
							break;

							case "Enabled":
							case "IpAddress":
							case "Port":
							case "Password":
							case "Type":
							{
								// Only Password values are masked as *** in the log. All other
								// properties log their old and new values.
								var bSecret = oChange.Property == "Password";
								IxdalinIntrusionLogger.Logger.InfoFormat("Property [{1}] of the Panel [{0}] has been changed from value [{2}] to [{3}]",
									oPanel.Name, oChange.Property,
									bSecret ? "***" : Convert.ToString(oChange.OldValue),
									bSecret ? "***" : Convert.ToString(oChange.NewValue));

								// Example: one notification with both IpAddress and Port changed
								// logs both, but only the first one triggers a disconnect and
								// reconnect. The second sees bReconnectPending already false and
								// skips it.
								if (!bReconnectPending)
								{
									continue;
								};

								// Disconnecting also resets the panel and its children. A panel
								// that was just disabled ends in a neutral state and stays
								// disconnected.
								if (m_dicSessions.ContainsKey(oPanel.ObjectKey))
								{
									DisconnectFromPanel(oPanel);
								};

								// The reconnect reads the panel's current values, so it uses every
								// new property from this notification, not only the one being
								// processed.
								if (oPanel.Enabled)
								{
									ConnectToPanel(oPanel);
								};
								bReconnectPending = false;
							}
							break;

							// Reached only by property names that the change callback passes
							// without registering them. The registration filter in StartMonitoring
							// lists exactly the six names handled above.
							default:
							{
								IxdalinIntrusionLogger.Logger.InfoFormat("The property [{0}] change is not supported", oChange.Property);
							}
							break;
						};
					};
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Runs area commands when an area's CommandID changes. The area number is sent as the
		/// command parameter on the owning panel's session. The command is sent only when the area
		/// is enabled and its panel has a session. The CommandID is reset to None and persisted in
		/// all other cases too.
		/// </summary>
		private void AreaObjectChanged(object oSender, EventArgs oArgs)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				var oArea = oSender as IxdalinIntrusionArea;
				if (oArea == null)
				{
					throw new ArgumentNullException("The Area object is NULL");
				};

				var oOArgs = oArgs as ObjectChangedEventArgs;
				if (!(oArgs is ObjectChangedEventArgs))
				{
					throw new ArgumentNullException("The ObjectChangedEventArgs object is NULL");
				};

				// The owning panel is found through the area's PanelID. Without it the session
				// cannot be found, so an exception is raised and logged as fatal, and the
				// CommandID is not reset.
				var oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), oArea.PanelID) as IxdalinIntrusionPanel;
				if (oPanel == null)
				{
					throw new NullReferenceException(string.Format("The Panel object for the Area [{0}] was not found.", oArea.Name));
				};
				// The session lookup is done once, before the loop, so every change in this
				// notification uses the same session ID.
				var bSession = m_dicSessions.TryGetValue(oPanel.ObjectKey, out var iSessionId);

				// Walk through the list of changed parameters and decide how to handle it
				foreach (var oChange in oOArgs.ChangedProperties)
				{
					if (oChange != null)
					{
						if (oChange.Property == "CommandID")
						{
							var eOldValue = (IxdalinIntrusionPanelCommandType)oChange.OldValue;
							var eNewValue = (IxdalinIntrusionPanelCommandType)oChange.NewValue;
							IxdalinIntrusionLogger.Logger.InfoFormat("The Area [{0}] has been changed: CommandID [{1}] -> [{2}]", oArea.Name, eOldValue, eNewValue);
							
							if (eNewValue != IxdalinIntrusionPanelCommandType.None)
							{
								// Neither the panel's Enabled flag nor its connection state is
								// checked here. A session that exists but is not connected still
								// receives the command.
								if (oArea.Enabled && bSession)
								{
									ExecuteCommand(iSessionId, eNewValue, oArea.AreaNumber);
								};

								// Reset command
								oArea.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
								// Persisting the reset makes the next command request a real
								// change from None, even if it repeats the previous command.
								PersistAnObject(oArea);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.DebugFormat("The property [{0}] change is not supported", oChange.Property);
						};
					};
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Same flow as the area handler, using the point number as the command parameter. Only the
		/// bypass and unbypass commands in ExecuteCommand use a point number. Any other command
		/// value set on a point is still sent with the point number as its parameter.
		/// </summary>
		private void PointObjectChanged(object oSender, EventArgs oArgs)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				var oPoint = oSender as IxdalinIntrusionPoint;
				if (oPoint == null)
				{
					throw new ArgumentNullException("The Point object is NULL");
				};

				var oOArgs = oArgs as ObjectChangedEventArgs;
				if (!(oArgs is ObjectChangedEventArgs))
				{
					throw new ArgumentNullException("The ObjectChangedEventArgs object is NULL");
				};

				var oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), oPoint.PanelID) as IxdalinIntrusionPanel;
				if (oPanel == null)
				{
					throw new NullReferenceException(string.Format("The Panel object for the Point [{0}] was not found.", oPoint.Name));
				};
				var bSession = m_dicSessions.TryGetValue(oPanel.ObjectKey, out var iSessionId);

				// Walk through the list of changed parameters and decide how to handle it
				foreach (var oChange in oOArgs.ChangedProperties)
				{
					if (oChange != null)
					{
						if (oChange.Property == "CommandID")
						{
							var eOldValue = (IxdalinIntrusionPanelCommandType)oChange.OldValue;
							var eNewValue = (IxdalinIntrusionPanelCommandType)oChange.NewValue;
							IxdalinIntrusionLogger.Logger.InfoFormat("The Point [{0}] has been changed: CommandID [{1}] -> [{2}]", oPoint.Name, eOldValue, eNewValue);
							
							if (eNewValue != IxdalinIntrusionPanelCommandType.None)
							{
								if (oPoint.Enabled && bSession)
								{
									ExecuteCommand(iSessionId, eNewValue, oPoint.PointNumber);
								};

								// Reset command
								oPoint.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
								PersistAnObject(oPoint);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.DebugFormat("The property [{0}] change is not supported", oChange.Property);
						};
					};
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Same flow as the area handler, using the door number as the parameter for the door-mode
		/// commands in ExecuteCommand.
		/// </summary>
		private void DoorObjectChanged(object oSender, EventArgs oArgs)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				var oDoor = oSender as IxdalinIntrusionDoor;
				if (oDoor == null)
				{
					throw new ArgumentNullException("The Door object is NULL");
				};

				var oOArgs = oArgs as ObjectChangedEventArgs;
				if (!(oArgs is ObjectChangedEventArgs))
				{
					throw new ArgumentNullException("The ObjectChangedEventArgs object is NULL");
				};

				var oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), oDoor.PanelID) as IxdalinIntrusionPanel;
				if (oPanel == null)
				{
					throw new NullReferenceException(string.Format("The Panel object for the Door [{0}] was not found.", oDoor.Name));
				};
				var bSession = m_dicSessions.TryGetValue(oPanel.ObjectKey, out var iSessionId);

				// Walk through the list of changed parameters and decide how to handle it
				foreach (var oChange in oOArgs.ChangedProperties)
				{
					if (oChange != null)
					{
						if (oChange.Property == "CommandID")
						{
							var eOldValue = (IxdalinIntrusionPanelCommandType)oChange.OldValue;
							var eNewValue = (IxdalinIntrusionPanelCommandType)oChange.NewValue;
							IxdalinIntrusionLogger.Logger.InfoFormat("The Door [{0}] has been changed: CommandID [{1}] -> [{2}]", oDoor.Name, eOldValue, eNewValue);
							
							if (eNewValue != IxdalinIntrusionPanelCommandType.None)
							{
								if (oDoor.Enabled && bSession)
								{
									ExecuteCommand(iSessionId, eNewValue, oDoor.DoorNumber);
								};

								// Reset command
								oDoor.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
								PersistAnObject(oDoor);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.DebugFormat("The property [{0}] change is not supported", oChange.Property);
						};
					};
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Same flow as the area handler, using the output number as the parameter for the output
		/// on/off commands in ExecuteCommand.
		/// </summary>
		private void OutputObjectChanged(object oSender, EventArgs oArgs)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				var oOutput = oSender as IxdalinIntrusionOutput;
				if (oOutput == null)
				{
					throw new ArgumentNullException("The Output object is NULL");
				};

				var oOArgs = oArgs as ObjectChangedEventArgs;
				if (!(oArgs is ObjectChangedEventArgs))
				{
					throw new ArgumentNullException("The ObjectChangedEventArgs object is NULL");
				};

				var oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), oOutput.PanelID) as IxdalinIntrusionPanel;
				if (oPanel == null)
				{
					throw new NullReferenceException(string.Format("The Panel object for the Output [{0}] was not found.", oOutput.Name));
				};
				var bSession = m_dicSessions.TryGetValue(oPanel.ObjectKey, out var iSessionId);

				// Walk through the list of changed parameters and decide how to handle it
				foreach (var oChange in oOArgs.ChangedProperties)
				{
					if (oChange != null)
					{
						if (oChange.Property == "CommandID")
						{
							var eOldValue = (IxdalinIntrusionPanelCommandType)oChange.OldValue;
							var eNewValue = (IxdalinIntrusionPanelCommandType)oChange.NewValue;
							IxdalinIntrusionLogger.Logger.InfoFormat("The Output [{0}] has been changed: CommandID [{1}] -> [{2}]", oOutput.Name, eOldValue, eNewValue);
							
							if (eNewValue != IxdalinIntrusionPanelCommandType.None)
							{
								if (oOutput.Enabled && bSession)
								{
									ExecuteCommand(iSessionId, eNewValue, oOutput.OutputNumber);
								};

								// Reset command
								oOutput.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
								PersistAnObject(oOutput);
							};
						}
						else
						{
							IxdalinIntrusionLogger.Logger.DebugFormat("The property [{0}] change is not supported", oChange.Property);
						};
					};
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Turns one command value into an SDK command published on the session manager's bus for
		/// nSessionID. nParameter is the area, point, door or output number chosen by the caller,
		/// and stays 0 for the panel-level time sync. No call in this class passes bForceIt, so the
		/// arm commands receive false. Unknown values are logged as warnings. A null session
		/// manager or publish failure is logged as fatal.
		/// </summary>
		private void ExecuteCommand(int nSessionID, IxdalinIntrusionPanelCommandType eCommand, int nParameter = 0, bool bForceIt = false)
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(
				CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				IxdalinIntrusionLogger.Logger.InfoFormat("Executing command [{0}] with parameter [{2}] for session [{1}]", eCommand, nSessionID, nParameter);

				// The SDK command is chosen only from the command value. Nothing checks that
				// nParameter refers to the right kind of entity.
				switch (eCommand)
				{
					case IxdalinIntrusionPanelCommandType.SyncPanelTime:
						{
							m_oSessionManager.MessageBus.Publish(new SyncPanelTimeCommand(nSessionID));
						}
						break;
					// Two command values share one case and both publish the same arm-away
					// command. The forced variants below pair up the same way.
					case IxdalinIntrusionPanelCommandType.AllOnDelayArea:
					case IxdalinIntrusionPanelCommandType.ArmAwayArea:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> {nParameter},
								AreaCommands.ArmAway,
								bForceIt));

						};
						break;

					case IxdalinIntrusionPanelCommandType.PartOnDelayArea:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.ArmStay,
								bForceIt));

						};
						break;

					case IxdalinIntrusionPanelCommandType.PartOnInstantArea:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.ArmStayInstantly,
								bForceIt));

						};
						break;

					// Cancelling a bypass is sent as an arm-areas command carrying the
					// CancelBypass area command, not as a point command.
					case IxdalinIntrusionPanelCommandType.cancelbypass:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.CancelBypass,
								bForceIt));

						};
						break;

					case IxdalinIntrusionPanelCommandType.ForcePartOnDelayArea:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.ForceArmStay,
								bForceIt));

						};
						break;

					case IxdalinIntrusionPanelCommandType.ForceAllOnDelayArea:
					case IxdalinIntrusionPanelCommandType.ForceAwayArmArea:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.ForceArmAway,
								bForceIt));

						};
						break;

					case IxdalinIntrusionPanelCommandType.ForcePartOnInstantArea:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.ForceArmStayInstantly,
								bForceIt));

						};
						break;

					case IxdalinIntrusionPanelCommandType.stayextend:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.ArmStayExtend,
								bForceIt));

						};
						break;

					case IxdalinIntrusionPanelCommandType.awayextend:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.ArmAwayExtend,
								bForceIt));

						};
						break;

					case IxdalinIntrusionPanelCommandType.ForceAllOnInstantArea:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.ForceArmAwayInstantly,
								bForceIt));

						};
						break;

					case IxdalinIntrusionPanelCommandType.AllOnInstantArea:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.ArmAwayInstantly,
								bForceIt));

						};
						break;

					// Disarming goes through the same arm-areas command with the DisarmAlarms area
					// command.
					case IxdalinIntrusionPanelCommandType.DisarmArea:
						{
							m_oSessionManager.MessageBus.Publish(new ArmAreasCommand(nSessionID,
								new List<int> { nParameter },
								AreaCommands.DisarmAlarms,
								bForceIt));

						};
						break;

					// Bell and sensor commands take a list of area numbers. Here the list holds
					// just the one area from nParameter.
					case IxdalinIntrusionPanelCommandType.ActivateBellsInArea:
						{
							m_oSessionManager.MessageBus.Publish(new ActivateBellsCommand(nSessionID,
								new List<int> { nParameter }));
						};
						break;

					case IxdalinIntrusionPanelCommandType.SilenceBellsInArea:
						{
							m_oSessionManager.MessageBus.Publish(new SilenceBellsCommand(nSessionID,
								new List<int> { nParameter }));
						};
						break;

					case IxdalinIntrusionPanelCommandType.ResetSensorsInArea:
						{
							m_oSessionManager.MessageBus.Publish(new ResetSensorsCommand(nSessionID,
								new List<int> { nParameter }));
						};
						break;

					// Point bypass commands also take a list, filled with the single point number
					// from the caller.
					case IxdalinIntrusionPanelCommandType.BypassPoint:
						{
							m_oSessionManager.MessageBus.Publish(new BypassPointsCommand(nSessionID,
								new List<int> { nParameter }));
						};
						break;

					case IxdalinIntrusionPanelCommandType.UnbypassPoint:
						{
							m_oSessionManager.MessageBus.Publish(new UnbypassPointsCommand(nSessionID,
								new List<int> { nParameter }));
						};
						break;

					// Door commands take a single door number. SecureDoor maps to the DoorOffline
					// door command.
					case IxdalinIntrusionPanelCommandType.SecureDoor:
						{
							m_oSessionManager.MessageBus.Publish(new SetDoorModeCommand(nSessionID,
								nParameter,
								DoorCommands.DoorOffline));
						};
						break;

					// Ending unlock mode and ending secure mode both publish a DoorLock command
					// for the door.
					case IxdalinIntrusionPanelCommandType.TerminateDoorUnlockMode:
					case IxdalinIntrusionPanelCommandType.TerminateDoorSecureMode:
						{
							m_oSessionManager.MessageBus.Publish(new SetDoorModeCommand(nSessionID,
								nParameter,
								DoorCommands.DoorLock));
						};
						break;

					case IxdalinIntrusionPanelCommandType.UnlockDoor:
						{
							m_oSessionManager.MessageBus.Publish(new SetDoorModeCommand(nSessionID,
								nParameter,
								DoorCommands.DoorUnlock));
						};
						break;

					case IxdalinIntrusionPanelCommandType.lockofficemode:
						{
							m_oSessionManager.MessageBus.Publish(new SetDoorModeCommand(nSessionID,
								nParameter,
								DoorCommands.DoorLockOffice));
						};
						break;

					case IxdalinIntrusionPanelCommandType.CycleDoor:
						{
							m_oSessionManager.MessageBus.Publish(new SetDoorModeCommand(nSessionID,
								nParameter,
								DoorCommands.DoorCycle));
						};
						break;

					// Output commands take the output number and an On or Off value.
					case IxdalinIntrusionPanelCommandType.OutputOn:
						{
							m_oSessionManager.MessageBus.Publish(new ControlOutputCommand(nSessionID,
								nParameter,
								OutputCommands.On));
						};
						break;

					case IxdalinIntrusionPanelCommandType.OutputOff:
						{
							m_oSessionManager.MessageBus.Publish(new ControlOutputCommand(nSessionID,
								nParameter,
								OutputCommands.Off));
						};
						break;

					// Values with no case here, including None, are only logged. The callers have
					// already filtered out None.
					default:
						{
							IxdalinIntrusionLogger.Logger.WarnFormat("The command [{0}] is not supported", eCommand);
						}
						break;
				};
			}
			catch (Exception oException)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
			}
			finally
			{
				IxdalinIntrusionLogger.Logger.Debug(string.Format(
					CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			};
		}

		/// <summary>
		/// Writes one journal message for a state change on oPrimaryObject. The message carries a
		/// display label, the state text, the panel name and the monitor state. A Send fault or a
		/// thrown exception is logged as an error and never reaches the event handlers that call
		/// this method.
		/// </summary>
		private void IxdalinIntrusionAlarmJournalLog(DataServiceObject oPrimaryObject, string strEntityType,
			string strEntityName, string strState, string strPanelName, int nMonitorState)

		{
			try
			{
				// Setup the logging properties
				string strName = strEntityType + (string.IsNullOrEmpty(strEntityName) ? ("") : (" '" + strEntityName + "'"));

				// The label puts the entity name in single quotes after the entity type, or uses
				// the type alone when the name is null or empty. Example: type text T and name
				// Lobby give T 'Lobby'. Panel-level entries pass an empty name and get just the
				// type text. Local and UTC times are each read separately from the clock.
				var oJrn = new Journaling4(typeof(IxdalinJournalMessageIntrusionAlarm))
				{
					ServerDateTime = DateTime.Now,
					ServerUTC = DateTime.UtcNow,
					MessageUTC = DateTime.UtcNow,
					MessageDateTime = DateTime.Now,
					PersistOption = JournalLogProcessControlEnum.Entity,
					PrimaryObject = oPrimaryObject,
				};

				// The three message codes carry, in order, the label, the state text and the panel
				// name, each under its own fixed key.
				oJrn.SetMessageCode("IxdalinIntrusionArea", strName, 1);
				oJrn.SetMessageCode("IxdalinIntrusionPoint", strState, 1);
				oJrn.SetMessageCode("IxdalinIntrusionDoor", strPanelName, 1);

				// Added for Monitor State Color code
				oJrn.MonitorState = nMonitorState;

				// Execute our event logging
				if (oJrn.Send().Fault != null)
				{
					// A failed send is logged and the method returns without retrying. The state
					// change itself was already persisted by the caller.
					IxdalinIntrusionLogger.Logger.ErrorFormat("Failed to Journal the {0} state change a message from device [{1}]", strName, strPanelName);
					return;
				};

				IxdalinIntrusionLogger.Logger.DebugFormat("The {0} state change from device [{1}] was successfully journaled", strName, strPanelName);
			}
			catch (Exception oEx)
			{
				// Exceptions are logged as errors, not as fatal like elsewhere in this class. A
				// journal failure never stops the caller's remaining updates.
				IxdalinIntrusionLogger.Logger.ErrorFormat("Error in IxdalinIntrusionAlarmJournalLog: " + oEx.Message);
			}
		}

		#endregion Event Processing

	}


    #region Supporting Classes

    #endregion Supporting Classes

}
