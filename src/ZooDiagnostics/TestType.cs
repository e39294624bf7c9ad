namespace ZooDiagnostics
{
  /// <summary>
  /// The diagnostic tests that MainForm runs; each writes its own heading before its output.
  /// </summary>
  internal enum TestType
  {
    PingTest,
    NslookupTest,
    TracertTest,
    ZooPortTest,
    ZooEchoTest
  }
}
