/*
 * Builds and shows a two-line Windows toast notification and loads a localized string for the
 * caller. SendToast fills the ToastText02 template's text elements, optionally serializes the
 * launch parameters into a JSON object stored on the toast's launch attribute, and hands the toast
 * to a fresh notifier. Any failure along the way is reported as an HRESULT instead of an
 * exception, so callers check the return value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using Windows.UI.Notifications;
using Windows.Data.Xml.Dom;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.ApplicationModel.Resources;

namespace ToastHelper
{
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Version(0x1000000)]
    [global::Windows.Foundation.Metadata.Activatable(0x1000000)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::ToastHelper.IToastUtilsStatic), 0x1000000)]
    internal sealed class ToastSender : global::ToastHelper.IToastUtilsClass
    {
        public static uint SendToast([In] IDictionary<string, string> launchParameters, [In] string text1, [In] string text2)
        {
            try
            {
                // ToastText02 contains exactly two text elements, which is why indexes 0 and 1
                // below are valid.
                XmlDocument toastXml = ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastText02);

                XmlNodeList stringElements = toastXml.GetElementsByTagName("text");
                stringElements[0].AppendChild(toastXml.CreateTextNode(text1));
                stringElements[1].AppendChild(toastXml.CreateTextNode(text2));

                if (launchParameters != null)
                {
                    StringBuilder queryString = new StringBuilder();

                    queryString.Append("{");
                    // Builds a flat JSON object by hand, e.g. {a:"1", b:null} becomes
                    // {"a":"1","b":""}; an empty dictionary yields "{}".
                    foreach (var key in launchParameters.Keys)
                    {
                        // Dictionary keys are unique, so only the first key matches First() and
                        // every later key gets a leading comma.
                        if (key != launchParameters.Keys.First())
                            queryString.Append(",");

                        queryString.Append("\"");
                        queryString.Append(JsonEncodedText.Encode(key, JavaScriptEncoder.UnsafeRelaxedJsonEscaping).Value);
                        queryString.Append("\"");

                        queryString.Append(":");

                        queryString.Append("\"");
                        // A null value is written as an empty JSON string rather than failing in
                        // the encoder.
                        queryString.Append(JsonEncodedText.Encode(launchParameters[key] ?? "", JavaScriptEncoder.UnsafeRelaxedJsonEscaping).Value);
                        queryString.Append("\"");
                    }
                    queryString.Append("}");

                    ((XmlElement)toastXml.SelectSingleNode("/toast")).SetAttribute("launch",
                        queryString.ToString());
                }

                var toast = new ToastNotification(toastXml);
                toast.SuppressPopup = false;

                ToastNotificationManager.CreateToastNotifier().Show(toast);

                // Zero signals success; a caught exception's HResult is returned as an unsigned
                // value instead.
                return 0;
            }
            catch (Exception e)
            {
                return (uint)e.HResult;
            }
        }

        public static string GetUpdateAvailableToastText()
        {
            // Looks up the string by resource key without needing a view, so it can be called from
            // non-UI code.
            return ResourceLoader.GetForViewIndependentUse().GetString("NLGlanceScreenActionCenterNotificationText");
        }
    }
}
