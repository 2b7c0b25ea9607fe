// Stand-in for the outside class Agilent.Analytical.FirmwareRelease7890.FirmwareRelease7890, the
// older release object, which can't be had here: only the fields that the library copies.
using System;

namespace Agilent.Analytical.FirmwareRelease7890
{
  /// <summary>
  /// Older firmware release object: image, checksum, date and tag of each component.
  /// </summary>
  public class FirmwareRelease7890
  {
    #region Class level variables
    //------------------------------------ application
    public byte[] OHANAbin;
    public string appChecksum;
    public DateTime AppDate;
    public string OHANAtag;
    //------------------------------------ ALS controller
    public byte[] ALSbin;
    public string alsChecksum;
    public DateTime AlsDate;
    public string ALStag;
    //------------------------------------ boot loader
    public byte[] ROMLDRbin;
    public string BootChecksum;
    public DateTime BootDate;
    public string ROMLDRtag;
    //------------------------------------ FPGA
    public byte[] FPGAbin;
    public string FPGAChecksum;
    public DateTime FPGADate;
    public string FPGAtag;
    //------------------------------------ MMON
    public byte[] MMONbin;
    public string MmonChecksum;
    public DateTime MMONDate;
    public string MMONtag;
    //------------------------------------ Unicode table
    public byte[] UNITABLEbin;
    public string UniChecksum;
    public DateTime UnitableDate;
    public string UNITABLEtag;
    //------------------------------------ release notes
    public string releaseNotes;
    #endregion
  }
}
