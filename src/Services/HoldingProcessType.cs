/*
 * Process categories 0 to 5, with Critical set apart at 1000.
 */
namespace CustomInstaller.Services;

public enum HoldingProcessType
{
    Unknown = 0,
    MainWindow = 1,
    OtherWindow = 2,
    Service = 3,
    Explorer = 4,
    Console = 5,
    Critical = 1000,
}
