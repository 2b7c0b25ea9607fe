// Stand-in for the outside class fpga.bit, which can't be had here: it reads an FPGA
// configuration file in the .bit layout and works out the CRC-16 of its configuration data.
using System;

using Stubs;

namespace fpga
{
  /// <summary>
  /// FPGA .bit image and its checksum.
  /// </summary>
  public class bit
  {
    #region Class level variables
    private static readonly byte[] s_header =
      { 0x00, 0x09, 0x0F, 0xF0, 0x0F, 0xF0, 0x0F, 0xF0, 0x0F, 0xF0, 0x00, 0x00, 0x01 };
    private ushort m_crc;
    #endregion

    #region Properties
    //--------------------------------------------------------------------------
    /// <summary>
    /// CRC-16 over the configuration data (field 'e').
    /// </summary>
    public ushort CRC
    {
      get
      {
        return m_crc;
      }
    }
    #endregion

    #region Methods
    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor; throws when the image is not a whole .bit file.
    /// </summary>
    /// <param name="image">header, fields 'a' to 'd', then field 'e' with the data</param>
    /// <param name="seed">initial CRC value</param>
    public bit(byte[] image, ushort seed)
    {
      ArgumentNullException.ThrowIfNull(image);
      if (!ImageData.Slice(image, 0, (ulong)s_header.Length).SequenceEqual(s_header))
      {
        throw new FormatException("Not a .bit image.");
      }
      ulong position = (ulong)s_header.Length;
      while (true)
      {
        ulong key = ImageData.Read(image, position, 1, true);
        if (key == 'e')
        {
          ulong length = ImageData.Read(image, position + 1, 4, true);
          m_crc = ImageData.Crc16(seed, ImageData.Slice(image, position + 5, length));
          return;
        }
        if (key < 'a' || key > 'd')
        {
          throw new FormatException("Unknown .bit field key.");
        }
        position += 3 + ImageData.Read(image, position + 1, 2, true);
      }
    }
    #endregion
  }
}
