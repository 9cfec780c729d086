/*
 * Prints the update text, then sends a toast of arguments one and two, with later key=value
 * arguments as launch parameters.
 */
using System;
using ToastHelper;
using Windows.Foundation.Collections;

Console.WriteLine(ToastUtils.GetUpdateAvailableToastText());
var launchParameters = args.Length > 2 ? new StringMap() : null;
foreach (var pair in args[2..])
{
    var parts = pair.Split('=', 2);
    launchParameters[parts[0]] = parts[1];
}
Console.WriteLine(ToastUtils.SendToast(launchParameters, args[0], args[1]));
