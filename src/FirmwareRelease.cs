/*
 * Defines the common base for firmware releases, whose one duty is to hand out its firmware
 * components as a list, and a release for the 7697 with nine fixed components and free-text
 * release notes. In the 7697 release each component slot is never null: the field initializers
 * fill every slot, and every component setter swaps a null for a new default component of the
 * matching type. FirmwareComponents gathers the nine slots into a new list on each call, in a
 * fixed order.
 */
using System;
using System.Collections.Generic;

namespace Agilent.Analytical.ElviLin
{
  /// <summary>
  /// All of the firmware release classes should inherit from this class.
  /// Created for backward compatibility with the Agilent.Analytical.FirmwareRelease.FirmwareRelease class.
  /// </summary>
  [Serializable]
  public abstract class FirmwareRelease
  {
    /// <summary>
    /// FirmwareComponents
    /// </summary>
    public abstract List<FirmwareComponent> FirmwareComponents
    {
      // Each subclass builds this list from its own component fields, so callers can walk any
      // release's components without knowing its concrete type.
      get;
    }
  }
  //----------------------------------------------------------------------------
  /// <summary>
  /// FirmwareRelease object
  /// </summary>
  [Serializable]
  public class FirmwareRelease7697 : FirmwareRelease
  {
    #region Class level variables
    //------------------------------------ 7697 firmware components
    // Each field starts with a default component using the default seed, so the parameterless
    // constructor already gives a full set and no component is ever null.
    private FirmwareComponent m_Application4556 = new FirmwareComponent("4556 Application (LCV)");
    private FirmwareComponent m_Application4557 = new FirmwareComponent("4557 Application (HCV)");
    private FirmwareComponent m_Application4558 = new FirmwareComponent("4558 Application (HCV w/ Trap)");
    private FirmwareComponent m_barcodeReader = new FirmwareComponent("Barcode Reader");
    private FirmwareComponent m_bootLoader = new FirmwareComponent("Boot Loader");
    private FirmwareComponent m_fpga = new FirmwareComponent("FPGA Configuration");
    private FirmwareComponent m_mmon = new FirmwareComponent("Manufacturing Test Monitor");
    /// <summary>
    /// Release notes are the only field that is not a component, so they never appear in
    /// FirmwareComponents.
    /// </summary>
    private string m_releaseNotes = string.Empty;
    private FirmwareComponent m_tray = new FirmwareComponent("Tray");
    private FirmwareComponent m_unicodeTable = new FirmwareComponent("Unicode Translation Table");
    #endregion

