/*
 * Reads and writes the client settings as a flat binary record of 16-bit fields. Load opens the
 * given path for reading while letting other processes keep it open, and fills the struct one
 * field at a time in a fixed order. Save turns a struct into its unmanaged byte form and writes
 * those bytes to Config.bin in the working directory.
 */
namespace ConfigManager {
  using System;
  using System.IO;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  public static class CliConfig {
    public static ClientConfig Load(string path) {
      if (!File.Exists(path)) {
        // A missing file yields a record whose Version is -1 and whose other fields are zero, and
        // Form1 checks for that -1.
        return new ClientConfig {
          Version = -1
        };
      }
      ClientConfig result = default(ClientConfig);
      using (var binaryReader = new BinaryReader(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
        // Each field is read as a little-endian Int16 in this order, so the 15 fields take 30
        // bytes. A shorter file makes ReadInt16 throw EndOfStreamException, and that error reaches
        // the caller.
        result.Version = binaryReader.ReadInt16();
        result.Resolution = binaryReader.ReadInt16();
        result.Animation = binaryReader.ReadInt16();
        result.Sound = binaryReader.ReadInt16();
        result.Music = binaryReader.ReadInt16();
        result.Server = binaryReader.ReadInt16();
        result.Bright = binaryReader.ReadInt16();
        result.Cursor = binaryReader.ReadInt16();
        result.Demo = binaryReader.ReadInt16();
        result.Window = binaryReader.ReadInt16();
        result.Classic = binaryReader.ReadInt16();
        result.CameraRotate = binaryReader.ReadInt16();
        result.DxT = binaryReader.ReadInt16();
        result.KeyType = binaryReader.ReadInt16();
        result.CameraView = binaryReader.ReadInt16();
      }

      return result;
    }

    public static void Save<T>(T cfg) {
      try {
        // The byte count is the marshaled size of T, not its managed size, so the bytes follow the
        // struct's marshaling layout.
        var array = new byte[Marshal.SizeOf(typeof(T))];
        var intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
        Marshal.StructureToPtr(cfg, intPtr, false);
        Marshal.Copy(intPtr, array, 0, Marshal.SizeOf(typeof(T)));
        Marshal.FreeHGlobal(intPtr);
        File.WriteAllBytes("Config.bin", array);
      } catch (Exception ex) {
        // Errors go to the console and a dialog instead of being thrown, so the caller gets no
        // sign that the write failed.
        Console.WriteLine(ex.Message);
        MessageBox.Show(ex.Message);
      }
    }
  }
}
