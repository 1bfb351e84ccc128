/*
 * Builds and handles the station's integrated-totals editor panel, opens, saves and resets the
 * project, fills the project tree, sends tree selections to the per-type editors, and runs the
 * configuration build. Selecting a tree node runs tvProject_AfterSelect, which asks
 * IsOperatingSwitch whether the station or variable type changed, and if so StartEditorSession
 * calls the matching WEMEdit method. For integrated totals, WEMInitializeIntegratedTotals creates
 * labels and controls wired to WEMIntegratedTotalsEventHandler, which validates each change and
 * passes it to WEMIntegratedTotalsUpdateData to store or roll back. The methods share form state:
 * m_Basics for the station and type in work, m_Project, m_filename, m_dirty, m_bExists and
 * m_bBuildDone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Media;
using System.Windows.Forms;

using Logger;
using System.Resources;

namespace WadeEditor
{
	public partial class CMain : System.Windows.Forms.Form
	{
		#region IntegratedTotals
		/// <summary>
		/// Applies one control change to the station's integrated totals, or, when bReject is set,
		/// writes the stored value back into the text box. Combo boxes and the check box ignore
		/// bReject. A null station does nothing, and unknown control names change nothing.
		/// </summary>
		private static void WEMIntegratedTotalsUpdateData(bool bReject, ref CStation station, ref object sender, ref System.EventArgs e)
		{
			if (station != null)
			{
				try
				{
					CStation.CIntegratedTotals editIntegratedTotals;
					CStation.CIntegratedTotals oPreviousIntegratedTotals = new CStation.CIntegratedTotals();
					// The snapshot is cloned before any edit so the Equals check at the end can
					// tell whether this call changed anything.
					oPreviousIntegratedTotals = (CStation.CIntegratedTotals)station.WEPIntegratedTotalsValue.Clone();
					editIntegratedTotals = station.WEPIntegratedTotalsValue;

					if (sender is TextBox)
					{
						switch (((TextBox)sender).Name)
						{
							case "tboxPrefix":
								// On reject the text box shows the last accepted value again, so
								// rejected text never stays visible.
								if (bReject)
								{
									((TextBox)sender).Text = editIntegratedTotals.WEPPrefix;
								}
								else
								{
									editIntegratedTotals.WEPPrefix = ((TextBox)sender).Text;
								}
								break;
							case "tboxNumObjects":
								if (bReject)
								{
									((TextBox)sender).Text = editIntegratedTotals.WEPNumber.ToString();
								}
								else
								{
									editIntegratedTotals.WEPNumber = CConvert.ToInt32(((TextBox)sender).Text);
								}
								break;
							case "tboxObjAddress":
								if (bReject)
								{
									((TextBox)sender).Text = editIntegratedTotals.WEPObjectAddress.ToString();
								}
								else
								{
									editIntegratedTotals.WEPObjectAddress = CConvert.ToInt32(((TextBox)sender).Text);
                                    // The OR only ever turns WEPReleasedOAC on. Address 5 sets it
                                    // true, and a later address of 0 leaves it true.
                                    station.WEPReleasedOAC = station.WEPReleasedOAC || (editIntegratedTotals.WEPObjectAddress > 0);
								}
								break;
							case "tboxResetValue":
								if (bReject)
								{
									((TextBox)sender).Text = editIntegratedTotals.WEPResetValue.ToString();
								}
								else
								{
									bool bValid = true;
									editIntegratedTotals.WEPResetValue = CConvert.ToUInt32(((TextBox)sender).Text, ref bValid);
								}
								break;
							case "tboxStructName":
								if (bReject)
								{
									((TextBox)sender).Text = editIntegratedTotals.WEPStructName;
								}
								else
								{
									// One field sets both the structure name and the section name,
									// so after an edit here they are equal.
									string strName = ((TextBox)sender).Text;
									editIntegratedTotals.WEPStructName = strName;
									editIntegratedTotals.WEPApxSectionName = strName;
								}
								break;
							default:
								break;
						}
					}
					else if (sender is ComboBox)
					{
						int nMaxValue;
						switch (((ComboBox)sender).Name)
						{
							case "comboBoxPeriodicEvent":
								// The selected index is cast straight to the enum, so the order of
								// cmbPeriodicEvents in WEMInitializeIntegratedTotals must follow
								// the enum's member order. For example, index 2 is "1 min".
								editIntegratedTotals.WEPPeriodicEvent = (ItegratedTotalsPeriodicEventEnum)((ComboBox)sender).SelectedIndex;
								break;
							case "comboBoxDatatype":
								// A data type change stores both index and name, lets
								// WEMSetIndexToDatatypeName resolve the name against the station,
								// and then hands the new maximum and the WEMDataType result to
								// WEMUpdateClientData.
								editIntegratedTotals.WEPIndexOfDataTypeSelected = ((ComboBox)sender).SelectedIndex;
								editIntegratedTotals.WEPWadeDataType.WEPDataTypeNameW = ((ComboBox)sender).Text;
								editIntegratedTotals.WEMSetIndexToDatatypeName(((ComboBox)sender).Text, station);
								//DataType update
								nMaxValue = editIntegratedTotals.WEMDataType();
								WEMUpdateClientData(editIntegratedTotals.WEMGetMaxValue(), nMaxValue);
								break;
							case "comboBoxCycles":
								editIntegratedTotals.WEPCycleIndex = ((ComboBox)sender).SelectedIndex;
								break;
							default:
								break;
						}
					}
					else if (sender is CheckBox && ((CheckBox)sender).Name.Equals("chkBoxPeriodicEventIsUsed"))
					{
						editIntegratedTotals.WEPPeriodicEventIsUsed = ((CheckBox)sender).Checked;
					}

					// The dirty flag is only ever set here, never cleared, so an unchanged value
					// leaves it as it was.
					if (!oPreviousIntegratedTotals.Equals(editIntegratedTotals))
					{
						station.WEPIsDirty = true;
					}
				}
				catch { throw; }
			}
		}

		/// <summary>
		/// Reads the station from m_Basics.StationInWork. A text box whose text fails
		/// CTextBox.IsValid throws, which is caught here and turns into a reject with a beep. A
		/// text box that is not a CTextBox fails the cast and is rejected the same way. Other
		/// senders always pass with bReject false.
		/// </summary>
		private void WEMIntegratedTotalsEventHandler(object sender, EventArgs evt)
		{
			bool bReject = false;
			CStation station = m_Project.WEMGetStationData(m_Basics.StationInWork);
			try
			{
				if (sender is TextBox && (!((CTextBox)sender).IsValid(((TextBox)sender).Text)))
				{
					throw new FormatException();
				}
			}
			catch (Exception e)
			{
				bReject = true;
				SystemSounds.Asterisk.Play();
			}
			finally
			{
				// Because the update runs in finally, valid input is stored and rejected input is
				// rolled back by the same call.
				WEMIntegratedTotalsUpdateData(bReject, ref station, ref sender, ref evt);
			}
		}

		/// <summary>
		/// Clears the panel lists, sets the help topic, and lays out a two-column grid with labels
		/// in column 0 and controls in column 1. Any exception is logged and makes the result
		/// false.
		/// </summary>
		public bool WEMInitializeIntegratedTotals(string stationName)
		{
			bool result = true;
			try
			{
				ClearLists();

				CUtils.WEMSetHelpProvider("6", tblPanel);

				CStation station = m_Project.WEMGetStationData(stationName);
				CStation.CIntegratedTotals integratedTotals = station.WEPIntegratedTotalsValue;

				WadeEDTEnum[] dataTypes = integratedTotals.WEPWadeDataTypesSelector;
				string[] dataTypesArray = integratedTotals.WEPWadeDataType.WEMGetWadeTypeNames(dataTypes);

				// Ten entries. The selected index becomes the periodic event enum value, so the
				// order here is significant.
				string[] cmbPeriodicEvents = new string[] {
																				"10 sec",
																				"30 sec",
																				"1 min",
																				"3 min",
																				"5 min",
																				"10 min",
																				"15 min",
																				"30 min",
																				"1 hour",
																				"1 Day" };
				// Rows are pre-incremented, so labels and controls fill rows 1 to 9 and row 0
				// stays free.
				int nRow = 0;
				CTextBox tbox;

				//======= LABELS =====
				CreateLabel(0, ++nRow, WEMGetString("Prefix"));
				CreateLabel(0, ++nRow, WEMGetString("Structure_name"));
				CreateLabel(0, ++nRow, WEMGetString("Number_objects"));
				CreateLabel(0, ++nRow, WEMGetString("Objects_address"));
				CreateLabel(0, ++nRow, WEMGetString("Datatype"));
				CreateLabel(0, ++nRow, WEMGetString("Query_cycle"));
				CreateLabel(0, ++nRow, WEMGetString("Periodic_event_is_used"));
				CreateLabel(0, ++nRow, WEMGetString("Periodic_event"));
				CreateLabel(0, ++nRow, WEMGetString("Reset_value"));

				//======= CONTROLS =====
				nRow = 0;
				tbox = CreateTextBox(1, ++nRow, ENTextBoxType.RegularUnityType, integratedTotals.WEPPrefix,
					"tboxPrefix", null, new EventHandler(WEMIntegratedTotalsEventHandler));
				// The prefix and the structure name below are both capped at 32 characters.
				tbox.MaxLength = 32;
				tbox = CreateTextBox(1, ++nRow, ENTextBoxType.RegularUnityType, integratedTotals.WEPStructName,
					"tboxStructName", null, new EventHandler(WEMIntegratedTotalsEventHandler));
				tbox.MaxLength = 32;
				tbox = CreateTextBox(1, ++nRow, ENTextBoxType.PositivInt, Convert.ToString(integratedTotals.WEPNumber),
					"tboxNumObjects", null, new EventHandler(WEMIntegratedTotalsEventHandler));
				// The object count is bounded by CSettings.MaxNumMeasuredVariables.
				tbox.WEPMaxValue = CSettings.MaxNumMeasuredVariables;
				// The object address uses CreateTextBoxA, which also attaches the enter handler
				// WEMIntegratedTotalsEnterEventHandler.
				CreateTextBoxA(1, ++nRow, ENTextBoxType.PositivInt, Convert.ToString(integratedTotals.WEPObjectAddress),
					"tboxObjAddress", new EventHandler(WEMIntegratedTotalsEnterEventHandler), null, new EventHandler(WEMIntegratedTotalsEventHandler));

				CreateComboBox(1, ++nRow, integratedTotals.WEPIndexOfDataTypeSelected, dataTypesArray,
					"comboBoxDatatype", null, new EventHandler(WEMIntegratedTotalsEventHandler));
				// The cycle choices come from the project-wide list, not from the station.
				CreateComboBox(1, ++nRow, integratedTotals.WEPCycleIndex, m_Project.WEPCyclesList,
					"comboBoxCycles", null, new EventHandler(WEMIntegratedTotalsEventHandler));
				CreateCheckBox(1, ++nRow, integratedTotals.WEPPeriodicEventIsUsed, "chkBoxPeriodicEventIsUsed", null, new EventHandler(WEMIntegratedTotalsEventHandler));
				CreateComboBox(1, ++nRow, (int)integratedTotals.WEPPeriodicEvent, cmbPeriodicEvents, "comboBoxPeriodicEvent",
					null, new EventHandler(WEMIntegratedTotalsEventHandler));

				tbox = CreateTextBox(1, ++nRow, ENTextBoxType.PositivInt, Convert.ToString(integratedTotals.WEPResetValue),
					"tboxResetValue", null, new EventHandler(WEMIntegratedTotalsEventHandler));
				// The reset value's maximum comes from the current data type. It is marked
				// auto-updatable, unlike the other text boxes.
				tbox.WEPMaxValue = integratedTotals.WEMGetMaxValue();
				tbox.WEPIsAutoUpdatable = true;
			}
			catch (Exception e)
			{
				result = false;
				CLogger.Error(e);
			}
			return result;
		}

		/// <summary>
		/// The result starts true and is ANDed once, so it equals what
		/// WEMInitializeIntegratedTotals returns.
		/// </summary>
		public bool WEMEditIntegratedTotals(string stationName)
		{
			bool result = true;

			result &= WEMInitializeIntegratedTotals(stationName);

			return result;
		}
		#endregion //IntegratedTotals

		/// <summary>
		/// Attaches the tree handlers with +=, so calling this twice would run each handler twice
		/// per event.
		/// </summary>
		private void WEMProjectInit()
		{
			tvProject.NodeMouseClick += tvProject_NodeMouseClick;
			tvProject.AfterLabelEdit += tvProject_AfterLabelEdit;
			tvProject.AfterSelect += tvProject_AfterSelect;

			tvProject.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Returns the form to an empty project: no file name, not dirty, no stations or tree
		/// nodes, empty panel and output, save disabled, tree panel hidden, and the worker reset to
		/// none for a station named by the "Unknown" resource string.
		/// </summary>
		private void AppReset()
		{
			m_filename = null;
			m_dirty = false;
			m_Project.WEMRemoveAllStations();
			tvProject.Nodes.Clear();
			ClearTablePanel();
			setFormTitle();
			sbToolTipField.Text = "";
			tbOutput.Text = "";
			if(m_SystemDatas != null)
				m_SystemDatas.Clear();
			miFileSave.Enabled = false;
			btnSave.Enabled = false;
			splitContainer2.Panel1.Visible = false;
			m_Basics.TypeInWork = WorkerEnum.EN_None;
			m_Basics.StationInWork = WEMGetString("Unknown");
		}

		#region Menu_handlers

		// Covers 'File/Open' handler
		private void open(string filename)
		{
			try
			{
				AppReset();
				string strInfo;
				// AppReset runs before loading, so a failed load never leaves the previous project
				// in place.
				if (!m_Project.WEMLoadConfig(filename))
				{
					strInfo = string.Format(WEMGetString("Error_file_read"), filename);
					WEMShowMessage(true, strInfo);

					// After a failed load a new station is created and m_bExists is cleared, so
					// later saves and builds treat the project as not yet on disk.
					WEMShowMessage(true, WEMGetString("INFO_new_station_created"));
					m_Project.WEMCreateNewStation();
					m_bExists = false;
					FillTree();
					// With an empty file name the new project is shown without an error being
					// logged. With a non-empty name the message is shown again and the thrown
					// exception is logged by the catch below.
					if (filename.Length > 0)
					{
						strInfo = string.Format(WEMGetString("Error_file_read"), filename);
						WEMShowMessage(true, strInfo);
						throw new System.Exception();
                    }
                }
				else
				{
					// Success path: system data is set up for the file, the save menu is disabled
					// because nothing has changed yet, and build is enabled.
					WEMSystemDataInit(filename);
					strInfo = string.Format(WEMGetString("File_read_OK"), filename);
					WEMShowMessage(true, strInfo);
					UpdateSaveMenu(false);
					m_filename = filename;
					this.setFormTitle();
					strInfo = string.Format(WEMGetString("File_open"), filename);
					this.sbToolTipField.Text = strInfo;
					m_Basics.TypeInWork = WorkerEnum.EN_None;
					FillTree();
                    mibuild.Enabled = true;
					m_bExists = true;
				}
			}
			catch (System.Exception e)
			{
				Logger.CLogger.Error(e);
			}
		}

		//Covers 'File/Save' handler
		private bool save(string filename)
		{
			// A null file name opens the save dialog; cancelling returns false and leaves all
			// state untouched.
			if (filename == null)
			{
				this.SetInitialDirectory();

				if (m_saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					filename = m_saveFileDialog1.FileName;
				}
				else
				{ return false; }
			}

			try
			{
				// The file is written first: a failed write leaves the file name, the dirty flag
				// and the menus as they were.
				if (!m_Project.WEMSaveConfig(filename))
				{
					throw new IOException();
				}
				m_filename = filename;
				m_dirty = false;
				m_bExists = true;

				WEMUpdateSaveMenu(false);

				this.setFormTitle();
				this.sbToolTipField.Text = String.Format(WEMGetString("File_open"), filename);
				mibuild.Enabled = true;

				// The Unity Pro menu item follows the result of the last build, so saving alone
				// never enables it.
				miPrepareUnityProPart.Enabled = m_bBuildDone;

				return true;
			}

			catch (IOException)
			{
				// Only IOException is caught here; any other exception from WEMSaveConfig
				// propagates to the caller.
				System.Windows.Forms.MessageBox.Show(WEMGetString("File_cannot_save"), WEMGetString("Error"));
			}
			return false;
		}
		#endregion //Menu_handlers

		#region ProjectTree
		//Project trees generator
		private void FillTree()
		{

			// The tree is rebuilt only when stations exist. With none, the old nodes are not
			// cleared and only the tree panel is hidden.
			List<string> stations = m_Project.WEMGetStationsNameList();

			if (stations.Count > 0)
			{
				tvProject.Nodes.Clear();
				foreach (string sStationName in stations)
				{
					// Add Project branch
					if (stations.IndexOf(sStationName) == 0)
					{
						tvProject.Nodes.AddRange(new TreeNode[] { m_TreeViewer.CreateProjectTree(sStationName, new System.EventHandler(this.ContextMenu_Click)) });  //Project Package
						AddStationToProjectTree(sStationName);
					}
					// Add Station branches
					else
					{
						AddStationToProjectTree(sStationName);
					}
				}

				tvProject.ExpandAll();
			}
			this.splitContainer2.Panel1.Visible = stations.Count > 0;
		}

		//Adding of the Station branch
		private void AddStationToProjectTree(string sStationName)
		{
			TreeNode tn = m_TreeViewer.CreateStationTree(sStationName, new System.EventHandler(this.ContextMenu_Click));  //Project Package
			// Stations go under the second child of the root node. The root must have at least two
			// children, or the indexer throws ArgumentOutOfRangeException.
			tvProject.Nodes[0].Nodes[1].Nodes.AddRange(new TreeNode[] { tn });  //Project Package
		}

		#endregion //Project tree

		//Worker switcher - for checking next operation
		public bool IsOperatingSwitch(CBasics oItem, string stnName, System.Windows.Forms.TreeViewEventArgs e, ref WorkerEnum CurrentWorker)
		{
			bool result = false;
			CurrentWorker = WorkerEnum.EN_None;
			if (e.Node.Tag != null)
			{
				switch (e.Node.Level)
				{
					case 1: //STATION
						switch (e.Node.Tag.ToString())
						{
							case "CommonSettingsTag":
								CurrentWorker = WorkerEnum.EN_QueryCycles;
								break;
							case "StationsTag":
								CurrentWorker = WorkerEnum.EN_None;   // stations
								break;
						}
						break;
					case 2:
						if ("StationTag".Equals(e.Node.Tag.ToString()))
						{
							CurrentWorker = WorkerEnum.EN_Station;
						}
						break;
					case 3: //CONFIGURATION
						switch (e.Node.Tag.ToString())
						{
							case "DeviceConfigurationTag":
								CurrentWorker = WorkerEnum.EN_DeviceConfig;               //Station/Configuration
								break;
							case "MonitoringTag":
								CurrentWorker = WorkerEnum.EN_None;                       //Station/Monitoring
								break;
							case "ControllingTag":
								CurrentWorker = WorkerEnum.EN_None;                      //Station/Controlling
								break;
						}
						break;
					case 4: //VARIABLES
						switch (e.Node.Tag.ToString())
						{
							case "SinglePointsTag":		//Station/Monitoring/Single points
								CurrentWorker = WorkerEnum.EN_SinglePoints;
								break;
							case "DoublePointsTag":		//Station/Monitoring/Double points
								CurrentWorker = WorkerEnum.EN_DoublePoints;
								break;
							case "MeasuredTag":			//Station/Monitoring/Measured
								CurrentWorker = WorkerEnum.EN_Measured;
								break;
							case "IntegratedTotalsTag":	//Station/Monitoring/Integrated totals
								CurrentWorker = WorkerEnum.EN_IntegratedTotals;
								break;
							case "SingleCommandsTag":	//Station/Controlling/Single commands
								CurrentWorker = WorkerEnum.EN_SingleCommands;
								break;
							case "DoubleCommandsTag":	//Station/Controlling/Double commands
								CurrentWorker = WorkerEnum.EN_DoubleCommands;
								break;
							case "SetPointsTag":		//Station/Controlling/Set points
								CurrentWorker = WorkerEnum.EN_SetPoints;
								break;
						}
						break;
				}

				// The tag name is recorded on the item for every tagged node, even when no switch
				// follows.
				oItem.NodeTagName = e.Node.Tag.ToString();

				// True when either the station or the worker differs from what oItem holds.
				result = (!oItem.StationInWork.Equals(stnName)) ||	                                   // is station changing ?
						(oItem.TypeInWork != CurrentWorker);		    // is variable type changing ?

				CUtils.WEMClearBackColor(tvProject);
			}

			return result;
		}

		//Method of the operation choosing
		private void StartEditorSession(CBasics oItem)
		{
			// Remains false for unhandled workers, and the panel is then hidden.
			bool result = false;

			CUtils.WEMSelectTreeNode(oItem, tvProject);

			// Layout is suspended while the editor builds its controls and resumed once after
			// every path.
			tblPanel.SuspendLayout();

			switch (oItem.TypeInWork)
			{
				case WorkerEnum.EN_DeviceConfig:
					result = WEMEditDeviceConfig(oItem.StationInWork);
					break;
				case WorkerEnum.EN_SinglePoints:
					result = WEMEditSinglePoints(oItem.StationInWork);
					break;
				case WorkerEnum.EN_DoublePoints:
					result = WEMEditDoublePoints(oItem.StationInWork);
					break;
				case WorkerEnum.EN_Measured:
					result = WEMEditMeasured(oItem.StationInWork);
					break;
				case WorkerEnum.EN_IntegratedTotals:
					result = WEMEditIntegratedTotals(oItem.StationInWork);
					break;
				case WorkerEnum.EN_SingleCommands:
					result = WEMEditSingleCommands(oItem.StationInWork);
					break;
				case WorkerEnum.EN_DoubleCommands:
					result = WEMEditDoubleCommands(oItem.StationInWork);
					break;
				case WorkerEnum.EN_SetPoints:
					result = WEMEditSetPoints(oItem.StationInWork);
					break;
				case WorkerEnum.EN_QueryCycles:
					result = WEMEditCycles(oItem.StationInWork);
					break;
				default:
					tblPanel.Visible = false;
					break;
			}

			// m_Basics is replaced only when the editor succeeded; a failed editor leaves the
			// previous item in work and clears the panel tag.
			if (result)
			{
				if (!splitContainer2.Panel2.Visible)
				{
					splitContainer2.Panel2.Visible = true;
				}
				tblPanel.Visible = true;
				tblPanel.Tag = oItem.TypeInWork.ToString();
				m_Basics = oItem;
			}
			else
			{
				tblPanel.Tag = null;
			}
			tblPanel.ResumeLayout();
		}

		private void tvProject_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Stores the node and its text before any label edit, so AfterLabelEdit can compare
			// against m_TreeNodePrevName and pass it to WEMRename.
			m_ActiveTreeNode = e.Node;
			m_TreeNodePrevName = e.Node.Text;
		}

		private void tvProject_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// A null label means the edit ended without a change; nothing is done and LabelEdit is
			// left as it is.
			if (e.Label != null)
			{
				if (e.Label.Length > 0)
				{
					// Labels containing '@', '.', ',' or '!' are refused and the node goes back
					// into edit mode.
					if (e.Label.IndexOfAny(new char[] { '@', '.', ',', '!' }) == -1)
					{
						// An unchanged name skips the rename and falls through to turning
						// LabelEdit off.
						if (!m_TreeNodePrevName.Equals(e.Label))
						{
							//Find stanice Name
							bool foundStationName = false;
							foreach (CStation station in m_Project.WEPStationsList)
							{
								// The match ignores case, so "Station1" clashes with an existing
								// "station1".
								if (e.Label.Equals(station.WEPStationName, StringComparison.OrdinalIgnoreCase))
								{
									foundStationName = true;
									break;
								}
							}
							if (!foundStationName)
							{
								bool bRetVal = m_Project.WEMRename(m_TreeNodePrevName, e.Label);

								if (bRetVal)
								{
									e.Node.EndEdit(false);
									// Only a successful rename marks the project dirty.
									m_dirty = true;
								}
								else
								{
									CUtils.WEMOutputMessage(WEMGetString("Invalid_input"));
									// Cancelling and calling BeginEdit puts the node back into
									// edit mode so the user can retry.
									e.CancelEdit = true;
									e.Node.BeginEdit();
								}
							}
							else
							{
								string strInfo = string.Format(WEMGetString("Station_exists"), e.Label);
								WEMShowMessage(true, strInfo);
								e.CancelEdit = true;
								e.Node.BeginEdit();
							}
						}
					}
					else
					{
						e.CancelEdit = true;
						string sText;
						sText = WEMGetString("Invalid_node_name");
						MessageBox.Show(sText, WEMGetString("Node_Label_Edit"));
						e.Node.BeginEdit();
					}
				}
				else           // Label cannot be empty
				{
					e.CancelEdit = true;
					string sText;
					sText = WEMGetString("Invalid_blank_node");
					MessageBox.Show(sText, WEMGetString("Node_Label_Edit"));
					e.Node.BeginEdit();
				}
				// Editing is switched off after every non-null outcome. Save is enabled only when
				// the project is dirty and its file already exists.
				tvProject.LabelEdit = false;
				WEMUpdateSaveMenu(m_dirty & m_bExists);
			}
		}

		//Handler for node/branch clicking (handler from clicking of the node context menu)
		private void tvProject_AfterSelect(object sender, TreeViewEventArgs e)
		{
			string fullPath = e.Node.FullPath;
			// The full path is split on backslash, the TreeView default separator. For a path
			// "P\B\S1\C\M" there are five parts and the station is "S1".
			string[] sRetArray = fullPath.Split(new char[] { '\\' });

			// Selecting the root alone (one part) does nothing.
			if (sRetArray.Length > 1)
			{
				WorkerEnum CurrentWorker = m_Basics.TypeInWork;
				// A null pop means no stored item for this case, so a fresh one is seeded from the
				// current type and the station in the path, or "" for paths of one or two parts.
				CBasics tItem = (CBasics)m_OperatingQueue.Pop();
				if (tItem == null)
				{
					tItem = new CBasics();
					tItem.TypeInWork = CurrentWorker;
					tItem.StationInWork = (sRetArray.Length > 2) ? sRetArray[2] : "";
				}

				if (IsOperatingSwitch(tItem, (sRetArray.Length > 2) ? sRetArray[2] : "", e, ref CurrentWorker))       //To do or not to do
				{
					ClearTablePanel();
					tItem.TypeInWork = CurrentWorker;
					if (sRetArray.Length > 2)
					{
						tItem.StationInWork = sRetArray[2];
					}
					StartEditorSession(tItem);
				}
				// The item is pushed back with the node level whether or not an editor session
				// started.
				m_OperatingQueue.Push(tItem, e.Node.Level);
			}
		}

		//Covers 'Build/Config' handler
		private bool BuildConfig(bool bReport)
		{
			// Stays false when Unity is running or the check fails. In the running case
			// m_bBuildDone and the menus keep their previous state.
			bool result = false;

			if (CProcess.WEMIsUnityRunning())
			{
				string strInfo = WEMGetString("Unity_running");
				WEMShowMessage(true, strInfo);
				SystemSounds.Asterisk.Play();
			}
			else if (!WEMConfigurationCheckOK(bReport))
			{
				m_bBuildDone = false;
				miPrepareUnityProPart.Enabled = m_bBuildDone;
				m_Builder.WEMBuilderState(bReport, false, null);
				CUtils.WEMTabPageRemove(tabControl1, tabPage2);
			}
			else
			{
				result = m_Builder.WEMBuildConfiguration(bReport, m_filename, m_Project);
				// Preparing the Unity Pro part needs both a successful build and a project that
				// exists on disk.
				miPrepareUnityProPart.Enabled = result && m_bExists;
				m_bBuildDone = result;
				CUtils.WEMTabPageAdd(tabControl1, tabPage2);

				//SystemData update
				if (result && m_SystemDatas.Count != 0)
				{
					foreach (CStation station in m_Project.WEPStationsList)
					{
						int t_nStationIndex = WEMFindSystemDataTable(station.WEPStationName);
						// -1 means the station has no system data table, so it is skipped.
						if (t_nStationIndex != -1)
						{
							//Old digitals cleaning
							m_SystemDatas[t_nStationIndex].WEMClear(WorkerEnum.EN_SinglePoints);
							m_SystemDatas[t_nStationIndex].WEMClear(WorkerEnum.EN_SingleCommands);
							m_SystemDatas[t_nStationIndex].WEMClear(WorkerEnum.EN_DoublePoints);
							m_SystemDatas[t_nStationIndex].WEMClear(WorkerEnum.EN_DoubleCommands);

							//Digital variables adding
							foreach (var digVar in station.WEPDigitalVarList)
							{
								switch (digVar.WEPListType)
								{
									case WorkerEnum.EN_SinglePoints:
										WEMUpdateSystemDataDigitals(digVar, m_SystemDatas[t_nStationIndex].WEPSinglePoints);
										break;
									case WorkerEnum.EN_SingleCommands:
										WEMUpdateSystemDataDigitals(digVar, m_SystemDatas[t_nStationIndex].WEPSingleCommands);
										break;
									case WorkerEnum.EN_DoublePoints:
										WEMUpdateSystemDataDigitals(digVar, m_SystemDatas[t_nStationIndex].WEPDoublePoints);
										break;
									case WorkerEnum.EN_DoubleCommands:
										WEMUpdateSystemDataDigitals(digVar, m_SystemDatas[t_nStationIndex].WEPDoubleCommands);
										break;
								}
							}
							//Old measured cleaning
							//No needed, now we would simple update value

							//Measured variables adding
							foreach (var measVar in station.WEPMeasuredVarList)
							{
								// WEMClear runs before each WEMUpdateSystemDataMeasured call; it
								// is not called when the station has no measured variables.
								m_SystemDatas[t_nStationIndex].WEMClear(WorkerEnum.EN_Measured);
								WEMUpdateSystemDataMeasured(measVar, m_SystemDatas[t_nStationIndex].WEPMeasured);
							}

							//Old setpoints cleaning
							//No needed, now we would simple update value

							//Setpoints variables adding
							foreach (var measVar in station.WEPOtherVarList)
							{
								// As with measured values, the clear runs once per set point and
								// not at all when the list is empty.
								m_SystemDatas[t_nStationIndex].WEMClear(WorkerEnum.EN_SetPoints);
								WEMUpdateSystemDataSetpoints(measVar, m_SystemDatas[t_nStationIndex].WEPSetPoints);
							}

							//Old integrated Totals cleaning
							//No needed, now we would simple update value

							//Integrated Totals adding
							foreach (var measVar in station.WEPIntegratedVarList)
							{
								// The same per-item clear and update applies to integrated totals.
								m_SystemDatas[t_nStationIndex].WEMClear(WorkerEnum.EN_IntegratedTotals);
								WEMUpdateSystemDataIntegratedTotals(measVar, m_SystemDatas[t_nStationIndex].WEPIntegratedTotals);
							}

						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Disposes the designer component container, if any, before the base form's own disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
