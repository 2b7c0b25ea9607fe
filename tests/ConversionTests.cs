using System;

using Xunit;
using OldRelease = Agilent.Analytical.FirmwareRelease7890.FirmwareRelease7890;

namespace Agilent.Analytical.ElviLin.Tests
{
  /// <summary>
  /// Conversion of a 78xx release to and from the older release object.
  /// </summary>
  public class ConversionTests
  {
    /// <summary>
    /// Component order of a 78xx release, matching the rows of Values(old) and the constructor
    /// arguments.
    /// </summary>
    private static readonly string[] s_types = { "78xx Application", "ALS Controller", "Boot Loader",
      "FPGA Configuration", "Manufacturing Test Monitor", "Unicode Translation Table" };

    //--------------------------------------------------------------------------
    /// <summary>
    /// Tag, date, checksum and image of component i.
    /// </summary>
    private static object[] Values(int i)
    {
      // Day i + 1 keeps dates valid for i from 0 to 5. The checksum is not derived from the image,
      // so matching it shows the value is copied rather than recomputed.
      return new object[] { "tag" + i, new DateTime(2020, 1, i + 1), "C0D" + i, new byte[] { (byte)i } };
    }

    private static object[][] Values(OldRelease old)
    {
      return new[]
      {
        new object[] { old.OHANAtag, old.AppDate, old.appChecksum, old.OHANAbin },
        new object[] { old.ALStag, old.AlsDate, old.alsChecksum, old.ALSbin },
        new object[] { old.ROMLDRtag, old.BootDate, old.BootChecksum, old.ROMLDRbin },
        new object[] { old.FPGAtag, old.FPGADate, old.FPGAChecksum, old.FPGAbin },
        new object[] { old.MMONtag, old.MMONDate, old.MmonChecksum, old.MMONbin },
        new object[] { old.UNITABLEtag, old.UnitableDate, old.UniChecksum, old.UNITABLEbin },
      };
    }

    [Fact]
    public void PreviousVersionCopiesEveryComponentAsStored()
    {
      FirmwareComponent[] components = new FirmwareComponent[6];
      for (int i = 0; i < 6; i++)
      {
        object[] v = Values(i);
        components[i] = new FirmwareComponent(s_types[i], (string)v[0], (DateTime)v[1], (string)v[2], (byte[])v[3]);
      }
      // Release notes go between the fifth and sixth components.
      FirmwareRelease78xx release = new FirmwareRelease78xx(components[0], components[1], components[2],
        components[3], components[4], "a\nb", components[5]);

      OldRelease old = release.PreviousVersion;

      object[][] actual = Values(old);
      for (int i = 0; i < 6; i++)
      {
        // xUnit compares the arrays element by element, and the byte images by content.
        Assert.Equal(Values(i), actual[i]);
      }
      // Notes pass to the older object unchanged; this path does no line-ending conversion.
      Assert.Equal("a\nb", old.releaseNotes);
    }

    [Fact]
    public void ConvertingAnOlderReleaseLabelsAndSeedsEachComponent()
    {
      OldRelease old = new OldRelease();
      old.OHANAtag = "tag0"; old.AppDate = new DateTime(2020, 1, 1); old.appChecksum = "C0D0"; old.OHANAbin = new byte[] { 0 };
      old.ALStag = "tag1"; old.AlsDate = new DateTime(2020, 1, 2); old.alsChecksum = "C0D1"; old.ALSbin = new byte[] { 1 };
      old.ROMLDRtag = "tag2"; old.BootDate = new DateTime(2020, 1, 3); old.BootChecksum = "C0D2"; old.ROMLDRbin = new byte[] { 2 };
      old.FPGAtag = "tag3"; old.FPGADate = new DateTime(2020, 1, 4); old.FPGAChecksum = "C0D3"; old.FPGAbin = new byte[] { 3 };
      old.MMONtag = "tag4"; old.MMONDate = new DateTime(2020, 1, 5); old.MmonChecksum = "C0D4"; old.MMONbin = new byte[] { 4 };
      old.UNITABLEtag = "tag5"; old.UnitableDate = new DateTime(2020, 1, 6); old.UniChecksum = "C0D5"; old.UNITABLEbin = new byte[] { 5 };
      old.releaseNotes = "a\nb";

      FirmwareRelease78xx release = new FirmwareRelease78xx(old);

      for (int i = 0; i < 6; i++)
      {
        FirmwareComponent component = release.FirmwareComponents[i];
        Assert.Equal(s_types[i], component.Type);
        Assert.Equal(Values(i), new object[] { component.Tag, component.CreatedDate, component.Checksum, component.BinaryFile });
        // Each converted component takes the release's seed yet keeps its stored checksum.
        Assert.Equal(release.ChecksumSeed, component.ChecksumSeed);
      }
      // A lone "\n" becomes "\r\n" on conversion.
      Assert.Equal("a\r\nb", release.ReleaseNotes);

      // Existing "\r\n" pairs are kept, not doubled; only a lone "\n" is expanded.
      old.releaseNotes = "a\r\nb\nc";
      Assert.Equal("a\r\nb\r\nc", new FirmwareRelease78xx(old).ReleaseNotes);
    }
  }
}
