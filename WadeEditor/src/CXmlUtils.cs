using System;
using System.Windows.Forms;
using System.Xml;
using static WadeEditor.CBuilder;

namespace WadeEditor
{
    /// <summary>
    /// The parts that every XML file of the build shares, written through the builder's
    /// XmlWriter: the root element with its file header, data blocks of variables, FFB blocks of
    /// the FBD sections with their pins, the declarations of the FFB instances, and the header of
    /// the spreadsheet (SpreadsheetML) variables list.
    /// </summary>
    public class CXmlUtils
    {
        private const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";

        private readonly XmlWriter m_Writer;

        public CXmlUtils(XmlWriter writer)
        {
            m_Writer = writer;
        }

        /// <summary>
        /// Starts the document and its root element, and writes the file header (producer and
        /// date) and the content header (the station's name and version). The root stays open for
        /// the caller, who closes it.
        /// </summary>
        public void WEMWriteXmlHeader(CStation station, string sRootElement)
        {
            string sDateTime = "date_and_time#" + CDateAndTime.WEMToUnityDateTime(DateTime.Now, true);
            m_Writer.WriteStartDocument();
            m_Writer.WriteStartElement(sRootElement);

            m_Writer.WriteStartElement("fileHeader");
            m_Writer.WriteAttributeString("product", Application.ProductName + " " + Application.ProductVersion);
            m_Writer.WriteAttributeString("dateTime", sDateTime);
            m_Writer.WriteAttributeString("content", sRootElement);
            m_Writer.WriteEndElement();

            m_Writer.WriteStartElement("contentHeader");
            m_Writer.WriteAttributeString("name", station.WEPStationName);
            m_Writer.WriteAttributeString("version", station.WEPVersion);
            m_Writer.WriteAttributeString("dateTime", sDateTime);
            m_Writer.WriteEndElement();
        }

        /// <summary>A data block holding one variable.</summary>
        public void WEMWriteXmlDataBlock(string sName, string sTypeName, string sAddress)
        {
            WEMWriteXmlDataBlockStart(sName, sTypeName, sAddress);
            WEMWriteXmlDataBlockEnd();
        }

        /// <summary>Opens a data block and declares its first variable; more may follow before the end.</summary>
        public void WEMWriteXmlDataBlockStart(string sName, string sTypeName, string sAddress)
        {
            m_Writer.WriteStartElement("dataBlock");
            WEMWriteXmlOneVariable(sName, sTypeName, sAddress);
        }

        public void WEMWriteXmlDataBlockEnd()
        {
            m_Writer.WriteEndElement();
        }

        /// <summary>One variable: its name, type and, when it has one, its located address (e.g. "%MW100").</summary>
        public void WEMWriteXmlOneVariable(string sName, string sTypeName, string sAddress)
        {
            m_Writer.WriteStartElement("variables");
            m_Writer.WriteAttributeString("name", sName);
            m_Writer.WriteAttributeString("typeName", sTypeName);
            if (!string.IsNullOrEmpty(sAddress))
            {
                m_Writer.WriteAttributeString("topologicalAddress", sAddress);
            }
            m_Writer.WriteEndElement();
        }

