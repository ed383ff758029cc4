using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace CustomInstaller.Services;

/// <summary>
/// Asks Windows' Restart Manager (rstrtmgr.dll) which processes hold files under a folder, and
/// shuts them down. Start opens a session and Dispose ends it; any error code from the API is
/// thrown as a Win32Exception.
/// </summary>
public sealed class RestartManagerClient : IDisposable
{
    private const int ErrorMoreData = 234;
    private const int CchRmSessionKey = 32;
    private const uint RmForceShutdown = 0x1;

    private uint _session;
    private bool _started;

    public void Start()
    {
        var key = new StringBuilder(CchRmSessionKey + 1);
        Check(RmStartSession(out _session, 0, key));
        _started = true;
    }

    /// <summary>
    /// Registers every file under the folder with the session and lists the processes holding
    /// any of them. A folder that doesn't exist holds nothing.
    /// </summary>
    public List<HoldingProcess> ScanFolder(string folder)
    {
        if (!Directory.Exists(folder))
            return new List<HoldingProcess>();

        string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
        Check(RmRegisterResources(_session, (uint)files.Length, files, 0, null, 0, null));

        // The list can grow between the sizing call and the filling call, so ask again for as
        // long as the buffer is too small.
        var infos = new RM_PROCESS_INFO[0];
        uint count = 0;
        uint rebootReasons = 0;
        int result;
        while ((result = RmGetList(_session, out uint needed, ref count, infos, ref rebootReasons)) == ErrorMoreData)
        {
            infos = new RM_PROCESS_INFO[needed];
            count = needed;
        }
        Check(result);

        return infos.Take((int)count).Select(info => new HoldingProcess
        {
            Name      = info.strAppName,
            ProcessId = info.Process.dwProcessId,
            Type      = (HoldingProcessType)info.ApplicationType,
        }).ToList();
    }

    /// <summary>
    /// Shuts down every process holding a registered file, forcing those that don't respond.
    /// </summary>
    public void ShutdownHolders() => Check(RmShutdown(_session, RmForceShutdown, IntPtr.Zero));

    public void Dispose()
    {
        if (!_started) return;
        _started = false;
        RmEndSession(_session);
    }

    private static void Check(int errorCode)
    {
        if (errorCode != 0)
            throw new Win32Exception(errorCode);
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct RM_UNIQUE_PROCESS
    {
        public int dwProcessId;
        public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct RM_PROCESS_INFO
    {
        public RM_UNIQUE_PROCESS Process;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strAppName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string strServiceShortName;
        public int ApplicationType;
        public uint AppStatus;
        public uint TSSessionId;
        [MarshalAs(UnmanagedType.Bool)] public bool bRestartable;
    }

    [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
    private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, StringBuilder strSessionKey);

    [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
    private static extern int RmRegisterResources(uint dwSessionHandle, uint nFiles, string[] rgsFilenames,
        uint nApplications, RM_UNIQUE_PROCESS[]? rgApplications, uint nServices, string[]? rgsServiceNames);

    [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
    private static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo,
        [In, Out] RM_PROCESS_INFO[] rgAffectedApps, ref uint lpdwRebootReasons);

    [DllImport("rstrtmgr.dll")]
    private static extern int RmShutdown(uint dwSessionHandle, uint lActionFlags, IntPtr fnStatus);

    [DllImport("rstrtmgr.dll")]
    private static extern int RmEndSession(uint dwSessionHandle);
}
