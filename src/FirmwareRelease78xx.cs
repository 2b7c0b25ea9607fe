using System;
using System.Collections.Generic;

namespace Agilent.Analytical.ElviLin
{
  /// <summary>
  /// FirmwareRelease object
  /// </summary>
  [Serializable]
  public class FirmwareRelease78xx : FirmwareRelease
  {
    #region::Class level variables
    //------------------------------------ firmware components
    private FirmwareComponent m_application;
    private FirmwareComponent m_alsController;
    private FirmwareComponent m_bootLoader;
    private FirmwareComponent m_fpga;
    private FirmwareComponent m_mmon;
    private FirmwareComponent m_unicodeTable;

    //-------------------------------------- Release notes
    private string m_releaseNotes = string.Empty;
    #endregion

    #region::Properties

    //---------------------------------------------------------------------------
    /// <summary>
    /// Application firmware component
    /// </summary>
    public FirmwareComponent Application
    {
      get
      {
        return m_application;
      }
      set
      {
        // Null is turned into an empty component, so m_application is never null after this setter
        // runs.
        if (null == value)
        {
          m_application = new FirmwareComponent("78xx Application", this.ChecksumSeed);
        }
        else
        {
          m_application = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// ALS controller firmware component
    /// </summary>
    public FirmwareComponent ALSController
    {
      get
      {
        return m_alsController;
      }
      set
      {
        if (null == value)
        {
          m_alsController = new FirmwareComponent("ALS Controller", this.ChecksumSeed);
        }
        else
        {
          m_alsController = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// Boot Loader firmware component
    /// </summary>
    public FirmwareComponent BootLoader
    {
      get
      {
        return m_bootLoader;
      }
      set
      {
        if (null == value)
        {
          m_bootLoader = new FirmwareComponent("Boot Loader", this.ChecksumSeed);
        }
        else
        {
          m_bootLoader = value;
        }
      }
    }
    /// <summary>
    /// Seeds start at the 7890A value. The subclasses override the getter with constants, so this
    /// field and its setter only matter for FirmwareRelease78xx itself. Changing the seed does not
    /// re-seed components that already exist.
    /// </summary>
    private ushort m_checksumSeed = ChecksumSeedValues.Default;
    //---------------------------------------------------------------------------
    /// <summary>
    /// ChecksumSeed - defaults to 7890A value, 7890B subclass overides to provide
    /// an override to the default checksum seed.
    /// </summary>
    public virtual ushort ChecksumSeed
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

    //---------------------------------------------------------------------------
    /// <summary>
    /// FPGA firmware component
    /// </summary>
    public FirmwareComponent Fpga
    {
      get
      {
        return m_fpga;
      }
      set
      {
        if (null == value)
        {
          m_fpga = new FirmwareComponent("FPGA Configuration", this.ChecksumSeed);
        }
        else
        {
          m_fpga = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// MMON firmware component
    /// </summary>
    public FirmwareComponent Mmon
    {
      get
      {
        return m_mmon;
      }
      set
      {
        if (null == value)
        {
          m_mmon = new FirmwareComponent("Manufacturing Test Monitor", this.ChecksumSeed);
        }
        else
        {
          m_mmon = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// Release notes property
    /// </summary>
    public string ReleaseNotes
    {
      get
      {
        return m_releaseNotes;
      }
      set
      {
        m_releaseNotes = value;
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// Unicode unicodeTable firmware component
    /// </summary>
    public FirmwareComponent UnicodeTable
    {
      get
      {
        return m_unicodeTable;
      }
      set
      {
        if (null == value)
        {
          m_unicodeTable = new FirmwareComponent("Unicode Translation Table", this.ChecksumSeed);
        }
        else
        {
          m_unicodeTable = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// All firmware components of this release
    /// </summary>
    public override List<FirmwareComponent> FirmwareComponents
    {
      get
      {
        // A new list is built on each read, so adding to or removing from it does not change the
        // release. The components inside it are the live objects, though, and edits to them do
        // show. The order is fixed: application, ALS, boot, FPGA, MMON, Unicode table.
        List<FirmwareComponent> components = new List<FirmwareComponent>();
        components.Add(m_application);
        components.Add(m_alsController);
        components.Add(m_bootLoader);
        components.Add(m_fpga);
        components.Add(m_mmon);
        components.Add(m_unicodeTable);
        return components;
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// This release converted to the old ohana2 release object.
    /// </summary>
    public Agilent.Analytical.FirmwareRelease7890.FirmwareRelease7890 PreviousVersion
    {
      get
      {
        Agilent.Analytical.FirmwareRelease7890.FirmwareRelease7890 release =
          new Agilent.Analytical.FirmwareRelease7890.FirmwareRelease7890();

        // Copies every component field by field into a newly built older-format release, so each
        // read of this property gives a separate object. Checksums are copied as stored and are
        // not worked out again.
        release.OHANAbin = m_application.BinaryFile;
        release.appChecksum = m_application.Checksum;
        release.AppDate = m_application.CreatedDate;
        release.OHANAtag = m_application.Tag;

        release.ALSbin = m_alsController.BinaryFile;
        release.alsChecksum = m_alsController.Checksum;
        release.AlsDate = m_alsController.CreatedDate;
        release.ALStag = m_alsController.Tag;

        release.ROMLDRbin = m_bootLoader.BinaryFile;
        release.BootChecksum = m_bootLoader.Checksum;
        release.BootDate = m_bootLoader.CreatedDate;
        release.ROMLDRtag = m_bootLoader.Tag;

        release.FPGAbin = m_fpga.BinaryFile;
        release.FPGAChecksum = m_fpga.Checksum;
        release.FPGADate = m_fpga.CreatedDate;
        release.FPGAtag = m_fpga.Tag;

        release.MMONbin = m_mmon.BinaryFile;
        release.MmonChecksum = m_mmon.Checksum;
        release.MMONDate = m_mmon.CreatedDate;
        release.MMONtag = m_mmon.Tag;

        release.UNITABLEbin = m_unicodeTable.BinaryFile;
        release.UniChecksum = m_unicodeTable.Checksum;
        release.UnitableDate = m_unicodeTable.CreatedDate;
        release.UNITABLEtag = m_unicodeTable.Tag;

        // Release notes go across unchanged, so any "\r\n" added during conversion stays in the
        // older-format object.
        release.releaseNotes = m_releaseNotes;
        return release;
      }
    }

    #endregion

    #region::Methods
    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// Need this default constructor for serialization
    /// </summary>
    public FirmwareRelease78xx()
    {
      // Each component is stamped with this.ChecksumSeed, a virtual call made from the base
      // constructor. The 7820A, 7890A and 7890B overrides return constants, so the seed they give
      // is already right at this point, before any subclass constructor body runs.
      m_application = new FirmwareComponent("78xx Application", this.ChecksumSeed);
      m_alsController = new FirmwareComponent("ALS Controller", this.ChecksumSeed);
      m_bootLoader = new FirmwareComponent("Boot Loader", this.ChecksumSeed);
      m_fpga = new FirmwareComponent("FPGA Configuration", this.ChecksumSeed);
      m_mmon = new FirmwareComponent("Manufacturing Test Monitor", this.ChecksumSeed);
      m_releaseNotes = string.Empty;
      m_unicodeTable = new FirmwareComponent("Unicode Translation Table", this.ChecksumSeed);
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="app"></param>
    /// <param name="als"></param>
    /// <param name="boot"></param>
    /// <param name="fpga"></param>
    /// <param name="mmon"></param>
    /// <param name="releaseNotes"></param>
    /// <param name="unicode"></param>
    public FirmwareRelease78xx(FirmwareComponent app, FirmwareComponent als,
      FirmwareComponent boot, FirmwareComponent fpga, FirmwareComponent mmon,
      string releaseNotes, FirmwareComponent unicode)
    {
      // Routed through the property setters, not the fields, so a null argument becomes an empty
      // component of the right type with this release's seed. The getters and FirmwareComponents
      // therefore never hand out null.
      this.Application = app;
      this.ALSController = als;
      this.BootLoader = boot;
      this.Fpga = fpga;
      this.Mmon = mmon;
      this.ReleaseNotes = releaseNotes;
      this.UnicodeTable = unicode;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor.
    /// Convert from an old ohana2 release to the new release object.
    /// </summary>
    /// <param name="release"></param>
    public FirmwareRelease78xx(Agilent.Analytical.FirmwareRelease7890.FirmwareRelease7890 release)
    {
      // Components are rebuilt with this object's ChecksumSeed. A later read of BinaryFile gives
      // the stored checksum, but assigning BinaryFile again works the checksum out afresh with
      // that seed.
      this.Application = new FirmwareComponent("78xx Application", release.OHANAtag,
        release.AppDate, release.appChecksum, release.OHANAbin, ChecksumSeed);
      this.ALSController = new FirmwareComponent("ALS Controller", release.ALStag,
        release.AlsDate, release.alsChecksum, release.ALSbin, ChecksumSeed);
      this.BootLoader = new FirmwareComponent("Boot Loader", release.ROMLDRtag,
        release.BootDate, release.BootChecksum, release.ROMLDRbin, ChecksumSeed);
      this.Fpga = new FirmwareComponent("FPGA Configuration", release.FPGAtag,
        release.FPGADate, release.FPGAChecksum, release.FPGAbin, ChecksumSeed);
      this.Mmon = new FirmwareComponent("Manufacturing Test Monitor", release.MMONtag,
        release.MMONDate, release.MmonChecksum, release.MMONbin, ChecksumSeed);
      // The older format keeps bare "\n" line ends. Each becomes "\r\n" here, and PreviousVersion
      // does not undo it, so a round trip of "a\nb" comes back as "a\r\nb". Text that already
      // holds "\r\n" keeps it as it is. A null releaseNotes throws NullReferenceException.
      this.ReleaseNotes = release.releaseNotes.Replace("\r\n","\n").Replace("\n","\r\n") ;
      this.UnicodeTable = new FirmwareComponent("Unicode Translation Table", release.UNITABLEtag,
        release.UnitableDate, release.UniChecksum, release.UNITABLEbin, ChecksumSeed);
    }
    #endregion
  }
  //----------------------------------------------------------------------------
  /// <summary>
  /// FirmwareRelease7820A object
  /// </summary>
  [Serializable]
  public class FirmwareRelease7820A : FirmwareRelease78xx
  {
    /// <summary>
    /// Constructor
    /// Need this default constructor for serialization
    /// </summary>
    public FirmwareRelease7820A()
      : base()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="app"></param>
    /// <param name="als"></param>
    /// <param name="boot"></param>
    /// <param name="fpga"></param>
    /// <param name="mmon"></param>
    /// <param name="releaseNotes"></param>
    /// <param name="unicode"></param>
    public FirmwareRelease7820A(FirmwareComponent app, FirmwareComponent als,
      FirmwareComponent boot, FirmwareComponent fpga, FirmwareComponent mmon,
      string releaseNotes, FirmwareComponent unicode) : base(app, als, boot, fpga, mmon, releaseNotes, unicode) { }

    /// <summary>
    /// ChecksumSeed
    /// </summary>
    public override ushort ChecksumSeed { get { return ChecksumSeedValues._7820A; } }
  }
  //----------------------------------------------------------------------------
  /// <summary>
  /// FirmwareRelease7890A object
  /// </summary>
  [Serializable]
  public class FirmwareRelease7890A : FirmwareRelease78xx
  {
    /// <summary>
    /// Constructor
    /// Need this default constructor for serialization
    /// </summary>
    public FirmwareRelease7890A()
      : base()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="app"></param>
    /// <param name="als"></param>
    /// <param name="boot"></param>
    /// <param name="fpga"></param>
    /// <param name="mmon"></param>
    /// <param name="releaseNotes"></param>
    /// <param name="unicode"></param>
    public FirmwareRelease7890A(FirmwareComponent app, FirmwareComponent als,
      FirmwareComponent boot, FirmwareComponent fpga, FirmwareComponent mmon,
      string releaseNotes, FirmwareComponent unicode) : base(app, als, boot, fpga, mmon, releaseNotes, unicode) { }

    /// <summary>
    /// ChecksumSeed
    /// </summary>
    public override ushort ChecksumSeed { get { return ChecksumSeedValues._7890A; } }
  }
  //----------------------------------------------------------------------------
  /// <summary>
  /// FirmwareRelease7890B object
  /// </summary>
  [Serializable]
  public class FirmwareRelease7890B : FirmwareRelease78xx
  {
    /// <summary>
    /// Constructor
    /// Need this default constructor for serialization
    /// </summary>
    public FirmwareRelease7890B()
      : base()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="app"></param>
    /// <param name="als"></param>
    /// <param name="boot"></param>
    /// <param name="fpga"></param>
    /// <param name="mmon"></param>
    /// <param name="releaseNotes"></param>
    /// <param name="unicode"></param>
    public FirmwareRelease7890B(FirmwareComponent app, FirmwareComponent als,
      FirmwareComponent boot, FirmwareComponent fpga, FirmwareComponent mmon,
      string releaseNotes, FirmwareComponent unicode) : base(app, als, boot, fpga, mmon, releaseNotes, unicode) { }

    /// <summary>
    /// ChecksumSeed
    /// </summary>
    public override ushort ChecksumSeed { get { return ChecksumSeedValues._7890B; } }
  }
}