        /// <summary>
        /// One function block of an FBD network: its instance and type, position and size, and
        /// each input and output pin with the variable wired to it (a pin without one stays open).
        /// </summary>
        public bool WEMWriteXmlFFBBlock(CFFBBlock ffb)
        {
            try
            {
                m_Writer.WriteStartElement("FFBBlock");
                m_Writer.WriteAttributeString("instanceName", ffb.WEPInstanceName);
                m_Writer.WriteAttributeString("typeName", ffb.WEPTypeName);
                m_Writer.WriteAttributeString("width", ffb.WEPWidth.ToString());
                m_Writer.WriteAttributeString("height", ffb.WEPHight.ToString());
                m_Writer.WriteAttributeString("enEN", "false");
                m_Writer.WriteAttributeString("enENO", ffb.WEPENOEnabler ? "false" : "true");

                m_Writer.WriteStartElement("objPosition");
                m_Writer.WriteAttributeString("posX", ffb.WEPPosX.ToString());
                m_Writer.WriteAttributeString("posY", ffb.WEPPosY.ToString());
                m_Writer.WriteEndElement();

                m_Writer.WriteStartElement("descriptionFFB");
                WEMWriteXmlPins("inputVariable", ffb.WEPInputPins);
                WEMWriteXmlPins("outputVariable", ffb.WEPOutputPins);
                m_Writer.WriteEndElement();

                m_Writer.WriteEndElement();
                return true;
            }
            catch (Exception e)
            {
                CExceptionHandler.WEMProcessError(e);
                return false;
            }
        }

        private void WEMWriteXmlPins(string sElement, CPins pins)
        {
            if (pins == null)
            {
                return;
            }
            foreach (CPin pin in pins)
            {
                m_Writer.WriteStartElement(sElement);
                m_Writer.WriteAttributeString("formalParameter", pin.WEPPformalParamName);
                if (pin.WEPPeffectiveParamName != null)
                {
                    m_Writer.WriteAttributeString("effectiveParameter", pin.WEPPeffectiveParamName);
                }
                if (pin.WEPPinvertedPin)
                {
                    m_Writer.WriteAttributeString("invertedPin", "true");
                }
                m_Writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Declares the instances sBaseName_0 .. sBaseName_(nCount-1) of the block type, the names
        /// the FBD blocks were given; with bDataBlock they are written inside a data block.
        /// </summary>
        public void WEMWriteXmlFFBInstances(bool bDataBlock, int nCount, string sBaseName, string sTypeName)
        {
            if (bDataBlock)
            {
                m_Writer.WriteStartElement("dataBlock");
            }
            for (int i = 0; i < nCount; i++)
            {
                WEMWriteXmlOneVariable(sBaseName + "_" + i.ToString(), sTypeName, null);
            }
            if (bDataBlock)
            {
                m_Writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Starts a spreadsheet workbook for the station: the namespaces its worksheets use (ss, x),
        /// the document properties and the header-row style "s21". The workbook stays open; the
        /// end of the document closes it.
        /// </summary>
        public void WEMWriteExcelXmlHeader(CStation station)
        {
            m_Writer.WriteStartDocument();
            m_Writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
            m_Writer.WriteStartElement("Workbook", SpreadsheetNamespace);
            m_Writer.WriteAttributeString("xmlns", "o", null, "urn:schemas-microsoft-com:office:office");
            m_Writer.WriteAttributeString("xmlns", "x", null, "urn:schemas-microsoft-com:office:excel");
            m_Writer.WriteAttributeString("xmlns", "ss", null, SpreadsheetNamespace);

            m_Writer.WriteStartElement("DocumentProperties", "urn:schemas-microsoft-com:office:office");
            m_Writer.WriteElementString("Title", "urn:schemas-microsoft-com:office:office", station.WEPStationName);
            m_Writer.WriteElementString("Created", "urn:schemas-microsoft-com:office:office", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ssZ"));
            m_Writer.WriteEndElement();

            m_Writer.WriteStartElement("Styles");
            m_Writer.WriteStartElement("Style");
            m_Writer.WriteAttributeString("ss", "ID", null, "s21");
            m_Writer.WriteStartElement("Alignment");
            m_Writer.WriteAttributeString("ss", "Vertical", null, "Top");
            m_Writer.WriteAttributeString("ss", "WrapText", null, "1");
            m_Writer.WriteEndElement();
            m_Writer.WriteStartElement("Font");
            m_Writer.WriteAttributeString("ss", "Bold", null, "1");
            m_Writer.WriteEndElement();
            m_Writer.WriteEndElement();
            m_Writer.WriteEndElement();
        }
    }
}
