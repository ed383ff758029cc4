using System.IO.Compression;

namespace CustomInstaller.Services;

/// <summary>
/// The payload the build packs from the repo's payload folder and embeds in the installer: a zip
/// of the files to install, whose version.txt records the version and build being installed.
/// </summary>
public static class PayloadPacker
{
    private const string ResourceName = "payload.zip";
    private const string InfoEntry = "version.txt";

    /// <summary>
    /// Opens the embedded payload for reading; the caller disposes it.
    /// </summary>
    public static ZipArchive Open()
    {
        var stream = typeof(PayloadPacker).Assembly.GetManifestResourceStream(ResourceName)
            ?? throw new InvalidDataException("The installer holds no payload.");
        return new ZipArchive(stream, ZipArchiveMode.Read);
    }

    /// <summary>
    /// Reads the version and build from the payload's version.txt ("version=..." and "build=..."
    /// lines). Throws when the payload or either value is missing.
    /// </summary>
    public static (string Version, string Build) ReadInfo()
    {
        using var zip = Open();
        var entry = zip.GetEntry(InfoEntry)
            ?? throw new InvalidDataException($"The payload has no {InfoEntry}.");
        using var reader = new StreamReader(entry.Open());
        var values = reader.ReadToEnd()
            .Split('\n')
            .Select(line => line.Split(new[] { '=' }, 2))
            .Where(pair => pair.Length == 2)
            .ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim());
        return (values["version"], values["build"]);
    }
}
