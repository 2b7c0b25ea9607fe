using System;
using System.Linq;

using Xunit;

namespace Agilent.Analytical.ElviLin.Tests
{
  /// <summary>
  /// Building 7697 and 78xx releases with components given or left out.
  /// </summary>
  public class ReleaseTests
  {
    [Fact]
    public void Release7697FillsMissingComponentsWithDefaults()
    {
      FirmwareComponent app4556 = new FirmwareComponent("mine");
      FirmwareComponent tray = new FirmwareComponent("my tray");

      // Null arguments are replaced by default components, while supplied ones are kept by
      // reference in their slots.
      FirmwareRelease7697 release = new FirmwareRelease7697(app4556, null, null, null, null, null, null, "notes", tray, null);

      Assert.Equal(new[] { "mine", "4557 Application (HCV)", "4558 Application (HCV w/ Trap)", "Barcode Reader",
        "Boot Loader", "FPGA Configuration", "Manufacturing Test Monitor", "my tray", "Unicode Translation Table" },
        release.FirmwareComponents.Select(c => c.Type));
      Assert.Same(app4556, release.FirmwareComponents[0]);
      Assert.Same(tray, release.FirmwareComponents[7]);
      // The default 4558 component has the same type as in a parameterless release.
      Assert.Equal(new FirmwareRelease7697().Application4558.Type, release.Application4558.Type);
      Assert.Equal("notes", release.ReleaseNotes);
    }

    /// <summary>
    /// Only the 7890B seeds with 0x0101; the 7820A and 7890A use zero.
    /// </summary>
    [Theory]
    [InlineData(typeof(FirmwareRelease7820A), 0x0000)]
    [InlineData(typeof(FirmwareRelease7890A), 0x0000)]
    [InlineData(typeof(FirmwareRelease7890B), 0x0101)]
    public void Release78xxSeedsItsDefaultComponents(Type model, int seed)
    {
      FirmwareComponent app = new FirmwareComponent("mine");
      FirmwareRelease78xx fresh = (FirmwareRelease78xx)Activator.CreateInstance(model);
      // Nulls fit any reference-type parameter, so the seven-argument constructor is picked; the
      // notes come sixth.
      FirmwareRelease78xx built = (FirmwareRelease78xx)Activator.CreateInstance(model,
        new object[] { app, null, null, null, null, "notes", null });

      string[] types = { "78xx Application", "ALS Controller", "Boot Loader", "FPGA Configuration",
        "Manufacturing Test Monitor", "Unicode Translation Table" };
      Assert.Equal(types, fresh.FirmwareComponents.Select(c => c.Type));
      Assert.All(fresh.FirmwareComponents, c => Assert.Equal(seed, c.ChecksumSeed));
      Assert.Same(app, built.FirmwareComponents[0]);
      Assert.Equal(types.Skip(1), built.FirmwareComponents.Skip(1).Select(c => c.Type));
      // Defaults filling null slots get the model's seed; the supplied component's seed is not
      // checked.
      Assert.All(built.FirmwareComponents.Skip(1), c => Assert.Equal(seed, c.ChecksumSeed));
    }
  }
}
