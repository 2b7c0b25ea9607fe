using System;
using System.Linq;
using System.Text;

using Xunit;

namespace Agilent.Analytical.ElviLin.Tests
{
  /// <summary>
  /// The checksum a component works out when its bytes are assigned.
  /// </summary>
  public class ChecksumTests
  {
    #region Helpers
    //--------------------------------------------------------------------------
    /// <summary>
    /// ELF image with program headers LOAD "1234", NOTE "other", LOAD "56789".
    /// </summary>
    private static byte[] Elf(bool is64, bool bigEndian)
    {
      // ELF header and program header entry sizes for 32- and 64-bit images; word is the width of
      // the offset and size fields.
      int header = is64 ? 64 : 52, entry = is64 ? 56 : 32, word = is64 ? 8 : 4;
      string[] data = { "1234", "other", "56789" };
      uint[] types = { 1, 4, 1 };
      byte[] image = new byte[header + 3 * entry + data.Sum(d => d.Length)];
      // Writes the low count bytes of value at at, least significant first, mirrored within the
      // field for big-endian.
      void Put(int at, long value, int count)
      {
        for (int i = 0; i < count; i++)
        {
          image[at + (bigEndian ? count - 1 - i : i)] = (byte)(value >> (8 * i));
        }
      }
      new byte[] { 0x7F, (byte)'E', (byte)'L', (byte)'F', (byte)(is64 ? 2 : 1), (byte)(bigEndian ? 2 : 1) }.CopyTo(image, 0);
      // Program header table offset, entry size and count sit at their standard ELF header
      // positions; the table follows the header directly.
      Put(is64 ? 0x20 : 0x1C, header, word);
      Put(is64 ? 0x36 : 0x2A, entry, 2);
      Put(is64 ? 0x38 : 0x2C, 3, 2);
      int offset = header + 3 * entry;
      for (int i = 0; i < 3; i++)
      {
        int programHeader = header + i * entry;
        Put(programHeader, types[i], 4);
        // p_offset follows p_type in 32-bit entries and p_flags in 64-bit ones, and the file size
        // sits at 16 or 32. Segment data is packed after the table, so a 32-bit image is 52 + 96 +
        // 14 = 162 bytes.
        Put(programHeader + word, offset, word);
        Put(programHeader + (is64 ? 32 : 16), data[i].Length, word);
        Encoding.ASCII.GetBytes(data[i]).CopyTo(image, offset);
        offset += data[i].Length;
      }
      return image;
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// FPGA .bit image with fields 'a' and 'b' and configuration data "123456789".
    /// </summary>
    private static byte[] Bit()
    {
      byte[] header = { 0x00, 0x09, 0x0F, 0xF0, 0x0F, 0xF0, 0x0F, 0xF0, 0x0F, 0xF0, 0x00, 0x00, 0x01 };
      byte[] fields = { (byte)'a', 0, 3, (byte)'x', (byte)'y', 0, (byte)'b', 0, 0, (byte)'e', 0, 0, 0, 9 };
      return header.Concat(fields).Concat(Encoding.ASCII.GetBytes("123456789")).ToArray();
    }
    #endregion

    /// <summary>
    /// Both layouts expect one value, so only the LOAD bytes "1234" and "56789" count, whatever the
    /// width or byte order.
    /// </summary>
    [Theory]
    [InlineData(false, false)]
    [InlineData(true, true)]
    public void ElfImageChecksumCoversLoadSegmentsOnly(bool is64, bool bigEndian)
    {
      FirmwareComponent component = new FirmwareComponent("78xx Application");
      component.BinaryFile = Elf(is64, bigEndian);
      Assert.Equal("31C3", component.Checksum);
    }

    [Fact]
    public void BitImageChecksumUsesTheReleaseSeed()
    {
      FirmwareComponent component = new FirmwareComponent("FPGA Configuration");
      component.BinaryFile = Bit();
      // Same value as the ELF images, whose LOAD data joins to the same nine bytes; the 7890B seed
      // 0x0101 changes it.
      Assert.Equal("31C3", component.Checksum);

      FirmwareRelease7890B release = new FirmwareRelease7890B();
      release.Fpga.BinaryFile = Bit();
      Assert.Equal("9D33", release.Fpga.Checksum);
    }

    [Fact]
    public void ImagesOfNeitherKindGiveZeroAndAreKept()
    {
      // Dropping the last byte leaves the final segment or the configuration data short, so
      // neither image parses.
      byte[] cutElf = Elf(false, false)[..^1];
      byte[] cutBit = Bit()[..^1];
      foreach (byte[] image in new[] { Encoding.ASCII.GetBytes("neither"), new byte[0], cutElf, cutBit })
      {
        FirmwareComponent component = new FirmwareComponent("Boot Loader");
        // Preset so the test shows that assignment overwrites the checksum with "0000".
        component.Checksum = "FFFF";
        component.BinaryFile = image;
        Assert.Equal("0000", component.Checksum);
        // The image is kept as the same array, not a copy.
        Assert.Same(image, component.BinaryFile);
      }
    }
  }
}
