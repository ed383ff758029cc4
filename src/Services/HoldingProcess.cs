namespace CustomInstaller.Services;

/// <summary>
/// A running process that holds one or more files Setup needs to replace.
/// </summary>
public class HoldingProcess
{
    public string Name { get; set; } = "";
    public int ProcessId { get; set; }
    public HoldingProcessType Type { get; set; }
}
