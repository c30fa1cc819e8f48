namespace ConfigManager {
  using System.Runtime.InteropServices;
  /// <summary>
  /// The 30 bytes of Config.bin: fifteen Int16 values in the order CliConfig.Load reads them,
  /// laid out in sequence so that CliConfig.Save marshals them back the same way.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct ClientConfig {
    public short Version;
    public short Resolution;
    public short Animation;
    public short Sound;
    public short Music;
    public short Server;
    public short Bright;
    public short Cursor;
    public short Demo;
    public short Window;
    public short Classic;
    public short CameraRotate;
    public short DxT;
    public short KeyType;
    public short CameraView;
  }
}
