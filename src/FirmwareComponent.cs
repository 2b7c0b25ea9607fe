using System;
using System.IO;

using CodeWarrior.elf;
using fpga;

namespace Agilent.Analytical.ElviLin
{
  /// <summary>
  /// FirmwareComponent
  /// </summary>
  [Serializable]
  public class FirmwareComponent
  {
    #region Class level variables
    private byte[] m_binaryFile;
    private string m_checksum = string.Empty;
    private ushort m_checksumSeed;
    /// <summary>
    /// Each new instance is stamped with the local time at which it is created.
    /// </summary>
    private DateTime m_createdDate = DateTime.Now;
    private string m_shortTag = string.Empty;
    private string m_tag = string.Empty;
    private string m_type = string.Empty;
    #endregion

    #region Properties
    //--------------------------------------------------------------------------
    /// <summary>
    /// Binary contents of the firmware component file.
    /// Auto checksum generation included.
    /// </summary>
    public byte[] BinaryFile
    {
      get
      {
        return m_binaryFile;
      }
      set
      {
        // The bytes are stored before any parsing, so they are kept even when both parsers reject
        // them. Only the checksum depends on the parse.
        m_binaryFile = value;

        try
        {
          // Parsing first tries the b format and then the bit format. The first one that succeeds
          // sets the checksum as four uppercase hex digits, for example 0x1A2F gives "1A2F". If
          // both fail, the checksum falls back to "0000".
          m_checksum = new b(value, m_checksumSeed).CRC.ToString("X4");
        }
        catch (System.IO.FileNotFoundException)
        {
        }
        catch
        {
          // Any other exception from the first parser moves on to the bit parser, using the same
          // bytes and seed.
          try
          {
            m_checksum = new bit(value, m_checksumSeed).CRC.ToString("X4");
          }
          catch (System.IO.FileNotFoundException)
          {
          }
          catch
          {
            m_checksum = "0000";
          }
        }
      }
    }


    //--------------------------------------------------------------------------
    /// <summary>
    /// Checksum
    /// </summary>
    public string Checksum
    {
      get
      {
        return m_checksum;
      }
      set
      {
        m_checksum = value;
      }
    }


    //--------------------------------------------------------------------------
    /// <summary>
    /// ChecksumSeed
    /// </summary>
    public ushort ChecksumSeed
    {
      get
      {
        return m_checksumSeed;
      }
      set
      {
        m_checksumSeed = value;
      }
    }


    //--------------------------------------------------------------------------
    /// <summary>
    /// Created date
    /// </summary>
    public DateTime CreatedDate
    {
      get
      {
        return m_createdDate;
      }
      set
      {
        m_createdDate = value;
      }
    }


    //--------------------------------------------------------------------------
    /// <summary>
    /// ShortType
    /// </summary>
    public string ShortType
    {
      get
      {
        return m_shortTag;
      }
      set
      {
        m_shortTag = value;
      }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Tag
    /// </summary>
    public string Tag
    {
      get
      {
        return m_tag;
      }
      set
      {
        m_tag = value;
      }
    }


    //--------------------------------------------------------------------------
    /// <summary>
    /// Type
    /// </summary>
    public string Type
    {
      get
      {
        return m_type;
      }
      set
      {
        m_type = value;
      }
    }
    #endregion

    #region Methods
    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="type"></param>
    public FirmwareComponent(string type)
      : this(type, string.Empty, DateTime.Now, "0000", null, ChecksumSeedValues.Default)
    { }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="type"></param>
    public FirmwareComponent(string type, ushort checksumSeed)
      : this(type, string.Empty, DateTime.Now, "0000", null, checksumSeed)
    { }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="type"></param>
    public FirmwareComponent(string type, string tag, DateTime createdDate,
      string checksum, byte[] firmwareComponent)
      : this(type, tag, createdDate, checksum, firmwareComponent, ChecksumSeedValues.Default)
    { }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="type"></param>
    public FirmwareComponent(string type, string tag, DateTime createdDate,
      string checksum, byte[] firmwareComponent, ushort checksumSeed)
    {
      // Fields are set directly, so the checksum passed in is kept as given and not worked out
      // again from firmwareComponent. A null image is allowed.
      this.m_binaryFile = firmwareComponent;
      this.m_checksum = checksum;
      this.m_checksumSeed = checksumSeed;
      this.m_createdDate = createdDate;
      this.m_tag = tag;
      this.m_type = type;
    }
    #endregion
  }
  //------------------------------------------------------------------------------
  /// <summary>
  /// Checksum seed values used when generating the checksum. Values are not
  /// constants because want to add/remove members easily.
  /// </summary>
  public static class ChecksumSeedValues
  {
    /// <summary>
    /// Note that 7890ALegacy and 7820A both use the 7890A application programmer.
    /// The value does not matter for the 7890ALegacy because it is not used.
    /// Only the OHANA checksum matters, which is the same for the 7890A and the 7890ALegacy.
    /// However, it could matter for the 7820A, which does not have any value in the application firmware block anyway.
    /// </summary>
    public static ushort _7890ALegacy { get { return 0x0000; } }

    /// <summary>
    /// Checksum for 7820A firmware
    /// </summary>
    public static ushort _7820A { get { return 0x0000; } }
    /// <summary>
    /// Checksum for 7890A firmware
    /// </summary>
    public static ushort _7890A { get { return 0x0000; } }
    /// <summary>
    /// Checksum for 7890B firmware
    /// </summary>
    public static ushort _7890B { get { return 0x0101; } }

    /// <summary>
    /// Default checksum seed, set to the 7890A value.
    /// </summary>
    public static ushort Default { get { return 0x0000; } }
  }
}
