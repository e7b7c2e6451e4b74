// Stand-in PST store format (see STAND-INS.md): item <-> XML element, shared by the reader plug-in and PAW.dll (linked there).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using TORTEZA.SysMessagingItems;

namespace StandInPst
{
    /// <summary>
    /// Items are kept as XML elements named after their class, with one child element per stored
    /// property, a layout unrelated to Outlook's binary PST format.
    /// </summary>
    internal static class StoreFormat
    {
        public const string RootElement = "PersonalStorage";
        public const string FolderElement = "Folder";
        public const string AttachmentElement = "Attachment";
        public const string MemberElement = "Member";

        // An item element is named after its class.
        private static readonly Type[] ItemClasses =
        {
            typeof(Mail), typeof(AppointmentItem), typeof(ContactItem), typeof(TaskItem),
            typeof(JournalItem), typeof(NoteItem), typeof(DistListItem)
        };

        public static Type ItemClass(string p_elementName)
        {
            foreach (Type type in ItemClasses)
            {
                if (type.Name == p_elementName)
                    return type;
            }
            return null;
        }

        public static GenericMessageItem ReadItem(XElement p_element)
        {
            Type type = ItemClass(p_element.Name.LocalName);
            if (type == null)
                return null;
            GenericMessageItem item = (GenericMessageItem)Activator.CreateInstance(type);
            DistListItem distList = item as DistListItem;

            foreach (XElement child in p_element.Elements())
            {
                string name = child.Name.LocalName;
                if (name == AttachmentElement)
                {
                    item.Attachments.Add(ReadAttachment(child));
                }
                else if (name == MemberElement && distList != null)
                {
                    distList.Members.Add(new DistListEntry
                    {
                        Name = (string)child.Attribute("Name"),
                        EmailID = (string)child.Attribute("EmailID")
                    });
                }
                else
                {
                    PropertyInfo property = type.GetProperty(name);
                    if (property != null && IsStored(property))
                        property.SetValue(item, Parse(child.Value, property.PropertyType), null);
                }
            }
            return item;
        }

        public static XElement WriteItem(GenericMessageItem p_item)
        {
            Type type = p_item.GetType();
            XElement element = new XElement(type.Name);
            foreach (PropertyInfo property in PropertiesBaseFirst(type))
            {
                if (!IsStored(property))
                    continue;
                string text = Format(property.GetValue(p_item, null));
                if (text != null)
                    element.Add(new XElement(property.Name, text));
            }

            DistListItem distList = p_item as DistListItem;
            if (distList != null)
            {
                foreach (DistListEntry entry in distList.Members)
                {
                    XElement member = new XElement(MemberElement);
                    if (entry.Name != null) member.SetAttributeValue("Name", entry.Name);
                    if (entry.EmailID != null) member.SetAttributeValue("EmailID", entry.EmailID);
                    element.Add(member);
                }
            }

            foreach (Attachment attachment in p_item.Attachments)
                element.Add(WriteAttachment(attachment));
            return element;
        }

        // Subject (declared on the base class) first, then the class's own properties.
        private static List<PropertyInfo> PropertiesBaseFirst(Type p_type)
        {
            List<PropertyInfo> properties = new List<PropertyInfo>();
            if (p_type.BaseType != null && p_type.BaseType != typeof(object))
                properties.AddRange(PropertiesBaseFirst(p_type.BaseType));
            properties.AddRange(p_type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
            return properties;
        }

        private static Attachment ReadAttachment(XElement p_element)
        {
            Attachment attachment = new Attachment();
            attachment.FileName = (string)p_element.Attribute("FileName") ?? "";
            attachment.DisplayName = (string)p_element.Attribute("DisplayName") ?? attachment.FileName;
            string created = (string)p_element.Attribute("CreationTime");
            if (!string.IsNullOrEmpty(created))
                attachment.CreationTime = ParseDate(created);
            attachment.AsArray = Convert.FromBase64String(p_element.Value.Trim());
            attachment.FileSize = attachment.AsArray.Length;
            return attachment;
        }

        private static XElement WriteAttachment(Attachment p_attachment)
        {
            XElement element = new XElement(AttachmentElement);
            element.SetAttributeValue("FileName", p_attachment.FileName ?? "");
            if (!string.IsNullOrEmpty(p_attachment.DisplayName) && p_attachment.DisplayName != p_attachment.FileName)
                element.SetAttributeValue("DisplayName", p_attachment.DisplayName);
            if (p_attachment.CreationTime != DateTime.MinValue)
                element.SetAttributeValue("CreationTime", Format(p_attachment.CreationTime));
            if (p_attachment.AsArray != null)
                element.Value = Convert.ToBase64String(p_attachment.AsArray);
            return element;
        }

        // The data properties of an item: plain values with a setter. m_ members are the reader's bookkeeping
        // and the folder path comes from the enclosing Folder element.
        private static bool IsStored(PropertyInfo p_property)
        {
            if (!p_property.CanWrite || !p_property.CanRead || p_property.Name.StartsWith("m_"))
                return false;
            if (p_property.Name == "FolderPath" || p_property.Name == "FoldePath")
                return false;
            Type type = p_property.PropertyType;
            return type == typeof(string) || type == typeof(DateTime) || type == typeof(int)
                || type == typeof(long) || type == typeof(bool) || type.IsEnum;
        }

        private static object Parse(string p_text, Type p_type)
        {
            if (p_type == typeof(string))
                return p_text;
            if (p_type == typeof(DateTime))
                return ParseDate(p_text);
            if (p_type.IsEnum)
                return Enum.Parse(p_type, p_text.Trim(), true);
            return Convert.ChangeType(p_text.Trim(), p_type, CultureInfo.InvariantCulture);
        }

        private static DateTime ParseDate(string p_text)
        {
            return DateTime.Parse(p_text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        // null for values left at their default, so they are not written.
        private static string Format(object p_value)
        {
            if (p_value == null)
                return null;
            if (p_value is string)
                return (string)p_value == "" ? null : (string)p_value;
            if (p_value is DateTime)
            {
                DateTime date = (DateTime)p_value;
                return date == DateTime.MinValue ? null : date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (p_value is bool)
                return (bool)p_value ? "true" : null;
            if (p_value.GetType().IsEnum)
                return Convert.ToInt64(p_value) == 0 ? null : p_value.ToString();
            string number = Convert.ToString(p_value, CultureInfo.InvariantCulture);
            return number == "0" ? null : number;
        }

        public static string FolderName(XElement p_folder)
        {
            return (string)p_folder.Attribute("Name") ?? "";
        }

        public static FolderType FolderTypeOf(XElement p_folder)
        {
            FolderType type;
            string text = (string)p_folder.Attribute("Type");
            if (text != null && Enum.TryParse(text, true, out type))
                return type;
            return FolderType.Inbox;
        }
    }
}
