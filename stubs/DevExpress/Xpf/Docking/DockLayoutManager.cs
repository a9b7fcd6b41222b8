// Stand-in for DevExpress WPF (DevExpress.Xpf.Docking): the real library is not available here. Only the members this module calls.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace DevExpress.Xpf.Docking
{
    /// <summary>
    /// The container of the docked panels; here a grid whose layout (its rows, columns and the sizes of its named parts)
    /// can be written to an XML file.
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
                WriteAttribute(writer, "Name", Name);
                writer.WriteStartElement("ColumnDefinitions");
                foreach (ColumnDefinition column in ColumnDefinitions)
                {
                    writer.WriteStartElement("Column");
                    WriteAttribute(writer, "Width", column.Width.ToString());
                    WriteAttribute(writer, "ActualWidth", Format(column.ActualWidth));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteStartElement("RowDefinitions");
                foreach (RowDefinition row in RowDefinitions)
                {
                    writer.WriteStartElement("Row");
                    WriteAttribute(writer, "Height", row.Height.ToString());
                    WriteAttribute(writer, "ActualHeight", Format(row.ActualHeight));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                foreach (UIElement child in Children)
                {
                    FrameworkElement element = child as FrameworkElement;
                    if (element != null)
                    {
                        WriteItem(writer, element);
                    }
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        private static void WriteItem(XmlWriter writer, FrameworkElement element)
        {
            writer.WriteStartElement("Item");
            WriteAttribute(writer, "Type", element.GetType().Name);
            WriteAttribute(writer, "Name", element.Name);
            WriteAttribute(writer, "Row", System.Windows.Controls.Grid.GetRow(element).ToString(CultureInfo.InvariantCulture));
            WriteAttribute(writer, "Column", System.Windows.Controls.Grid.GetColumn(element).ToString(CultureInfo.InvariantCulture));
            WriteAttribute(writer, "Width", Format(element.ActualWidth));
            WriteAttribute(writer, "Height", Format(element.ActualHeight));
            WriteAttribute(writer, "Visibility", element.Visibility.ToString());
            WriteNamedDescendants(writer, element);
            writer.WriteEndElement();
        }

        private static void WriteNamedDescendants(XmlWriter writer, DependencyObject parent)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                FrameworkElement childElement = child as FrameworkElement;
                if (childElement == null)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(childElement.Name))
                {
                    WriteNamedDescendants(writer, childElement);
                }
                else
                {
                    WriteItem(writer, childElement);
                }
            }
        }

        private static void WriteAttribute(XmlWriter writer, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                writer.WriteAttributeString(name, value);
            }
        }

        private static string Format(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
