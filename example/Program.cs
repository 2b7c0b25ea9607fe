using System;
using System.Collections.Generic;
using System.IO;

using Agilent.Analytical.ElviLin;

namespace Agilent.Analytical.ElviLin.Example
{
  /// <summary>
  /// Builds a 7890B release from firmware image files and prints each component's checksum.
  /// </summary>
  public static class Program
  {
    //--------------------------------------------------------------------------
    /// <summary>
    /// Assigns the files, in order, to the components as the release lists them.
    /// </summary>
    /// <param name="args">firmware image files</param>
    public static void Main(string[] args)
    {
      FirmwareRelease7890B release = new FirmwareRelease7890B();
      List<FirmwareComponent> components = release.FirmwareComponents;
      for (int i = 0; i < args.Length && i < components.Count; i++)
      {
        components[i].BinaryFile = File.ReadAllBytes(args[i]);
      }
      foreach (FirmwareComponent component in components)
      {
        Console.WriteLine("{0}: {1}", component.Type, component.Checksum);
      }
    }
  }
}
