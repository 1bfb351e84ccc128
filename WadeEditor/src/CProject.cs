/*
 * Loads and saves a station configuration as XML. WEMLoadConfig reads a file into the shared
 * XmlDocument and rebuilds the inherited station list, and WEMSaveConfig writes that list back to
 * a file. Loading reads the query cycles from the first config element. Then, for each station
 * element, it creates a station and runs one reader per section, each selecting with XPath
 * relative to the station node. The section readers rethrow on bad input, so one unknown attribute
 * or unparsable number aborts the whole load and leaves the list empty. Saving walks WorkerEnum in
 * value order for each station, so that order fixes the element order in the file, and it appends
 * each station's system data variables from CMain's tables.
 */
using System;
using System.Xml;
using Logger;
using System.Data;

namespace WadeEditor
{
	/// <summary>
	/// Keeps the stations through its base class and converts them to and from one XML file. The
	/// readers fill CStation objects from a station element, and the save helpers write the same
	/// element and attribute names back.
	/// </summary>
	public class CProject : WadeEditor.CStations
	{
		/// <summary>
		/// Path last passed to WEMLoadConfig or WEMSaveConfig. WEMCreateStationsList loads from it,
		/// so it must be set before that call.
		/// </summary>
		private string m_XmlFileName;
		/// <summary>
		/// One document is reused by every load, and each Load replaces its content.
		/// </summary>
		private XmlDocument m_XmlDoc;

		/// <summary>
		/// Reads the name and version attributes of a station element. A name also renames the
		/// system data table that still carries the localized "Unknown" name, which is how
		/// WEMSaveConfig later finds the table by station name. With no attributes it returns true
		/// and leaves stnData unchanged.
		/// </summary>
		private bool WEMReadStationData(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			try
			{
				if ((node.Attributes == null) || (node.Attributes.Count <= 0))
				{
					return result;
				}
				foreach (XmlAttribute xa in node.Attributes)
				{
					switch (xa.Name)
					{
						case "name":
                            stnData.WEPStationName = xa.Value;
                            CMain.WEMRenameSystemDataTable(CMain.WEMGetString("Unknown"), xa.Value);
                            break;
						case "version":
                            stnData.WEPVersion = xa.Value;
							break;
						default:
							// Any other attribute name throws into the handler below, which sets
							// stnData to null.
							throw new Exception();
					}
				}
				return result;
			}
			catch (Exception)
			{
				stnData = null;
			}
			return result;
		}

