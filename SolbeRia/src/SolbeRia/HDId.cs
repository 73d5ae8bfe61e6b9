/*
 * Builds machine identifier strings from the serial number of the volume whose root holds the
 * Desktop folder, read through the Windows GetVolumeInformation call. Get, Get3 and Get4 query the
 * volume the same way and return the serial as hex. They differ only in the text they build from
 * the machine name, processor count, culture and drives when the call fails or throws. Get5
 * returns Get4's result, and each caught exception is passed to Tools.TrackError before a fallback
 * is returned.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace SolbeRia;

public class HDId
{
    /// <summary>
    /// Bit flags matching the file system flags of GetVolumeInformation, so the out value is typed
    /// as a combination of them.
    /// </summary>
    [Flags]
    public enum FileSystemFeature : uint
    {
        CaseSensitiveSearch = 0x1,
        CasePreservedNames = 0x2,
        UnicodeOnDisk = 0x4,
        PersistentACLS = 0x8,
        FileCompression = 0x10,
        VolumeQuotas = 0x20,
        SupportsSparseFiles = 0x40,
        SupportsReparsePoints = 0x80,
        VolumeIsCompressed = 0x8000,
        SupportsObjectIDs = 0x10000,
        SupportsEncryption = 0x20000,
        NamedStreams = 0x40000,
        ReadOnlyVolume = 0x80000,
        SequentialWriteOnce = 0x100000,
        SupportsTransactions = 0x200000
    }

    /// <summary>
    /// Where Kernel32.dll cannot be loaded the call throws, and the catch branches return their
    /// fallbacks; the two builders receive the volume and file system names, limited by the sizes
    /// passed.
    /// </summary>
    [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern bool GetVolumeInformation(
        string RootPathName,
        System.Text.StringBuilder VolumeNameBuffer,
        int VolumeNameSize,
        out uint VolumeSerialNumber,
        out uint MaximumComponentLength,
        out FileSystemFeature FileSystemFlags,
        System.Text.StringBuilder FileSystemNameBuffer,
        int nFileSystemNameSize);

    public static string Get()
    {
        try
        {
            string? r = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // Buffers of 261 characters; their capacities are passed as the size limits.
            System.Text.StringBuilder VolumeName = new(261);
            System.Text.StringBuilder FileSystemName = new(261);
            uint VolumeSerialNumber, MaximumComponentLength;
            FileSystemFeature FileSystemFlags;
            bool answer = GetVolumeInformation(Tools.StringToLower(r), VolumeName, VolumeName.Capacity,
                out VolumeSerialNumber, out MaximumComponentLength,
                out FileSystemFlags, FileSystemName, FileSystemName.Capacity);
            // A false return means the query failed, so the serial is not used.
            if (!answer)
            {
                // The fallback joins the machine name, processor count, culture LCID and the
                // logical drive roots with their colon and backslash removed, so drives C:\ and
                // D:\ add CD.
                return Environment.MachineName + Environment.ProcessorCount +
                CultureInfo.CurrentCulture.LCID + string.Join("",
                    Environment.GetLogicalDrives()).Replace(":\\", "");
            }
            // The serial in uppercase hex without padding, so 0x00AB12CD gives AB12CD.
            return VolumeSerialNumber.ToString("X");
        }
        catch (Exception ex)
        {
            Tools.TrackError("HDId " + ex.Message);
            return Environment.MachineName + Environment.ProcessorCount +
                CultureInfo.CurrentCulture.LCID + string.Join("",
                    Environment.GetLogicalDrives()).Replace(":\\", "");
        }
    }

    public static string Get3()
    {
        try
        {
            string? r = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            System.Text.StringBuilder VolumeName = new(261);
            System.Text.StringBuilder FileSystemName = new(261);
            uint VolumeSerialNumber, MaximumComponentLength;
            FileSystemFeature FileSystemFlags;
            bool answer = GetVolumeInformation(Tools.StringToLower(r), VolumeName, VolumeName.Capacity,
                out VolumeSerialNumber, out MaximumComponentLength,
                out FileSystemFlags, FileSystemName, FileSystemName.Capacity);
            if (!answer)
            {
                // The same fallback as Get, without the drive letters.
                return Environment.MachineName + Environment.ProcessorCount +
                CultureInfo.CurrentCulture.LCID;
            }
            return VolumeSerialNumber.ToString("X");
        }
        catch (Exception ex)
        {
            Tools.TrackError("HDId " + ex.Message);
            return Environment.MachineName + Environment.ProcessorCount +
                CultureInfo.CurrentCulture.LCID;
        }
    }

    public static string Get5()
    {
        return Get4();
    }

    public static string Get4()
    {
        try
        {
            string? r = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            System.Text.StringBuilder VolumeName = new(261);
            System.Text.StringBuilder FileSystemName = new(261);
            uint VolumeSerialNumber, MaximumComponentLength;
            FileSystemFeature FileSystemFlags;
            bool answer = GetVolumeInformation(Tools.StringToLower(r), VolumeName, VolumeName.Capacity,
                out VolumeSerialNumber, out MaximumComponentLength,
                out FileSystemFlags, FileSystemName, FileSystemName.Capacity);
            if (!answer)
            {
                // This failure branch returns the platform code plus the machine name, while the
                // exception branch below returns the machine name, processor count and LCID.
                return Tools.PlatformCode + Environment.MachineName;
            }
            return VolumeSerialNumber.ToString("X");
        }
        catch (Exception ex)
        {
            Tools.TrackError("HDId " + ex.Message);
            return Environment.MachineName + Environment.ProcessorCount +
                CultureInfo.CurrentCulture.LCID;
        }
    }
}
