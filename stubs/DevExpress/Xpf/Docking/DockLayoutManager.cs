// Stand-in for DevExpress WPF (DevExpress.Xpf.Docking): the real library is not available here. Only the members this module calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;

namespace DevExpress.Xpf.Docking
{
    /// <summary>
    /// The container of the docked panels; here a grid whose layout (the widths of its columns and the heights of its rows,
    /// which the splitters change) can be written to an XML file and read back.
    /// </summary>
    public class DockLayoutManager : System.Windows.Controls.Grid
    {
        /// <summary>
        /// Writes the current layout to the XML file at path, making its folder when missing.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("A file path is required.", nameof(path));
            }
            string fullPath = Path.GetFullPath(path);
            string folder = Path.GetDirectoryName(fullPath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(fullPath, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("DockLayoutManager");
                writer.WriteStartElement("ColumnDefinitions");
                foreach (ColumnDefinition column in ColumnDefinitions)
                {
                    writer.WriteStartElement("Column");
                    writer.WriteAttributeString("Width", column.Width.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteStartElement("RowDefinitions");
                foreach (RowDefinition row in RowDefinitions)
                {
                    writer.WriteStartElement("Row");
                    writer.WriteAttributeString("Height", row.Height.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Reads back the layout that SaveLayoutToXml wrote at path: the column widths and row heights, in their order.
        /// Bindings on the definitions are kept.
        /// </summary>
        public void RestoreLayoutFromXml(string path)
        {
            XElement layout = XDocument.Load(path).Root;
            GridLengthConverter converter = new GridLengthConverter();
            List<string> widths = layout.Elements("ColumnDefinitions").Elements("Column").Select(c => (string)c.Attribute("Width")).ToList();
            for (int i = 0; i < Math.Min(widths.Count, ColumnDefinitions.Count); i++)
            {
                ColumnDefinitions[i].SetCurrentValue(ColumnDefinition.WidthProperty, converter.ConvertFromInvariantString(widths[i]));
            }
            List<string> heights = layout.Elements("RowDefinitions").Elements("Row").Select(r => (string)r.Attribute("Height")).ToList();
            for (int i = 0; i < Math.Min(heights.Count, RowDefinitions.Count); i++)
            {
                RowDefinitions[i].SetCurrentValue(RowDefinition.HeightProperty, converter.ConvertFromInvariantString(heights[i]));
            }
        }
    }
}
