/*
 * Serves one connected pipe instance for text messages and can identify the process at the other
 * end. The constructor starts a background reader that decodes each non-empty message with the
 * given encoding and passes the string on. It reports a disconnect on a null read and sleeps 2 ms
 * on an empty one. Dispose closes the pipe and nulls it, which turns later sends into no-ops and
 * ends the reader on its next pass. The Get methods ask Windows for the client's process id from
 * the pipe handle. From there they read the executable path and file versions, or for java.exe the
 * -jar argument from its command line.
 */
using Common.Logger;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ELDAVAN
{
internal class Client : IDisposable
{
    public readonly Guid Id;
    private readonly Encoding encoding;
    private NamedPipeServerStream pipe { get; set; }
    private Thread listeningThread { get; set; }
    private event EventHandler<string> MessageReceived;
    private event EventHandler ClientDisconnected;

    /// <summary>
    /// Win32 call that reports the process id of the client connected to the given server pipe
    /// handle; it returns false on failure.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetNamedPipeClientProcessId", CallingConvention = CallingConvention.StdCall)]
    private static extern bool GetNamedPipeClientProcessId(IntPtr pipe, out int clientProcessId);

    public Client(NamedPipeServerStream pipe, Encoding encoding, EventHandler<string> messageReceivedDelegate, EventHandler disconnectedDelegate)
    {
        Id = Guid.NewGuid();
        this.pipe = pipe;
        this.encoding = encoding;
        this.MessageReceived += messageReceivedDelegate;
        this.ClientDisconnected += disconnectedDelegate;
        listeningThread = new Thread(listeningThreadFunc);
        listeningThread.IsBackground = true;
        listeningThread.Start();
    }

    public void Send(byte[] bytes)
    {
        try
        {
            lock (this)
            {
                // After Dispose the field is null, so sends quietly do nothing. Sharing the lock
                // with Dispose keeps the pipe from being closed mid-write.
                if (pipe != null)
                    StreamHelpers.SendMessage(pipe, bytes);
            }
        }
        catch (Exception ex)
        {
            System.Console.WriteLine("An Error occurred while sending a message to a client: " + ex.Message);
            Logger.Log(Common.Logger.LogLevel.Error, ex: ex);
        }
    }

    public void Dispose()
    {
        lock (this)
        {
            pipe?.Dispose();
            pipe = null;
        }
    }

    private void listeningThreadFunc()
    {
        while (true)
        {
            // Checked before every read, so a Dispose between messages ends the loop instead of
            // starting another read.
            if (pipe == null)
                break;
            var msg = StreamHelpers.ReadMessage(pipe);

            if (msg == null)
            {
                ClientDisconnected?.Invoke(this, null);
                break;
            }
            else if (msg.Length > 0)
            {
                var json = encoding.GetString(msg);
                this.MessageReceived?.Invoke(this, json);
            }
            else
            {
                Thread.Sleep(2);
            }
        }
    }

    /// <summary>
    /// Returns the full path of the client process's main module. It returns null when the id
    /// lookup fails or the process cannot be opened, and each failure is logged.
    /// </summary>
    internal string GetEntryAssembly()
    {
        if (GetNamedPipeClientProcessId(pipe.SafePipeHandle.DangerousGetHandle(), out var procID))
        {
            try
            {
                var process = Process.GetProcessById(procID);
                return process.MainModule.FileName;
            }
            catch (Exception ex)
            {
                Logger.Log(Common.Logger.LogLevel.Warning, $"Unable to get process with ID {procID}", ex);
            }
        }
        else
        {
            Logger.Log(Common.Logger.LogLevel.Info, "GetNamedPipeClientProcessId was unable to get the client process id");
        }
        return null;
    }

    internal string GetSDKVersion()
    {

        try
        {
            string returnValue = null;
            var exeLocation = GetEntryAssembly();
            if (exeLocation != null)
            {
                FileInfo fi = new FileInfo(exeLocation);
                // Reads the version of Engine.SDK.dll from the client executable's folder. A
                // missing file or unreadable assembly lands in the catch and gives null.
                returnValue = AssemblyName.GetAssemblyName(Path.Combine(fi.Directory.FullName, "Engine.SDK.dll")).Version.ToString();
            }
            return returnValue;
        }
        catch (Exception ex)
        {
            Logger.Log(Common.Logger.LogLevel.Error, "An Error Occurred while getting the Client SDK Version", ex);
            return null;
        }
    }

    internal string GetClientVersion()
    {
        try
        {
            string returnValue = null;
            var exeLocation = GetEntryAssembly();
            if (exeLocation != null)
            {
                FileInfo fi = new FileInfo(exeLocation);
                // The executable itself must be a .NET assembly to yield a version; otherwise the
                // exception is logged and null is returned.
                returnValue = System.Reflection.AssemblyName.GetAssemblyName(fi.FullName).Version.ToString();
            }
           
            return returnValue;
        }
        catch (Exception ex)
        {
            Logger.Log(Common.Logger.LogLevel.Error, "An Error Occurred while getting the Client Executable Version", ex);
            return null;
        }
    }

    internal string GetExecutableName()
    {
        try
        {
            var exeLocation = GetEntryAssembly();
            if (exeLocation != null)
            {
                var fileName = new FileInfo(exeLocation).Name;
                // For a Java client the host is java.exe, so the jar named after -jar is reported
                // instead; both checks ignore case.
                if (fileName.ToLower()=="java.exe")
                {
                    try
                    {
                        var jarName = getJarFileName();
                        if (jarName != null)
                        {
                            fileName = jarName;
                        }
                    }
                    catch
                    {} //Oh well give back java.exe.
                }
                return fileName;
            }
        }
        catch (Exception ex)
        {
            Logger.Log(Common.Logger.LogLevel.Error, "An Error Occurred while getting the Client Executable Name", ex);
        }

        return null;
    }

    internal string getJarFileName()
    {
        if (GetNamedPipeClientProcessId(pipe.SafePipeHandle.DangerousGetHandle(), out var procID))
        {
            var p = Process.GetProcessById(procID);
            var args = splitArgs(getProcessArguments(p));
            if (args.Any(arg=>arg.ToLower()=="-jar"))
            {
                // Stopping one short of the end guarantees args[i + 1] exists, so a trailing -jar
                // with no name falls through to null. Example: java -Xmx1g -JAR app\run.jar gives
                // run.jar.
                for (int i = 0; i < args.Count-1; i++)
                {
                    if (args[i].ToLower()=="-jar")
                    {
                        return new FileInfo(args[i + 1]).Name;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Splits a command line on any space or control character outside double quotes. Quotes toggle
    /// that mode and are dropped, and runs of separators produce no empty entries. Example: java
    /// -jar "my app.jar" gives java, -jar and my app.jar.
    /// </summary>
    private static List<string> splitArgs(string argv)
    {
        var escapeSplit = false;
        List<string> result = new List<string>(10);
        StringBuilder sb = new StringBuilder();

        for (var i = 0; i < argv.Length; i++)
        {
            if (argv[i] == '"')
                escapeSplit = !escapeSplit;
            else if (argv[i] <= ' ' && !escapeSplit)
            {
                if (sb.Length > 0)
                {
                    result.Add(sb.ToString());
                    sb.Clear();
                }
            }
            else
            {
                sb.Append(argv[i]);
            }
        }
        if (sb.Length > 0)
            result.Add(sb.ToString());
        return result;
    }

    internal string getProcessArguments(Process process)
    {
        try
        {
            // Queries WMI for the process's full command line. No matching row gives null, while
            // the two caught exceptions give an empty string.
            string argWMI = "SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id;
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(argWMI))
            using (var matches = searcher.Get())
            {
                return matches.Cast<System.Management.ManagementBaseObject>().SingleOrDefault()?["CommandLine"]?.ToString();
            }
        }
        catch (System.ComponentModel.Win32Exception ex) when (((uint)ex.ErrorCode) == 0x80004005)
        {
            // Ignore when external process is elevated
        }
        catch (System.InvalidOperationException)
        {
            // Ignore when process doesn't exist
        }

        return string.Empty;
    }
}

internal class ClientConnectedEventArgs
{
    public Guid Id { get; set; }
    public string ClientVersion { get; set; }
    public string SdkVersion { get; set; }
    public string ClientExecutableName { get; set; }

    
    /// <summary>
    /// Each lookup below resolves the client process again on its own, and any of the three strings
    /// may be null.
    /// </summary>
    internal ClientConnectedEventArgs(Client client)
    {
        Id = client.Id;
        ClientVersion = client.GetClientVersion();
        SdkVersion = client.GetSDKVersion();
        ClientExecutableName = client.GetExecutableName();
    }
}
}
