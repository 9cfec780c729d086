/*
 * Declares the Windows Runtime surface of the toast helper: a marker interface, a static-members
 * interface identified by its GUID, and the public ToastUtils class whose static methods simply
 * forward to ToastSender.
 */
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;
using GuidAttribute = Windows.Foundation.Metadata.GuidAttribute;

namespace ToastHelper
{
    internal interface IToastUtilsClass { }

    /// <summary>
    /// The GUID and ExclusiveTo bind this static interface to ToastUtils alone for Windows Runtime
    /// activation.
    /// </summary>
    [Guid(721257102u, 17163, 22398, 80, 191, 252, 199, 145, 166, 210, 251)]
    [Version(0x1000000)]
    [ExclusiveToAttribute(typeof(ToastHelper.ToastUtils))]
    internal interface IToastUtilsStatic
    {
        string GetUpdateAvailableToastText();
        uint SendToast([In] global::Windows.Foundation.Collections.IMap<string, string> launchParameters, [In] string text1, [In] string text2);
    }
}

namespace ToastHelper
{
    [MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(0x1000000)]
    [Activatable(0x1000000)]
    [Static(typeof(global::ToastHelper.IToastUtilsStatic), 0x1000000)]
    public sealed class ToastUtils : global::ToastHelper.IToastUtilsClass, global::Windows.Foundation.IStringable
    {
        public ToastUtils() { }

        public static string GetUpdateAvailableToastText() => ToastSender.GetUpdateAvailableToastText();

        /// <summary>
        /// Returns ToastSender's result unchanged: 0 on success, otherwise the failing HRESULT.
        /// </summary>
        public static uint SendToast([In] global::Windows.Foundation.Collections.IMap<string, string> launchParameters, [In] string text1, [In] string text2)
            => ToastSender.SendToast(launchParameters, text1, text2);

        /// <summary>
        /// Explicit IStringable implementation that reuses the object's own ToString.
        /// </summary>
        string global::Windows.Foundation.IStringable.ToString() => ToString();
    }
}
