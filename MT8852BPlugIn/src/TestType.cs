using System;

namespace MT8852BPlugIn
{
  /// <summary>
  /// The test type selection.
  /// </summary>
  [Serializable]
  public enum TestType
  {
    /// <summary>
    /// Signaling Tx test mode
    /// </summary>
    TxMode = 0,

    /// <summary>
    /// Non-signaling receiver test
    /// </summary>
    Loopback = 1
  }

  /// <summary>
  /// Extension class for string conversion.
  /// </summary>
  [Serializable]
  public static class TestTypeCmd
  {
    /// <summary>
    /// Converts TestTypes to be sent to the MT8852B.
    /// It is throw if the testtype isn't one of the handled values
    /// </summary>
    /// <param name="testType">The TestType to convert</param>
    /// <returns>The string value of the type that will be accepted by the Instrument.</returns>
    public static string ToCommandString(this TestType testType)
    {
      // Only the two listed test types produce a command; any other value, such as a cast integer,
      // throws ArgumentOutOfRangeException.
      switch (testType)
      {
        case TestType.Loopback:
          return "TSTCTRL,LOOPBACK";
        case TestType.TxMode:
          return "TSTCTRL,TXTEST";
        default:
          throw new ArgumentOutOfRangeException("Unknown testype parameter: " + testType.ToString());
      }
    }
  }
}
