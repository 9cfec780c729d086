// Stand-in for the Windows API: the types and members that ToastHelper names, and no more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Windows.Foundation.Metadata
{
    public enum MarshalingType { Agile }
    public enum ThreadingModel { Both }
    public sealed class MarshalingBehaviorAttribute : Attribute { public MarshalingBehaviorAttribute(MarshalingType type) { } }
    public sealed class ThreadingAttribute : Attribute { public ThreadingAttribute(ThreadingModel model) { } }
    public sealed class VersionAttribute : Attribute { public VersionAttribute(uint version) { } }
    public sealed class ActivatableAttribute : Attribute { public ActivatableAttribute(uint version) { } }
    public sealed class StaticAttribute : Attribute { public StaticAttribute(Type type, uint version) { } }
    public sealed class ExclusiveToAttribute : Attribute { public ExclusiveToAttribute(Type type) { } }
    public sealed class GuidAttribute : Attribute
    {
        public GuidAttribute(uint a, ushort b, ushort c, byte d, byte e, byte f, byte g, byte h, byte i, byte j, byte k) { }
    }
}

namespace Windows.Foundation
{
    public interface IStringable { string ToString(); }
}

namespace Windows.Foundation.Collections
{
    public interface IMap<K, V> : IDictionary<K, V> { }
    public sealed class StringMap : Dictionary<string, string>, IMap<string, string> { }
}

namespace Windows.Data.Xml.Dom
{
    public class XmlNode
    {
        internal readonly System.Xml.XmlNode Node;
        internal XmlNode(System.Xml.XmlNode node) => Node = node;
        public void AppendChild(XmlNode child) => Node.AppendChild(child.Node);
        /// <summary>
        /// Only element matches come back here, and other nodes give null, unlike Windows, which
        /// also returns attribute and text nodes.
        /// </summary>
        public XmlNode SelectSingleNode(string xpath) => Node.SelectSingleNode(xpath) is System.Xml.XmlElement e ? new XmlElement(e) : null;
        public string GetXml() => Node.OuterXml;
    }

    public sealed class XmlElement : XmlNode
    {
        internal XmlElement(System.Xml.XmlElement element) : base(element) { }
        public void SetAttribute(string name, string value) => ((System.Xml.XmlElement)Node).SetAttribute(name, value);
    }

    public sealed class XmlNodeList
    {
        readonly System.Xml.XmlNodeList list;
        internal XmlNodeList(System.Xml.XmlNodeList list) => this.list = list;
        public XmlNode this[int index] => new XmlNode(list[index]);
    }

    public sealed class XmlDocument : XmlNode
    {
        internal XmlDocument(string xml) : base(new System.Xml.XmlDocument()) => Document.LoadXml(xml);
        System.Xml.XmlDocument Document => (System.Xml.XmlDocument)Node;
        public XmlNode CreateTextNode(string data) => new XmlNode(Document.CreateTextNode(data));
        public XmlNodeList GetElementsByTagName(string name) => new XmlNodeList(Document.GetElementsByTagName(name));
    }
}

namespace Windows.UI.Notifications
{
    using Windows.Data.Xml.Dom;

    public enum ToastTemplateType { ToastText02 }

    public static class ToastNotificationManager
    {
        public static XmlDocument GetTemplateContent(ToastTemplateType type) => new XmlDocument(
            $"<toast><visual><binding template=\"{type}\"><text id=\"1\"></text><text id=\"2\"></text></binding></visual></toast>");
        public static ToastNotifier CreateToastNotifier() => new ToastNotifier();
    }

    public sealed class ToastNotification
    {
        public ToastNotification(XmlDocument content) => Content = content;
        public XmlDocument Content { get; }
        public bool SuppressPopup { get; set; }
    }

    public sealed class ToastNotifier
    {
        /// <summary>
        /// Writes the toast XML to the console instead of displaying it as Windows does, and
        /// ignores SuppressPopup.
        /// </summary>
        public void Show(ToastNotification notification) => Console.WriteLine(notification.Content.GetXml());
    }
}

namespace Windows.ApplicationModel.Resources
{
    public sealed class ResourceLoader
    {
        public static ResourceLoader GetForViewIndependentUse() => new ResourceLoader();
        /// <summary>
        /// Always reads the en-US Resources.resw file next to the executable, unlike Windows, which
        /// picks resources by the user's language.
        /// </summary>
        public string GetString(string resource) =>
            XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Strings", "en-US", "Resources.resw")).Root.Elements("data")
                .FirstOrDefault(d => (string)d.Attribute("name") == resource)?.Element("value")?.Value ?? "";
    }
}
