using System.Diagnostics;

/// <summary>
/// Asks the operating system for a power action through Windows' shutdown command.
/// </summary>
public static class PowerController
{
    public enum PowerAction
    {
        Log_off,
        Restart,
        Shutdown
    }

    #region Methods
    /// <summary>
    /// Starts shutdown.exe for the action and waits until it has taken the request.
    /// </summary>
    public static void Execute(PowerAction action)
    {
        string arguments;
        switch (action)
        {
            case PowerAction.Log_off:
                arguments = "/l";
                break;
            case PowerAction.Restart:
                arguments = "/r /t 0";
                break;
            default:
                arguments = "/s /t 0";
                break;
        }
        ProcessStartInfo startInfo = new ProcessStartInfo("shutdown.exe", arguments);
        startInfo.UseShellExecute = false;
        startInfo.CreateNoWindow = true;
        using (Process process = Process.Start(startInfo))
        {
            process.WaitForExit();
        }
    }
    #endregion
}
