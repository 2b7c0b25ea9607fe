// Stand-in for the outside class CodeWarrior.elf.b, which can't be had here: it reads an ELF
// image and works out the CRC-16 of its loadable segments.
using System;

using Stubs;

namespace CodeWarrior.elf
{
  /// <summary>
  /// ELF firmware image and its checksum.
  /// </summary>
  public class b
  {
    #region Class level variables
    private const uint PT_LOAD = 1;
    private ushort m_crc;
    #endregion

    #region Properties
    //--------------------------------------------------------------------------
    /// <summary>
    /// CRC-16 over the file bytes of each PT_LOAD segment, in program header order.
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
    /// Constructor; throws when the image is not a whole ELF file.
    /// </summary>
    /// <param name="image">32- or 64-bit ELF file of either byte order</param>
    /// <param name="seed">initial CRC value</param>
    public b(byte[] image, ushort seed)
    {
      ArgumentNullException.ThrowIfNull(image);
      if (ImageData.Read(image, 0, 4, true) != 0x7F454C46)
      {
        throw new FormatException("Not an ELF image.");
      }
      byte elfClass = image[4];
      byte elfData = image[5];
      if ((elfClass != 1 && elfClass != 2) || (elfData != 1 && elfData != 2))
      {
        throw new FormatException("Unknown ELF class or byte order.");
      }
      bool is64 = elfClass == 2;
      bool bigEndian = elfData == 2;
      int word = is64 ? 8 : 4;

      ulong phoff = ImageData.Read(image, is64 ? 0x20UL : 0x1CUL, word, bigEndian);
      ulong phentsize = ImageData.Read(image, is64 ? 0x36UL : 0x2AUL, 2, bigEndian);
      ulong phnum = ImageData.Read(image, is64 ? 0x38UL : 0x2CUL, 2, bigEndian);

      ushort crc = seed;
      for (ulong i = 0; i < phnum; i++)
      {
        ulong header = checked(phoff + i * phentsize);
        ulong offset = ImageData.Read(image, checked(header + (ulong)word), word, bigEndian);
        ulong size = ImageData.Read(image, checked(header + (is64 ? 32UL : 16UL)), word, bigEndian);
        if (ImageData.Read(image, header, 4, bigEndian) == PT_LOAD)
        {
          crc = ImageData.Crc16(crc, ImageData.Slice(image, offset, size));
        }
      }
      m_crc = crc;
    }
    #endregion
  }
}
