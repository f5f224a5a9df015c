namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// COM identifiers shared by the wrapper interfaces.
/// </summary>
public static class MaciApplication {
  /// <summary>
  /// First DispId of every interface; members are numbered from it in declaration order.
  /// </summary>
  public const int dispid_base = 1610743808;
}

}
