namespace ConfigManager {
  /// <summary>
  /// One entry of the resolution list: its text and its id, counted from 1 in list order.
  /// </summary>
  public struct ConfigResolution {
    public string Resolution;
    public int id;
  }
}
