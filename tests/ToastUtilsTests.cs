/*
 * Tests ToastUtils through the stubbed notifier, which prints each shown toast's XML to the
 * console. Send redirects Console output, calls SendToast and parses the printed XML, so tests can
 * check the launch attribute and texts. Other tests check the code returned when the write fails,
 * the resource text, and the class name reported through IStringable.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ToastHelper;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Xunit;

public class ToastUtilsTests
{
    /// <summary>
    /// Console is redirected before the call so that the XML the notifier prints can be parsed as
    /// the toast root element.
    /// </summary>
    static (uint, XElement) Send(StringMap launchParameters, string text1 = "t1", string text2 = "t2")
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var result = ToastUtils.SendToast(launchParameters, text1, text2);
        return (result, XElement.Parse(output.ToString()));
    }

    [Fact]
    public void SendsToastWithTextsAndLaunchParameters()
    {
        var (result, toast) = Send(new StringMap { ["a"] = "1", ["b"] = "2" }, "Hello", "World");
        Assert.Equal(0u, result);
        Assert.Equal("{\"a\":\"1\",\"b\":\"2\"}", (string)toast.Attribute("launch"));
        Assert.Equal(new[] { "Hello", "World" }, toast.Descendants("text").Select(t => t.Value));
        // Quotes and backslashes in keys and values must come out backslash-escaped as in JSON.
        var quoted = Send(new StringMap { ["k\""] = "x\"y\\z" }).Item2;
        Assert.Equal("{\"k\\\"\":\"x\\\"y\\\\z\"}", (string)quoted.Attribute("launch"));
    }

    [Fact]
    public void EmptyMapGivesEmptyLaunchAndNullGivesNone()
    {
        Assert.Equal("{}", (string)Send(new StringMap()).Item2.Attribute("launch"));
        Assert.Null(Send(null).Item2.Attribute("launch"));
    }

    [Fact]
    public void FailedShowReturnsHResult()
    {
        var closed = new StringWriter();
        // A disposed writer makes the notifier's Console write throw ObjectDisposedException, and
        // SendToast must return that HResult as unsigned.
        closed.Dispose();
        Console.SetOut(closed);
        Assert.Equal((uint)new ObjectDisposedException(null).HResult, ToastUtils.SendToast(null, "t1", "t2"));
    }

    [Fact]
    public void ReadsUpdateAvailableTextFromResources() =>
        Assert.Equal("An update is available.", ToastUtils.GetUpdateAvailableToastText());

    [Fact]
    public void ActivatedObjectNamesItsClass() =>
        Assert.Equal("ToastHelper.ToastUtils", ((IStringable)new ToastUtils()).ToString());
}
