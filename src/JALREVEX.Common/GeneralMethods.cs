using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace JALREVEX.Common {
    /// <summary>
    /// Mouse cursor shown by <see cref="GeneralMethods.CursorAnimation"/>.
    /// </summary>
    public enum CusorState {
        /// <summary>The default arrow cursor.</summary>
        Normal,
        /// <summary>The busy (wait) cursor.</summary>
        Wait
    }

    /// <summary>
    /// Helpers shared by the views and plugins.
    /// </summary>
    public static class GeneralMethods {

        /// <summary>
        /// Shows the wait cursor over the whole application, or restores the default cursor.
        /// Calls from other threads are passed to the application's dispatcher.
        /// </summary>
        public static void CursorAnimation(CusorState state) {
            Cursor cursor = state == CusorState.Wait ? Cursors.Wait : null;
            Dispatcher dispatcher = Application.Current != null ? Application.Current.Dispatcher : Dispatcher.CurrentDispatcher;
            if (dispatcher.CheckAccess())
                Mouse.OverrideCursor = cursor;
            else
                dispatcher.Invoke(new Action(() => Mouse.OverrideCursor = cursor));
        }

        /// <summary>
        /// Turns a device time "HHmmss" into "HH:mm:ss". Shorter or already formatted text is returned unchanged.
        /// </summary>
        public static string GetTimeFormatedString(string time) {
            if (string.IsNullOrEmpty(time) || time.Length < 6 || time.Contains(":"))
                return time;
            return time.Substring(0, 2) + ":" + time.Substring(2, 2) + ":" + time.Substring(4, 2);
        }

        /// <summary>
        /// Serializes each item with XmlSerializer (by its own type) and appends the resulting
        /// element to <paramref name="node"/>. Null items are skipped.
        /// </summary>
        public static void SerializeAppend<T>(XmlNode node, T[] items) {
            XmlDocument owner = node as XmlDocument ?? node.OwnerDocument;
            XmlSerializerNamespaces noNamespaces = new XmlSerializerNamespaces();
            noNamespaces.Add(string.Empty, string.Empty);
            foreach (T item in items) {
                if (item == null)
                    continue;
                XmlDocument itemDocument = new XmlDocument();
                using (XmlWriter writer = itemDocument.CreateNavigator().AppendChild()) {
                    new XmlSerializer(item.GetType()).Serialize(writer, item, noNamespaces);
                }
                node.AppendChild(owner.ImportNode(itemDocument.DocumentElement, true));
            }
        }

        /// <summary>
        /// Deserializes one XML node as T; returns null when the node cannot be read as T.
        /// </summary>
        public static T ConvertNode<T>(XmlNode node) where T : class {
            try {
                using (StringReader reader = new StringReader(node.OuterXml)) {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                }
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Returns the text the terminal SDK gave for an error (the exception message), or an
        /// empty string when there is none.
        /// </summary>
        public static string GetMACIExceptionCode(Exception exception) {
            if (exception == null || exception.Message == null)
                return string.Empty;
            return exception.Message;
        }

        /// <summary>
        /// Returns a dotted IPv4 address as its 32-bit number, e.g. "127.0.0.1" gives 2130706433.
        /// Throws FormatException for text that is not an IPv4 address.
        /// </summary>
        public static long IPAddressToNumber(string ipAddress) {
            IPAddress address = IPAddress.Parse(ipAddress);
            if (address.AddressFamily != AddressFamily.InterNetwork)
                throw new FormatException("Not an IPv4 address: " + ipAddress);
            long number = 0;
            foreach (byte part in address.GetAddressBytes())
                number = (number << 8) | part;
            return number;
        }
    }
}