		/// <summary>
		/// Fills the shared cycle table from the cycles child of the config node and rebuilds
		/// WEPCyclesList as its display text. Attributes are taken by position, not by name:
		/// attribute i goes to slot i + 1. Example: cycle1="100" cycle2="500" with a three-slot
		/// table gives data 0, 100, 500 and the list None, 100ms, 500ms. Missing attributes leave
		/// earlier slot values in place. A bad number is logged and returns false without
		/// rethrowing.
		/// </summary>
		private bool WEMReadQueryCycles(XmlNode node)
		{
            bool result = true;
			CStations.CCycles cycles = WEPCyclesValue;
			try
			{
				XmlNode node_cycles = node.SelectSingleNode("./cycles");
				if (node_cycles != null && node_cycles.Attributes != null && node_cycles.Attributes.Count > 0)
				{
					// Slot 0 is reset to 0 only when a cycles element with attributes exists.
					cycles.WEPData[0] = 0;
					// The i + 1 bound stops at the last slot, so attributes beyond the table's
					// length are ignored instead of indexing past the array.
					for (int i = 0; i < node_cycles.Attributes.Count && i + 1 < cycles.WEPData.Length; i++)
					{
						cycles.WEPData[i + 1] = Convert.ToInt32(node_cycles.Attributes[i].Value);
					}
				}
				// The list is rebuilt whether or not a cycles element was found, so its length
				// follows the table's length.
				WEPCyclesList = null;
				WEPCyclesList = new string[cycles.WEPData.Length];
				// Slot 0 is shown as the localized "None" text rather than as a time.
				WEPCyclesList[0] = CMain.WEMGetString("None");
				for (int j = 1; j < cycles.WEPData.Length; j++)
				{
					WEPCyclesList[j] = cycles.WEPData[j] + "ms";
				}
			}
			catch (Exception ex)
			{
                result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Reads the common section. Description and StructName are used without a null check, so a
		/// station lacking either throws, while prefix and slave are optional. On any failure it
		/// clears stnData, logs and rethrows, which makes WEMCreateStationsList abort the load.
		/// </summary>
		private bool WEMReadDeviceConfig(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			try
			{
				CStation.CDeviceConfig cfg = stnData.WEPDeviceConfigValue;
				XmlNode node_descr = node.SelectSingleNode("./data/common/description");
				cfg.WEPStationDescription = node_descr.InnerText;
				node_descr = node.SelectSingleNode("./data/common/StructName");
				cfg.WEPStructName = CUtils.WEMGetCheckedValue(32, node_descr.InnerText);
				node_descr = node.SelectSingleNode("./data/common/prefix");
				if (node_descr != null && node_descr.Attributes != null && node_descr.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_descr.Attributes)
					{
						switch (xa.Name)
						{
							case "name":
								cfg.WEPPrefixValue = CUtils.WEMGetCheckedValue(32, xa.Value);
								break;
							case "used":
								// Only the exact text "1" means used; any other value, including
								// "true", reads as false.
								cfg.WEPPrefixIsUsedValue = xa.Value.Equals("1");
								break;
							default:
								throw new Exception();
						}
					}
				}
				node_descr = node.SelectSingleNode("./data/common/slave");
				if (node_descr != null && node_descr.Attributes != null && node_descr.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_descr.Attributes)
					{
						switch (xa.Name)
						{
						case "cpu_type":
							cfg.WEPCpuIndex = Convert.ToInt32(xa.Value);
							// CPU indexes above 2 fall back to 0, so "5" becomes 0 while "2" stays
							// 2; negative values are kept as read.
							if (cfg.WEPCpuIndex > 2)
							{
								cfg.WEPCpuIndex = 0;
							}
							break;
						case "modbus_address":
							cfg.WEPSlaveAddressValue = Convert.ToInt32(xa.Value);
							break;
						case "network_address":
							cfg.WEPNetworkAddress = xa.Value;
							break;
						case "objectsMW":
							cfg.WEPObjectsMW = Convert.ToInt32(xa.Value);
							break;
						case "qualityMW":
							cfg.WEPQualityMW = Convert.ToInt32(xa.Value);
							break;
						default:
							// Unknown slave attributes throw, just as unknown prefix attributes do
							// above.
							throw new Exception();
						}
					}
				}
			}
			catch (Exception ex)
			{
				result = false;
				stnData = null;
				CLogger.Error(ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Reads the singlePoints section: an optional StructName, which sets both the struct name
		/// and the section name; an optional cycle_time_ref; and the object attributes. The other
		/// section readers below repeat this pattern.
		/// </summary>
		private bool WEMReadSinglePoints(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			try
			{
				CStation.CSinglePoints sp = stnData.WEPSinglePointsValue;
				XmlNode node_data = node.SelectSingleNode("./data/singlePoints/StructName");
				if (node_data != null)
				{
					string str = CUtils.WEMGetCheckedValue(32, node_data.InnerText);
					sp.WEPStructName = str;
					sp.WEPApxSectionName = str;
				}
				node_data = node.SelectSingleNode("./data/singlePoints/cycle_time_ref");
				if (node_data != null)
				{
					// The text is parsed as an integer into WEPCycleIndex; a non-numeric value
					// throws and aborts the load.
					sp.WEPCycleIndex = Convert.ToInt32(node_data.InnerText);
				}
				node_data = node.SelectSingleNode("./data/singlePoints/object");
				if (node_data != null && node_data.Attributes != null && node_data.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_data.Attributes)
					{
						switch (xa.Name)
						{
							case "prefix":
								sp.WEPPrefix = CUtils.WEMGetCheckedValue(32, xa.Value);
								break;
							case "number":
								sp.WEPNumber = Convert.ToInt32(xa.Value);
								break;
							case "address":
								sp.WEPObjectAddress = Convert.ToInt32(xa.Value);
								break;
							case "datatype":
								{
									// The datatype text first goes through
									// WEMSetIndexToDatatypeName, and the translation-table index
									// read next is the one that call leaves on sp. Column 5 of
									// that table row becomes the stored type name.
									sp.WEMSetIndexToDatatypeName(xa.Value, stnData);
									WadeEDTEnum[] wadeDataTypesSelector = sp.WEPWadeDataTypesSelector;
									string[] wadeType = sp.WEPWadeDataType.WEMGetWadeTypeNames(wadeDataTypesSelector);
									int nData = sp.WEPIndexOfDataTypeTranslationTable;
                                    object[,] dataType = CUtils.WECDataTypesTranslation;
									sp.WEPWadeDataType.WEPDataTypeNameW = (string)dataType[nData, 5];
									// The selected index is the name's position among the names
									// allowed by the section's selector, or 0 when the name is not
									// among them.
									sp.WEPIndexOfDataTypeSelected = WEMGetComboxIndex((string)dataType[nData, 5], wadeType);
								}
								break;
							default:
								// An unknown object attribute throws and aborts the load.
								throw new Exception();
						}
					}
				}
			}
			catch (Exception ex)
			{
				result = false;
				stnData = null;
				CLogger.Error(ex);
				// Rethrowing lets WEMCreateStationsList discard every station read so far.
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Works like the single points reader for the doublePoints element, and at the end also
		/// assigns the section object back to stnData.
		/// </summary>
		private bool WEMReadDoublePoints(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			try
			{
				CStation.CDoublePoints dp = stnData.WEPDoublePointsValue;
				XmlNode node_data = node.SelectSingleNode("./data/doublePoints/StructName");
				if (node_data != null)
				{
					string str = CUtils.WEMGetCheckedValue(32, node_data.InnerText);
					dp.WEPStructName = str;
					dp.WEPApxSectionName = str;
				}
				node_data = node.SelectSingleNode("./data/doublePoints/cycle_time_ref");
				if (node_data != null)
				{
					dp.WEPCycleIndex = Convert.ToInt32(node_data.InnerText);
				}
				node_data = node.SelectSingleNode("./data/doublePoints/object");
				if (node_data != null && node_data.Attributes != null && node_data.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_data.Attributes)
					{
						switch (xa.Name)
						{
							case "prefix":
								dp.WEPPrefix = CUtils.WEMGetCheckedValue(32, xa.Value);
								break;
							case "number":
								dp.WEPNumber = Convert.ToInt32(xa.Value);
								break;
							case "address":
								dp.WEPObjectAddress = Convert.ToInt32(xa.Value);
								break;
							case "datatype":
								{
									dp.WEMSetIndexToDatatypeName(xa.Value, stnData);
									WadeEDTEnum[] wadeDataTypesSelector = dp.WEPWadeDataTypesSelector;
									string[] wadeType = dp.WEPWadeDataType.WEMGetWadeTypeNames(wadeDataTypesSelector);
									int nData = dp.WEPIndexOfDataTypeTranslationTable;
                                    object[,] dataType = CUtils.WECDataTypesTranslation;
									dp.WEPWadeDataType.WEPDataTypeNameW = (string)dataType[nData, 5];
									dp.WEPIndexOfDataTypeSelected = WEMGetComboxIndex((string)dataType[nData, 5], wadeType);
								}
								break;
							default:
								throw new Exception();
						}
					}
				}
				stnData.WEPDoublePointsValue = dp;
			}
			catch (Exception ex)
			{
				result = false;
				stnData = null;
				CLogger.Error(ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Maps a name to an enum value by its position in Enum.GetNames, which lists members in
		/// value order. The position equals the value only when members are numbered from zero
		/// without gaps. A name with no exact, case-sensitive match gives the member count, e.g. 3
		/// for a three-member enum, which is no named member.
		/// </summary>
		private MeasuredVariationEnum WEMConvertToVariationType(string sValue)
		{
			int i = 0;
			string[] names = Enum.GetNames(typeof(MeasuredVariationEnum));
			while (i < names.Length && !names[i].Equals(sValue))
			{
				i++;
			}
			return (MeasuredVariationEnum)i;
		}

		/// <summary>
		/// Reads measuredValues like the other sections and adds the variation element. Its method
		/// name is mapped by WEMConvertToVariationType, and value and maximum go into a
		/// time-integral object.
		/// </summary>
		private bool WEMReadMeasured(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			try
			{
				CStation.CMeasured mv = stnData.WEPMeasuredValue;
				XmlNode node_val = node.SelectSingleNode("./data/measuredValues/StructName");
				if (node_val != null)
				{
					string txt = CUtils.WEMGetCheckedValue(32, node_val.InnerText);
					mv.WEPStructName = txt;
					mv.WEPApxSectionName = txt;
				}
				node_val = node.SelectSingleNode("./data/measuredValues/cycle_time_ref");
				if (node_val != null)
				{
					mv.WEPCycleIndex = Convert.ToInt32(node_val.InnerText);
				}
				node_val = node.SelectSingleNode("./data/measuredValues/object");
				if (node_val != null && node_val.Attributes != null && node_val.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_val.Attributes)
					{
						switch (xa.Name)
						{
							case "prefix":
								mv.WEPPrefix = CUtils.WEMGetCheckedValue(32, xa.Value);
								break;
							case "number":
								mv.WEPNumber = Convert.ToInt32(xa.Value);
								break;
							case "address":
								mv.WEPObjectAddress = Convert.ToInt32(xa.Value);
								break;
							case "datatype":
								{
									mv.WEMSetIndexToDatatypeName(xa.Value, stnData);
									WadeEDTEnum[] wadeDataTypesSelector = mv.WEPWadeDataTypesSelector;
									string[] wadeType = mv.WEPWadeDataType.WEMGetWadeTypeNames(wadeDataTypesSelector);
									int nData = mv.WEPIndexOfDataTypeTranslationTable;
                                    object[,] dataType = CUtils.WECDataTypesTranslation;
									mv.WEPWadeDataType.WEPDataTypeNameW = (string)dataType[nData, 5];
									mv.WEPIndexOfDataTypeSelected = WEMGetComboxIndex((string)dataType[nData, 5], wadeType);
								}
								break;
							default:
								throw new Exception();
						}
					}
				}
				node_val = node.SelectSingleNode("./data/measuredValues/variation");
				if (node_val != null && node_val.Attributes != null && node_val.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_val.Attributes)
					{
						switch (xa.Name)
						{
							case "method":
								mv.VariationType = WEMConvertToVariationType(xa.Value);
								break;
							case "value":
								// The object is created here only if the station does not hold one
								// yet, so value and maximum fill the same object in either order.
								if (mv.TimeIntegralValue == null)
								{
									mv.TimeIntegralValue = new CStation.CMeasured.CTimeIntegral();
								}
								mv.TimeIntegralValue.Value = Convert.ToInt32(xa.Value);
								break;
							case "maximum":
								if (mv.TimeIntegralValue == null)
								{
									mv.TimeIntegralValue = new CStation.CMeasured.CTimeIntegral();
								}
								mv.TimeIntegralValue.Reference = Convert.ToInt32(xa.Value);
								break;
							default:
								throw new Exception();
						}
					}
				}
			}
			catch (Exception ex)
			{
				result = false;
				stnData = null;
				CLogger.Error(ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Same positional lookup as WEMConvertToVariationType, for the periodic event names, with
		/// the same result for an unmatched name.
		/// </summary>
		private ItegratedTotalsPeriodicEventEnum WEMConvertToPeriodicEvent(string sValue)
		{
			int i = 0;
			string[] names = Enum.GetNames(typeof(ItegratedTotalsPeriodicEventEnum));
			while (i < names.Length && !names[i].Equals(sValue))
			{
				i++;
			}
			return (ItegratedTotalsPeriodicEventEnum)i;
		}

		/// <summary>
		/// Reads integratedTotals like the other sections and adds the counter element. maxValue is
		/// parsed as unsigned, so a negative number throws, and the periodic event flag is true
		/// only for "1".
		/// </summary>
		private bool WEMReadIntegratedTotals(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			try
			{
				CStation.CIntegratedTotals it = stnData.WEPIntegratedTotalsValue;
				XmlNode node_val = node.SelectSingleNode("./data/integratedTotals/StructName");
				if (node_val != null)
				{
					string txt = CUtils.WEMGetCheckedValue(32, node_val.InnerText);
					it.WEPStructName = txt;
					it.WEPApxSectionName = txt;
				}
				node_val = node.SelectSingleNode("./data/integratedTotals/cycle_time_ref");
				if (node_val != null)
				{
					it.WEPCycleIndex = Convert.ToInt32(node_val.InnerText);
				}
				node_val = node.SelectSingleNode("./data/integratedTotals/object");
				if (node_val != null && node_val.Attributes != null && node_val.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_val.Attributes)
					{
						switch (xa.Name)
						{
							case "prefix":
								it.WEPPrefix = CUtils.WEMGetCheckedValue(32, xa.Value);
								break;
							case "number":
								it.WEPNumber = Convert.ToInt32(xa.Value);
								break;
							case "address":
								it.WEPObjectAddress = Convert.ToInt32(xa.Value);
								break;
							case "datatype":
								{
									it.WEMSetIndexToDatatypeName(xa.Value, stnData);
									WadeEDTEnum[] wadeDataTypesSelector = it.WEPWadeDataTypesSelector;
									string[] wadeType = it.WEPWadeDataType.WEMGetWadeTypeNames(wadeDataTypesSelector);
									int nData = it.WEPIndexOfDataTypeTranslationTable;
                                    object[,] dataType = CUtils.WECDataTypesTranslation;
									it.WEPWadeDataType.WEPDataTypeNameW = (string)dataType[nData, 5];
									it.WEPIndexOfDataTypeSelected = WEMGetComboxIndex((string)dataType[nData, 5], wadeType);
								}
								break;
							default:
								throw new Exception();
						}
					}
				}
				node_val = node.SelectSingleNode("./data/integratedTotals/counter");
				if (node_val != null && node_val.Attributes != null && node_val.Attributes.Count > 0)
				{
					string txt;
					foreach (XmlAttribute xa in node_val.Attributes)
					{
						switch (xa.Name)
						{
							case "maxValue":
								it.WEPResetValue = Convert.ToUInt32(xa.Value);
								break;
							case "periodicEventIsUsed":
								txt = xa.Value;
						it.WEPPeriodicEventIsUsed = txt.Equals("1");
						break;
					case "periodicEvent":
						it.WEPPeriodicEvent = this.WEMConvertToPeriodicEvent(xa.Value);
						break;
					default:
								throw new Exception();
						}
					}
				}
			}
			catch (Exception ex)
			{
				result = false;
				stnData = null;
				CLogger.Error(ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Reads singleCommands. Unlike the point and measured sections there is no cycle_time_ref,
		/// so the cycle index is left as it was.
		/// </summary>
		private bool WEMReadSingleCommands(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			try
			{
				CStation.CSingleCommands sc = stnData.WEPSingleCommandsValue;
				XmlNode node_data = node.SelectSingleNode("./data/singleCommands/StructName");
				if (node_data != null)
				{
					string str = CUtils.WEMGetCheckedValue(32, node_data.InnerText);
					sc.WEPStructName = str;
					sc.WEPApxSectionName = str;
				}
				node_data = node.SelectSingleNode("./data/singleCommands/object");
				if (node_data != null && node_data.Attributes != null && node_data.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_data.Attributes)
					{
						switch (xa.Name)
						{
							case "prefix":
								sc.WEPPrefix = CUtils.WEMGetCheckedValue(32, xa.Value);
								break;
							case "number":
								sc.WEPNumber = Convert.ToInt32(xa.Value);
								break;
							case "address":
								sc.WEPObjectAddress = Convert.ToInt32(xa.Value);
								break;
							case "datatype":
								{
									sc.WEMSetIndexToDatatypeName(xa.Value, stnData);
									WadeEDTEnum[] wadeDataTypesSelector = sc.WEPWadeDataTypesSelector;
									string[] wadeType = sc.WEPWadeDataType.WEMGetWadeTypeNames(wadeDataTypesSelector);
									int nData = sc.WEPIndexOfDataTypeTranslationTable;
                                    object[,] dataType = CUtils.WECDataTypesTranslation;
									sc.WEPWadeDataType.WEPDataTypeNameW = (string)dataType[nData, 5];
									sc.WEPIndexOfDataTypeSelected = WEMGetComboxIndex((string)dataType[nData, 5], wadeType);
								}
								break;
							default:
								throw new Exception();
						}
					}
				}
			}
			catch (Exception ex)
			{
				result = false;
				stnData = null;
				CLogger.Error(ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Reads doubleCommands in the same way as singleCommands.
		/// </summary>
		private bool WEMReadDoubleCommands(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			try
			{
				CStation.CDoubleCommands dc = stnData.WEPDoubleCommandsValue;
				XmlNode node_data = node.SelectSingleNode("./data/doubleCommands/StructName");
				if (node_data != null)
				{
					string str = CUtils.WEMGetCheckedValue(32, node_data.InnerText);
					dc.WEPStructName = str;
					dc.WEPApxSectionName = str;
				}
				node_data = node.SelectSingleNode("./data/doubleCommands/object");
				if (node_data != null && node_data.Attributes != null && node_data.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_data.Attributes)
					{
						switch (xa.Name)
						{
							case "prefix":
								dc.WEPPrefix = CUtils.WEMGetCheckedValue(32, xa.Value);
								break;
							case "number":
								dc.WEPNumber = Convert.ToInt32(xa.Value);
								break;
							case "address":
								dc.WEPObjectAddress = Convert.ToInt32(xa.Value);
								break;
							case "datatype":
								{
									dc.WEMSetIndexToDatatypeName(xa.Value, stnData);
									WadeEDTEnum[] wadeDataTypesSelector = dc.WEPWadeDataTypesSelector;
									string[] wadeType = dc.WEPWadeDataType.WEMGetWadeTypeNames(wadeDataTypesSelector);
									int nData = dc.WEPIndexOfDataTypeTranslationTable;
                                    object[,] dataType = CUtils.WECDataTypesTranslation;
									dc.WEPWadeDataType.WEPDataTypeNameW = (string)dataType[nData, 5];
									dc.WEPIndexOfDataTypeSelected = WEMGetComboxIndex((string)dataType[nData, 5], wadeType);
								}
								break;
							default:
								throw new Exception();
						}
					}
				}
			}
			catch (Exception ex)
			{
				result = false;
				stnData = null;
				CLogger.Error(ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Reads setPoints in the same way as singleCommands, without a cycle reference.
		/// </summary>
		private bool WEMReadSetPoints(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			try
			{
				CStation.CSetPoints sp = stnData.WEPSetPointsValue;
				XmlNode node_data = node.SelectSingleNode("./data/setPoints/StructName");
				if (node_data != null)
				{
					string str = CUtils.WEMGetCheckedValue(32, node_data.InnerText);
					sp.WEPStructName = str;
					sp.WEPApxSectionName = str;
				}
				node_data = node.SelectSingleNode("./data/setPoints/object");
				if (node_data != null && node_data.Attributes != null && node_data.Attributes.Count > 0)
				{
					foreach (XmlAttribute xa in node_data.Attributes)
					{
						switch (xa.Name)
						{
							case "prefix":
								sp.WEPPrefix = CUtils.WEMGetCheckedValue(32, xa.Value);
								break;
							case "number":
								sp.WEPNumber = Convert.ToInt32(xa.Value);
								break;
							case "address":
								sp.WEPObjectAddress = Convert.ToInt32(xa.Value);
								break;
							case "datatype":
								{
									sp.WEMSetIndexToDatatypeName(xa.Value, stnData);
									WadeEDTEnum[] wadeDataTypesSelector = sp.WEPWadeDataTypesSelector;
									string[] wadeType = sp.WEPWadeDataType.WEMGetWadeTypeNames(wadeDataTypesSelector);
									int nData = sp.WEPIndexOfDataTypeTranslationTable;
                                    object[,] dataType = CUtils.WECDataTypesTranslation;
									sp.WEPWadeDataType.WEPDataTypeNameW = (string)dataType[nData, 5];
									sp.WEPIndexOfDataTypeSelected = WEMGetComboxIndex((string)dataType[nData, 5], wadeType);
								}
								break;
							default:
								throw new Exception();
						}
					}
				}
			}
			catch (Exception ex)
			{
				result = false;
				stnData = null;
				CLogger.Error(ex);
				throw ex;
			}
			return result;
		}

		private bool WEMReadSystemDataVariables(XmlNode node, ref CStation stnData)
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// Rebuilds the station list from m_XmlFileName. The list is emptied first, so a failed
		/// load leaves no stations rather than a mix of old and new ones. Without a config element
		/// it returns true with an empty list, and stations are read only when the cycles were read
		/// successfully.
		/// </summary>
		private  bool WEMCreateStationsList()
		{
			bool result = true;
			try
			{
				this.WEMRemoveAllStations();
				this.m_XmlDoc.Load(this.m_XmlFileName);
				// Only the first config element supplies the cycles.
				XmlNodeList list = this.m_XmlDoc.GetElementsByTagName("config");
				if (list.Count > 0)
				{
					result &= this.WEMReadQueryCycles(list[0]);
					// GetElementsByTagName searches the whole document, so station elements at any
					// depth are read, not only children of config.
					list = this.m_XmlDoc.GetElementsByTagName("station");
					if (result)
					{
						foreach (XmlNode node in list)
						{
							// The station comes from the base class before its fields are read,
							// and the XML node is kept on it as WEPXmlStationRoot.
							CStation stnData = this.WEMCreateNewStation();
							stnData.WEPXmlStationRoot = node;
							// The &= operator on bool still evaluates each later reader after one
							// returns false; only a thrown exception stops the loop.
							result &= this.WEMReadStationData(node, ref stnData);
							result &= this.WEMReadDeviceConfig(node, ref stnData);
							result &= this.WEMReadSinglePoints(node, ref stnData);
							result &= this.WEMReadDoublePoints(node, ref stnData);
							result &= this.WEMReadMeasured(node, ref stnData);
							result &= this.WEMReadIntegratedTotals(node, ref stnData);
							result &= this.WEMReadSingleCommands(node, ref stnData);
							result &= this.WEMReadDoubleCommands(node, ref stnData);
							result &= this.WEMReadSetPoints(node, ref stnData);
							result &= this.WEMReadSystemDataVariables(node, ref stnData);
						}
					}
				}
			}
			catch (Exception ex)
			{
				result = false;
				// Clears the partly read list before rethrowing to WEMLoadConfig.
				WEMRemoveAllStations();
				CLogger.Error(ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Starts with no file name. Setting XmlResolver to null stops Load from fetching external
		/// DTDs or entities that the file refers to.
		/// </summary>
		public CProject()
		{
			this.m_XmlFileName = "";
			this.m_XmlDoc = new XmlDocument();
			this.m_XmlDoc.XmlResolver = null;
		}

		/// <summary>
		/// Remembers the file name and loads it. Any exception from the load is logged and turned
		/// into a false result, with the station list left empty.
		/// </summary>
		public bool WEMLoadConfig(string filename)
		{
			bool result = true;
			this.m_XmlFileName = filename;
			try
			{
				result &= this.WEMCreateStationsList();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Writes every station to filename. The layout is config, a comment, a date and the
		/// cycles, then one station element per station holding data and, when a matching system
		/// data table exists, variables. A helper failure is logged and makes the result false, but
		/// writing goes on; an exception raised directly in this method stops the write and closes
		/// the file.
		/// </summary>
		public bool WEMSaveConfig(string filename)
		{
			bool result = true;
			this.m_XmlFileName = filename;
			XmlWriter xmlWriter = null;
			try
			{
				XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
				xmlWriterSettings.Indent = true;
				// Indents with three spaces per level.
				xmlWriterSettings.IndentChars = "   ";
				xmlWriter = XmlWriter.Create(this.m_XmlFileName, xmlWriterSettings);
				// Passing true writes standalone="yes" in the XML declaration.
				xmlWriter.WriteStartDocument(true);
				xmlWriter.WriteStartElement("config");
				xmlWriter.WriteComment("W315/320 configuration file");
				// The date uses the local culture's short formats and is not read back by
				// WEMCreateStationsList.
				DateTime now = DateTime.Now;
				string currentDate = now.ToShortDateString()+ " " +now.ToShortTimeString();
				xmlWriter.WriteElementString("date", currentDate);
				result &= this.WEMSaveQueryCycles(this.WEPCyclesValue, xmlWriter);
			foreach (CStation station in this.GetItem())
			{
                // Walks WorkerEnum values from EN_None to EN_Last in numeric order, so the enum
                // order decides the element order. EN_Station must come before the sections, and
                // EN_Last closes them. Values without a case here write nothing.
                for (WorkerEnum order=WorkerEnum.EN_None; order <= WorkerEnum.EN_Last; order=(WorkerEnum)(order+1))
                {
                    switch (order)
                    {
                    case WorkerEnum.EN_None:
                    case WorkerEnum.EN_QueryCycles:
                        break;
                    case WorkerEnum.EN_Station:
				// Opens station and data, which both stay open for the section helpers.
				result &= this.WEMSaveStationData(station, xmlWriter);
                        break;
                    case WorkerEnum.EN_DeviceConfig:
				result &= this.WEMSaveDeviceConfig(station, xmlWriter);
                        break;
                    case WorkerEnum.EN_SinglePoints:
				result &= this.WEMSaveSinglePoints(station, xmlWriter);
                        break;
                    case WorkerEnum.EN_DoublePoints:
				result &= this.WEMSaveDoublePoints(station, xmlWriter);
                        break;
                    case WorkerEnum.EN_Measured:
				result &= this.WEMSaveMeasured(station, xmlWriter);
                        break;
                    case WorkerEnum.EN_IntegratedTotals:
				result &= this.WEMSaveIntegratedTotals(station, xmlWriter);
                        break;
                    case WorkerEnum.EN_SingleCommands:
				result &= this.WEMSaveSingleCommands(station, xmlWriter);
                        break;
                    case WorkerEnum.EN_DoubleCommands:
				result &= this.WEMSaveDoubleCommands(station, xmlWriter);
                        break;
                    case WorkerEnum.EN_SetPoints:
				result &= this.WEMSaveSetPoints(station, xmlWriter);
                        break;
                    case WorkerEnum.EN_Last:
                        // Closes data, so variables becomes a sibling of data inside station.
                        xmlWriter.WriteEndElement();
                        // Finds the table by station name, the name WEMReadStationData gave it on
                        // load. A negative result means there is no table, and no variables
                        // element is written.
                        int n = CMain.WEMFindSystemDataTable(station.WEPStationName);
                        if (n >= 0) {
                            this.WEMWriteSystemDataVariables(n, xmlWriter);
                        }
                        break;
                    }
                }
                // Closes station.
                xmlWriter.WriteEndElement();
                // Cleared after each station, whatever the helpers returned.
                station.WEPIsDirty = false;
			}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
				xmlWriter.Close();
            }
            catch (Exception ex)
            {
                result = false;
                CLogger.Error(ex);
                // The file is released even when writing failed part way.
                if (xmlWriter != null)
                {
                    xmlWriter.Close();
                }
            }
            return result;
		}

		/// <summary>
		/// Returns the position of the first exact match of sElem in sList, or 0 when sElem is
		/// empty or absent, so a missing name cannot be told apart from a match at position 0.
		/// Example: "INT" in BOOL, INT gives 1; "REAL" gives 0.
		/// </summary>
		public int WEMGetComboxIndex(string sElem, string[] sList)
		{
			int nIndex = 0;
			if (sElem.Length > 0)
			{
				for (int i = 0; i < sList.Length; i++)
				{
					if (sElem == sList[i])
					{
						nIndex = i;
						break;
					}
				}
			}
			return nIndex;
		}

        /// <summary>
        /// Writes the name attribute shared by every variable element; it has to run while that
        /// variable element is still open.
        /// </summary>
        private void WEMWriteSystemDataCommon( DataRow r, XmlWriter xmlWriter )
            {
            xmlWriter.WriteAttributeString("name", r["Name"].ToString());
            }

		/// <summary>
		/// Writes one sVarType element with a variable child per row of dtVars. The table needs
		/// Name, State0, State1 and Comment columns, because the DataRow indexer throws for a
		/// missing column. An empty table gives an empty element.
		/// </summary>
		private void WEMWriteSystemDataDigitals( string sVarType, DataTable dtVars, XmlWriter xmlWriter )
			{
			xmlWriter.WriteStartElement(sVarType);
            foreach (DataRow r in dtVars.Rows) {
                xmlWriter.WriteStartElement("variable");
                // unique name
                WEMWriteSystemDataCommon(r, xmlWriter);
                xmlWriter.WriteAttributeString("state0_text", r["State0"].ToString());
                xmlWriter.WriteAttributeString("state1_text", r["State1"].ToString());
                xmlWriter.WriteAttributeString("comment", r["Comment"].ToString());
                // end of element variable
                xmlWriter.WriteEndElement();
                }
			xmlWriter.WriteEndElement();
			}

		/// <summary>
		/// Same as the digital writer, but with the Unit and Comment columns written as
		/// measurement_unit and comment.
		/// </summary>
		private void WEMWriteSystemDataMeasured( string sVarType, DataTable dtVars, XmlWriter xmlWriter )
			{
			xmlWriter.WriteStartElement(sVarType);
            foreach (DataRow r in dtVars.Rows) {
                xmlWriter.WriteStartElement( "variable" );
                // unique name
                WEMWriteSystemDataCommon(r, xmlWriter);
                xmlWriter.WriteAttributeString("measurement_unit", r["Unit"].ToString());
                xmlWriter.WriteAttributeString("comment", r["Comment"].ToString());
                // end of element variable
                xmlWriter.WriteEndElement();
                }
			xmlWriter.WriteEndElement();
			}
		
		/// <summary>
		/// Writes only name and comment for each row.
		/// </summary>
		private void WEMWriteSystemDataIntegratedTotals( string sVarType, DataTable dtVars, XmlWriter xmlWriter )
			{
			xmlWriter.WriteStartElement(sVarType);
            foreach (DataRow r in dtVars.Rows) {
                xmlWriter.WriteStartElement("variable");
                // unique name
                WEMWriteSystemDataCommon(r, xmlWriter);
                xmlWriter.WriteAttributeString("comment", r["Comment"].ToString());
                // end of element variable
                xmlWriter.WriteEndElement();
                }
			xmlWriter.WriteEndElement();
			}
		
		/// <summary>
		/// Same as the integrated totals writer, for the set points table.
		/// </summary>
		private void WEMWriteSystemDataSetpoints( string sVarType, DataTable dtVars, XmlWriter xmlWriter )
			{
			xmlWriter.WriteStartElement(sVarType);
            foreach (DataRow r in dtVars.Rows) {
                xmlWriter.WriteStartElement("variable");
                // unique name
                WEMWriteSystemDataCommon(r, xmlWriter);
                xmlWriter.WriteAttributeString("comment", r["Comment"].ToString());
                // end of element variable
                xmlWriter.WriteEndElement();
                }
			xmlWriter.WriteEndElement();
			}

		/// <summary>
		/// Writes the variables element for system data entry n, with its seven groups in fixed
		/// order. n must be a valid index into CMain.m_SystemDatas; the caller passes it only when
		/// it is not negative.
		/// </summary>
		private void WEMWriteSystemDataVariables( int n, XmlWriter xmlWriter )
			{
			xmlWriter.WriteStartElement("variables");
			WEMWriteSystemDataDigitals( "single_points", CMain.m_SystemDatas[n].WEPSinglePoints, xmlWriter );
			WEMWriteSystemDataDigitals( "single_commands", CMain.m_SystemDatas[n].WEPSingleCommands, xmlWriter );
			WEMWriteSystemDataDigitals( "double_points", CMain.m_SystemDatas[n].WEPDoublePoints, xmlWriter );
			WEMWriteSystemDataDigitals( "double_commands", CMain.m_SystemDatas[n].WEPDoubleCommands, xmlWriter );
			WEMWriteSystemDataMeasured( "measured", CMain.m_SystemDatas[n].WEPMeasured, xmlWriter );
			WEMWriteSystemDataSetpoints( "set_points", CMain.m_SystemDatas[n].WEPSetPoints, xmlWriter );
			WEMWriteSystemDataIntegratedTotals( "integrated_totals", CMain.m_SystemDatas[n].WEPIntegratedTotals, xmlWriter );
			xmlWriter.WriteEndElement();
			}
		
		/// <summary>
		/// Opens station with name and version attributes and then data, leaving both open.
		/// WEMSaveConfig closes them at EN_Last and after its loop.
		/// </summary>
		private bool WEMSaveStationData(CStation station, XmlWriter xmlWriter)
		{
			bool result = true;
			try
			{
				xmlWriter.WriteStartElement("station");
				xmlWriter.WriteAttributeString("name", station.WEPStationName);
				xmlWriter.WriteAttributeString("version", station.WEPVersion);
				xmlWriter.WriteStartElement("data");
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Writes slots from 1 onward as cycle1, cycle2 and so on. Slot 0 is not written because
		/// the reader sets it to 0. WEMReadQueryCycles reads these back by position, so their
		/// written order matters more than their names.
		/// </summary>
		private bool WEMSaveQueryCycles(CStations.CCycles cyclesData, XmlWriter xmlWriter)
		{
			bool result = true;
			try
			{
				xmlWriter.WriteStartElement("cycles");
				for (int i = 1; i < cyclesData.WEPData.Length; i++)
				{
					xmlWriter.WriteAttributeString("cycle" + i, cyclesData.WEPData[i].ToString());
				}
				xmlWriter.WriteEndElement();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Writes the common element. StructName comes last here, while the reader looks each
		/// element up by path, so the element order does not have to match.
		/// </summary>
		private bool WEMSaveDeviceConfig(CStation station, XmlWriter xmlWriter)
		{
			bool result = true;
			CStation.CDeviceConfig cfg = station.WEPDeviceConfigValue;
			try
			{
                xmlWriter.WriteStartElement("common");
                // elements
                xmlWriter.WriteElementString("description", cfg.WEPStationDescription);
                // elements
                xmlWriter.WriteStartElement("prefix");
                xmlWriter.WriteAttributeString("name", cfg.WEPPrefixValue);
                // Booleans are written as "1" or "0", the form the reader accepts.
                xmlWriter.WriteAttributeString("used", cfg.WEPPrefixIsUsedValue ? "1" : "0");
                xmlWriter.WriteEndElement();
                // elements
                xmlWriter.WriteStartElement("slave");
                xmlWriter.WriteAttributeString("cpu_type", cfg.WEPCpuIndex.ToString());
                xmlWriter.WriteAttributeString("modbus_address", cfg.WEPSlaveAddressValue.ToString());
                xmlWriter.WriteAttributeString("network_address", cfg.WEPNetworkAddress);
                xmlWriter.WriteAttributeString("objectsMW", cfg.WEPObjectsMW.ToString());
                xmlWriter.WriteAttributeString("qualityMW", cfg.WEPQualityMW.ToString());
					xmlWriter.WriteEndElement();

					xmlWriter.WriteElementString("StructName", cfg.WEPStructName);

				xmlWriter.WriteEndElement();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Writes singlePoints with StructName, cycle_time_ref and the object attributes.
		/// </summary>
		private bool WEMSaveSinglePoints(CStation station, XmlWriter xmlWriter)
		{
			bool result = true;
			try
			{
				CStation.CSinglePoints sp = station.WEPSinglePointsValue;
				xmlWriter.WriteStartElement("singlePoints");
				xmlWriter.WriteElementString("StructName", station.WEPSinglePointsValue.WEPStructName);
				xmlWriter.WriteElementString("cycle_time_ref", station.WEPSinglePointsValue.WEPCycleIndex.ToString());
				xmlWriter.WriteStartElement("object");
				xmlWriter.WriteAttributeString("prefix", station.WEPSinglePointsValue.WEPPrefix);
				xmlWriter.WriteAttributeString("number", station.WEPSinglePointsValue.WEPNumber.ToString());
				xmlWriter.WriteAttributeString("address", station.WEPSinglePointsValue.WEPObjectAddress.ToString());
				string wDataType = sp.WEPWadeDataType.WEPDataTypeNameW;
				// An empty type name is replaced by the section's default type, here BOOL.
				if (wDataType.Length > 0)
				{
					xmlWriter.WriteAttributeString("datatype", wDataType);
				}
				else
				{
					xmlWriter.WriteAttributeString("datatype", "BOOL");
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Like single points, with DBOOL as the datatype when none is set.
		/// </summary>
		private bool WEMSaveDoublePoints(CStation station, XmlWriter xmlWriter)
		{
			bool result = true;
			try
			{
				CStation.CDoublePoints dp = station.WEPDoublePointsValue;
				xmlWriter.WriteStartElement("doublePoints");
				xmlWriter.WriteElementString("StructName", station.WEPDoublePointsValue.WEPStructName);
				xmlWriter.WriteElementString("cycle_time_ref", station.WEPDoublePointsValue.WEPCycleIndex.ToString());
				xmlWriter.WriteStartElement("object");
				xmlWriter.WriteAttributeString("prefix", station.WEPDoublePointsValue.WEPPrefix);
				xmlWriter.WriteAttributeString("number", station.WEPDoublePointsValue.WEPNumber.ToString());
				xmlWriter.WriteAttributeString("address", station.WEPDoublePointsValue.WEPObjectAddress.ToString());
				string wDataType = dp.WEPWadeDataType.WEPDataTypeNameW;
				if (wDataType.Length > 0)
				{
					xmlWriter.WriteAttributeString("datatype", wDataType);
				}
				else
				{
					xmlWriter.WriteAttributeString("datatype", "DBOOL");
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Writes measuredValues, using INT when no datatype is set, plus the variation element.
		/// TimeIntegralValue must exist, because its Value and Reference are read without a null
		/// check, and an exception here only becomes a false result.
		/// </summary>
		private bool WEMSaveMeasured(CStation station, XmlWriter xmlWriter)
		{
			bool result = true;
			try
			{
				CStation.CMeasured mv = station.WEPMeasuredValue;
				xmlWriter.WriteStartElement("measuredValues");
				xmlWriter.WriteElementString("StructName", mv.WEPStructName);
				xmlWriter.WriteElementString("cycle_time_ref", station.WEPMeasuredValue.WEPCycleIndex.ToString());
				xmlWriter.WriteStartElement("object");
				xmlWriter.WriteAttributeString("prefix", mv.WEPPrefix);
				xmlWriter.WriteAttributeString("number", mv.WEPNumber.ToString());
				xmlWriter.WriteAttributeString("address", mv.WEPObjectAddress.ToString());
				string wDataType = mv.WEPWadeDataType.WEPDataTypeNameW;
				if (wDataType.Length > 0)
				{
					xmlWriter.WriteAttributeString("datatype", wDataType);
				}
				else
				{
					xmlWriter.WriteAttributeString("datatype", "INT");
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteStartElement("variation");
				// WEMConvertToVariationType maps this text back on load only if it matches an enum
				// member name exactly.
				xmlWriter.WriteAttributeString("method", mv.VariationTypeToString());
				xmlWriter.WriteAttributeString("value", mv.TimeIntegralValue.Value.ToString());
				xmlWriter.WriteAttributeString("maximum", mv.TimeIntegralValue.Reference.ToString());
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Writes integratedTotals with UDINT as the default datatype, plus the counter element.
		/// Its periodicEvent text is read back by name through WEMConvertToPeriodicEvent.
		/// </summary>
		private bool WEMSaveIntegratedTotals(CStation station, XmlWriter xmlWriter)
		{
			bool result = true;
			try
			{
				CStation.CIntegratedTotals it = station.WEPIntegratedTotalsValue;
				xmlWriter.WriteStartElement("integratedTotals");
				xmlWriter.WriteElementString("StructName", station.WEPIntegratedTotalsValue.WEPStructName);
				xmlWriter.WriteElementString("cycle_time_ref", station.WEPIntegratedTotalsValue.WEPCycleIndex.ToString());
				xmlWriter.WriteStartElement("object");
				xmlWriter.WriteAttributeString("prefix", station.WEPIntegratedTotalsValue.WEPPrefix);
				xmlWriter.WriteAttributeString("number", station.WEPIntegratedTotalsValue.WEPNumber.ToString());
				xmlWriter.WriteAttributeString("address", station.WEPIntegratedTotalsValue.WEPObjectAddress.ToString());
				string wDataType = it.WEPWadeDataType.WEPDataTypeNameW;
				if (wDataType.Length > 0)
				{
					xmlWriter.WriteAttributeString("datatype", wDataType);
				}
				else
				{
					xmlWriter.WriteAttributeString("datatype", "UDINT");
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteStartElement("counter");
				xmlWriter.WriteAttributeString("maxValue", station.WEPIntegratedTotalsValue.WEPResetValue.ToString());
				xmlWriter.WriteAttributeString("periodicEventIsUsed", station.WEPIntegratedTotalsValue.WEPPeriodicEventIsUsed ? "1" : "0");
				xmlWriter.WriteAttributeString("periodicEvent", station.WEPIntegratedTotalsValue.WEMPeriodicEventToString());
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Writes singleCommands without a cycle_time_ref, matching its reader, with BOOL as the
		/// default datatype.
		/// </summary>
		private bool WEMSaveSingleCommands(CStation station, XmlWriter xmlWriter)
		{
			bool result = true;
			try
			{
				CStation.CSingleCommands sc = station.WEPSingleCommandsValue;
				xmlWriter.WriteStartElement("singleCommands");
				xmlWriter.WriteElementString("StructName", station.WEPSingleCommandsValue.WEPStructName);
				xmlWriter.WriteStartElement("object");
				xmlWriter.WriteAttributeString("prefix", station.WEPSingleCommandsValue.WEPPrefix);
				xmlWriter.WriteAttributeString("number", station.WEPSingleCommandsValue.WEPNumber.ToString());
				xmlWriter.WriteAttributeString("address", station.WEPSingleCommandsValue.WEPObjectAddress.ToString());
				string wDataType = sc.WEPWadeDataType.WEPDataTypeNameW;
				if (wDataType.Length > 0)
				{
					xmlWriter.WriteAttributeString("datatype", wDataType);
				}
				else
				{
					xmlWriter.WriteAttributeString("datatype", "BOOL");
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Like single commands, with DBOOL as the default datatype.
		/// </summary>
		private bool WEMSaveDoubleCommands(CStation station, XmlWriter xmlWriter)
		{
			bool result = true;
			try
			{
				CStation.CDoubleCommands dc = station.WEPDoubleCommandsValue;
				xmlWriter.WriteStartElement("doubleCommands");
				xmlWriter.WriteElementString("StructName", station.WEPDoubleCommandsValue.WEPStructName);
				xmlWriter.WriteStartElement("object");
				xmlWriter.WriteAttributeString("prefix", station.WEPDoubleCommandsValue.WEPPrefix);
				xmlWriter.WriteAttributeString("number", station.WEPDoubleCommandsValue.WEPNumber.ToString());
				xmlWriter.WriteAttributeString("address", station.WEPDoubleCommandsValue.WEPObjectAddress.ToString());
				string wDataType = dc.WEPWadeDataType.WEPDataTypeNameW;
				if (wDataType.Length > 0)
				{
					xmlWriter.WriteAttributeString("datatype", wDataType);
				}
				else
				{
					xmlWriter.WriteAttributeString("datatype", "DBOOL");
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}

			/// <summary>
			/// Like single commands, with INT as the default datatype.
			/// </summary>
			private bool WEMSaveSetPoints(CStation station, XmlWriter xmlWriter)
			{
			bool result = true;
			try
			{
				CStation.CSetPoints sp = station.WEPSetPointsValue;
				xmlWriter.WriteStartElement("setPoints");
				xmlWriter.WriteElementString("StructName", station.WEPSetPointsValue.WEPStructName);
				xmlWriter.WriteStartElement("object");
				xmlWriter.WriteAttributeString("prefix", station.WEPSetPointsValue.WEPPrefix);
				xmlWriter.WriteAttributeString("number", station.WEPSetPointsValue.WEPNumber.ToString());
				xmlWriter.WriteAttributeString("address", station.WEPSetPointsValue.WEPObjectAddress.ToString());
				string wDataType = sp.WEPWadeDataType.WEPDataTypeNameW;
				if (wDataType.Length > 0)
				{
					xmlWriter.WriteAttributeString("datatype", wDataType);
				}
				else
				{
					xmlWriter.WriteAttributeString("datatype", "INT");
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
			}
			catch (Exception ex)
			{
				result = false;
				CLogger.Error(ex);
			}
			return result;
		}
	}
}