    #region Properties
    //---------------------------------------------------------------------------
    /// <summary>
    /// Application firmware component for 4556 column
    /// </summary>
    public FirmwareComponent Application4556
    {
      get
      {
        return m_Application4556;
      }
      set
      {
        // A null value never reaches the field. It is replaced by a new component with this slot's
        // type string, an empty tag, checksum "0000", no binary, the current time and the default
        // seed, which is the same state the field initializer gives.
        if (value == null)
        {
          m_Application4556 = new FirmwareComponent("4556 Application (LCV)");
        }
        else
        {
          m_Application4556 = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// Application firmware component for 4557 column
    /// </summary>
    public FirmwareComponent Application4557
    {
      get
      {
        return m_Application4557;
      }
      set
      {
        if (value == null)
        {
          // Same null rule as Application4556, with this slot's own type string, so
          // FirmwareComponents never holds a null entry.
          m_Application4557 = new FirmwareComponent("4557 Application (HCV)");
        }
        else
        {
          m_Application4557 = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// Application firmware component for 4558 column
    /// </summary>
    public FirmwareComponent Application4558
    {
      get
      {
        return m_Application4558;
      }
      set
      {
        if (value == null)
        {
          m_Application4558 = new FirmwareComponent("4558 Application (HCV w/ Trap)");
        }
        else
        {
          m_Application4558 = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// BarcodeReader firmware component
    /// </summary>
    public FirmwareComponent BarcodeReader
    {
      get
      {
        return m_barcodeReader;
      }
      set
      {
        if (value == null)
        {
          // The type string here matches the field initializer, so resetting with null gives the
          // same component as a new release does.
          m_barcodeReader = new FirmwareComponent("Barcode Reader");
        }
        else
        {
          m_barcodeReader = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// BootLoader firmware component
    /// </summary>
    public FirmwareComponent BootLoader
    {
      get
      {
        return m_bootLoader;
      }
      set
      {
        if (value == null)
        {
          m_bootLoader = new FirmwareComponent("Boot Loader");
        }
        else
        {
          m_bootLoader = value;
        }
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// FPGA fpga firmware component
    /// </summary>
    public FirmwareComponent Fpga
    {
      get
      {
        return m_fpga;
      }
      set
      {
        // Same null-to-default replacement as the other component setters; the replacement has no
        // binary, so its checksum stays "0000" until BinaryFile is set.
        if (value == null)
        {
          m_fpga = new FirmwareComponent("FPGA Configuration");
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
        if (value == null)
        {
          m_mmon = new FirmwareComponent("Manufacturing Test Monitor");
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
        // Unlike the component setters, this one stores null as given, so ReleaseNotes can return
        // null.
        m_releaseNotes = value;
      }
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// Tray tray firmware component
    /// </summary>
    public FirmwareComponent Tray
    {
      get
      {
        return m_tray;
      }
      set
      {
        if (value == null)
        {
          // Same null-to-default replacement as the other component setters, with the type string
          // "Tray".
          m_tray = new FirmwareComponent("Tray");
        }
        else
        {
          m_tray = value;
        }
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
        // Same null-to-default replacement as the other component setters.
        if (value == null)
        {
          m_unicodeTable = new FirmwareComponent("Unicode Translation Table");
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
        // A new list is built on each call, so adding or removing entries does not change the
        // release. The entries are the same component objects the fields hold, though, so editing
        // one through the list edits the release.
        List<FirmwareComponent> components = new List<FirmwareComponent>();
        components.Add(m_Application4556);
        components.Add(m_Application4557);
        components.Add(m_Application4558);
        components.Add(m_barcodeReader);
        components.Add(m_bootLoader);
        components.Add(m_fpga);
        components.Add(m_mmon);
        components.Add(m_tray);
        components.Add(m_unicodeTable);
        // The list always holds exactly nine entries in this order: the three applications, then
        // barcode reader, boot loader, FPGA, manufacturing monitor, tray and Unicode table.
        return components;
      }
    }
    #endregion

    #region Methods
    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    public FirmwareRelease7697()
    {
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="app4556"></param>
    /// <param name="app4557"></param>
    /// <param name="app4558"></param>
    /// <param name="bcr"></param>
    /// <param name="boot"></param>
    /// <param name="fpga"></param>
    /// <param name="mmon"></param>
    /// <param name="releaseNotes"></param>
    /// <param name="tray"></param>
    /// <param name="unicode"></param>
    public FirmwareRelease7697(FirmwareComponent app4556, FirmwareComponent app4557,
      FirmwareComponent app4558, FirmwareComponent bcr, FirmwareComponent boot,
      FirmwareComponent fpga, FirmwareComponent mmon, string releaseNotes,
      FirmwareComponent tray, FirmwareComponent unicode)
    {
      // Assigning through the properties rather than the fields applies each setter's null rule.
      // For example, calling this with every argument null gives nine default components, the same
      // as the parameterless constructor. The defaults made by the field initializers are simply
      // replaced when a non-null component is passed.
      this.Application4556 = app4556;
      this.Application4557 = app4557;
      this.Application4558 = app4558;
      this.BarcodeReader = bcr;
      this.BootLoader = boot;
      this.Fpga = fpga;
      this.Mmon = mmon;
      this.Tray = tray;
      this.UnicodeTable = unicode;
      // The notes are passed straight through, so a null releaseNotes argument leaves ReleaseNotes
      // null rather than empty.
      this.ReleaseNotes = releaseNotes;
    }
    #endregion
  }
}
